/*
 * Installs the server-side SQL routines for order numbering, tax, unit and rate conversion,
 * rounding, expense and guest receipts, master inserts and backup. createCommonProcedure first
 * fills in missing tax-structure modules. It then reuses Strsql for one routine after another,
 * picking MySQL or SQL Server text by BackEnd, and passes each name and text to CreateFunction or
 * CreateProcedure. Each function is created before the routines that call it: OrderNo before
 * EXPSAVE, OrderNoNew before GuestReceipt, and dblRecTaxonDepend before dblTax_Calculation. The
 * SQL Server tax functions expect a table type POS_TMP_TAX_TYPE with a Taxcode column listing the
 * tax codes to apply.
 */
using System.Linq;

namespace NetErpDll
{
    /// <summary>
    /// Main Library Class of Net Erp POS and ERP Applications
    /// </summary>
    public partial class ErpDll : iErpDll
    {
        /// <summary>
        /// Api's and functions to Create Common Procedures and Function in Server
        /// </summary>
        public void createCommonProcedure()
        {
            // Holds the CREATE text of the routine being built. Each block resets it before
            // filling it, so text from one routine never leaks into the next.
            string Strsql = "";

            // Gives every tax structure saved without a module the value 'S' before any routine is
            // created. Only NULL rows change, so running this on every call leaves rows already
            // set untouched.
            ExecuteNon("update POS_TaxStru set Modules='S' where Modules is null");
            // This is an exact, case-sensitive C# string comparison. Any other BackEnd value,
            // including null or "MySql", takes the SQL Server branch.
            if (this.BackEnd == "MYSQL")
            {
                // The MySQL OrderNo has no separate branch for all-digit input. Every value goes
                // through the trailing-digit scan below, and the result keeps the width of that
                // digit run.
                Strsql = "create FUNCTION OrderNo (@no nvarchar(20)) \n";
                Strsql += " RETURNS nvarchar(20) \n";
                Strsql += " begin \n";
                Strsql += "     declare @i int ;\n";
                Strsql += "     declare @alp nvarchar(10) ;\n";
                Strsql += "     declare @nim nvarchar(10); \n";
                Strsql += "     declare @fnl nvarchar(10); \n";
                Strsql += "     declare @cnt int ;\n";
                Strsql += "     set @cnt=0 ;\n";
                Strsql += "     set @alp='' ;\n";
                Strsql += "     set @nim='' ;\n";
                // Walks from the last character toward the first and appends each digit found, so
                // @alp holds the trailing digits in reverse order. The walk stops at the first
                // non-digit.
                Strsql += "     looplabel:while @cnt < len(@no) do \n";
                Strsql += "             if ISNUMERIC(substring(@no,len(@no)-@cnt,1))=1 then\n";
                Strsql += "                 set @alp=@alp+substring(@no,len(@no)-@cnt,1); \n";
                Strsql += "             Else \n";
                Strsql += "                 leave looplabel ;\n";
                Strsql += "             end if; \n";
                Strsql += "             set @cnt=@cnt+1; \n";
                Strsql += "         end while; \n";
                // @nim is the prefix left before the digit run. @fnl restores the digit order,
                // adds one and is left-padded with zeros back to the original width.
                Strsql += "         set @nim=SUBSTRING(@no,1,len(@no)-len(@alp)); \n";
                Strsql += "         set @fnl=reverse(@alp) ;\n";
                Strsql += "         set @fnl=convert((CONVERT(@fnl,signed)+1),char); \n";
                Strsql += "         set @fnl=right(replicate('0',LEN(@alp))+ convert(@fnl,char),len(@alp)) ;\n";
                Strsql += "         return   @nim+@fnl; \n";
                Strsql += " End ";
            }
            else
            {
                // Returns the next reference number after @no. An all-numeric value is simply
                // incremented. Otherwise the trailing digit run is incremented while the leading
                // text and the run's width are kept.
                Strsql = "create FUNCTION [dbo].[OrderNo] (@no nvarchar(20)) \n";
                Strsql += " RETURNS nvarchar(20) \n";
                Strsql += " WITH ENCRYPTION \n";
                Strsql += " AS \n";
                Strsql += " begin \n";
                Strsql += "    declare @i int \n";
                Strsql += "    declare @alp nvarchar(20) \n";
                Strsql += "    declare @nim nvarchar(20) \n";
                Strsql += "     declare @fnl nvarchar(20) \n";
                Strsql += "     declare @returnval nvarchar(20) \n";
                Strsql += "     declare @cnt int \n";
                Strsql += "     set @cnt=0 \n";
                Strsql += "     set @alp='' \n";
                Strsql += "     set @nim='' \n";
                // Whole-number case: '0099' becomes the int 100 and is stored back as '100', so
                // leading zeros are not kept on this path.
                Strsql += "     if ISNUMERIC(@no)=1 \n";
                Strsql += "       Begin \n";
                Strsql += "           set @no=@no+1 \n";
                Strsql += "           set @returnval= @no \n";
                Strsql += "       End \n";
                Strsql += "     else \n";
                Strsql += "       Begin \n";
                // Example 'INV0099': reading from the end gives '9', '9', '0', '0'. The loop then
                // meets 'V' and breaks, leaving @alp = '9900'.
                Strsql += "       while @cnt < len(@no) \n";
                Strsql += "         begin \n";
                Strsql += "             if ISNUMERIC(substring(@no,len(@no)-@cnt,1))=1 \n";
                Strsql += "                 set @alp=@alp+substring(@no,len(@no)-@cnt,1) \n";
                Strsql += "             Else \n";
                Strsql += "                 Break \n";
                Strsql += "             set @cnt=@cnt+1 \n";
                Strsql += "         End \n";
                // Continuing 'INV0099': @nim = 'INV' and reverse(@alp) = '0099'. Adding one gives
                // 100, and right('0000'+'100', 4) = '0100', so the result is 'INV0100'. 'INV9999'
                // becomes 'INV0000' because right() keeps only four characters. With no trailing
                // digits, right(..., 0) is empty and the input comes back unchanged.
                Strsql += "         set @nim=SUBSTRING(@no,1,len(@no)-len(@alp)) \n";
                Strsql += "         set @fnl=reverse(@alp) \n";
                Strsql += "         set @fnl=convert(nvarchar,(CONVERT(int,@fnl)+1)) \n";
                Strsql += "         set @fnl=right(replicate('0',LEN(@alp))+ convert(varchar,@fnl),len(@alp)) \n";
                Strsql += "         set @returnval= @nim+@fnl \n";
                Strsql += "       end \n";
                Strsql += "       return   @returnval \n";
                Strsql += " End ";
            }
            // EXPSAVE calls dbo.OrderNo, so this function has to exist before that procedure is
            // created.
            CreateFunction("OrderNo", Strsql);

            Strsql = "";
            if (this.BackEnd == "MYSQL")
            {
            }
            else
            {
                // Follows the same steps as OrderNo: an all-numeric value is incremented,
                // otherwise the trailing digits are incremented with their width kept, so 'GR009'
                // becomes 'GR010'. GuestReceipt uses this function to advance its counter.
                Strsql = "create FUNCTION [dbo].[OrderNoNew] (@no nvarchar(20)) \n";
                Strsql += " RETURNS nvarchar(20) \n";
                Strsql += " WITH ENCRYPTION \n";
                Strsql += " AS \n";
                Strsql += " begin \n";
                Strsql += "    declare @i int \n";
                Strsql += "    declare @alp nvarchar(20) \n";
                Strsql += "    declare @nim nvarchar(20) \n";
                Strsql += "    declare @fnl nvarchar(20) \n";
                Strsql += "    declare @revno nvarchar(20) \n";
                Strsql += "     declare @returnval nvarchar(20) \n";
                Strsql += "     declare @cnt int \n";
                Strsql += "     set @cnt=0 \n";
                Strsql += "     set @alp='' \n";
                Strsql += "     set @nim='' \n";
                Strsql += "     set @revno=REVERSE(@no) \n";
                Strsql += "     if ISNUMERIC(@no)=1 \n";
                Strsql += "       begin \n";
                Strsql += "           set @no=@no+1 \n";
                Strsql += "           set @returnval=@no \n";
                Strsql += "       end \n";
                Strsql += "     else \n";
                Strsql += "       begin \n";
                // The loop bound is the length of the reversed text. The characters tested are
                // still read from @no, counting back from its end.
                Strsql += "         while @cnt < len(@revno) \n";
                Strsql += "         begin \n";
                Strsql += "             if ISNUMERIC(substring(@no,len(@no)-@cnt,1))=0 \n";
                Strsql += "                 Break \n";
                Strsql += "             Else \n";
                Strsql += "                 set @alp=@alp+substring(@no,len(@no)-@cnt,1) \n";
                Strsql += "             set @cnt=@cnt+1 \n";
                Strsql += "         End \n";
                Strsql += "         set @nim=SUBSTRING(@no,1,len(@no)-len(@alp)) \n";
                Strsql += "         set @fnl=reverse(@alp) \n";
                Strsql += "         set @fnl=convert(nvarchar,(CONVERT(int,@fnl)+1)) \n";
                Strsql += "         set @fnl=right(replicate('0',LEN(@alp))+ convert(varchar,@fnl),len(@alp)) \n";
                Strsql += "         set  @returnval= @nim+@fnl \n";
                Strsql += "       End \n";
                Strsql += "       return @returnval \n";
                Strsql += " End ";
            }
            // For MySQL Strsql is empty, so an empty text is handed to CreateFunction.
            CreateFunction("OrderNoNew", Strsql);

            Strsql = "";
            if (this.BackEnd == "MYSQL")
            {
                // The MySQL variant selects rows by the text structure code taxstrucode. It takes
                // no list of allowed tax codes, and @retval starts unset.
                Strsql = "Create function dblRecTaxonDepend(@strtaxNo float,@StrtaxStru nvarchar(20),@dblItemamt float,@dbldisc float,@strtaxcode nvarchar(10)) \n";
                Strsql += " returns float \n";
                Strsql += " begin \n";
                Strsql += "     declare @retval float; \n";
                Strsql += "     declare @base float; \n";
                Strsql += "     declare @taxon nvarchar(10); \n";
                Strsql += "     declare @factor float; \n";
                Strsql += "     declare @taxNo float ;\n";
                Strsql += "     DECLARE done INT DEFAULT FALSE;\n";
                Strsql += "     declare Taxstru cursor for select base,TaxOn,Factor,taxNo from POS_TAXSTRUTRN where taxsrno=@strtaxNo and taxstrucode=@StrtaxStru ;\n";
                Strsql += "     DECLARE CONTINUE HANDLER FOR NOT FOUND SET done = TRUE;\n";
                Strsql += "     open taxstru ;\n";
                Strsql += "     read_loop:Loop \n";
                Strsql += "         fetch  taxstru into   @base,@TaxOn,@Factor,@taxNo; \n";
                Strsql += "         IF done THEN \n";
                Strsql += "             LEAVE read_loop;\n";
                Strsql += "         END IF; \n";
                Strsql += "         if (@taxon ='Val') then\n";
                Strsql += "             set @retval=@dblItemAmt * @factor / 100 ;\n";
                Strsql += "         End if; \n";
                Strsql += "         if (@taxon ='Disc') then\n";
                Strsql += "             set @retval=(@dblItemAmt-@dbldisc)  * @factor / 100 ;\n";
                Strsql += "         End if; \n";
                Strsql += "         if (@taxon ='TaX') then \n";
                Strsql += "             SET @retval=DBO.dblRecTaxonDepend(@TAXNO,@StrtaxStru,@dblItemamt,@dbldisc,@strtaxcode); \n";
                Strsql += "         End if; \n";
                Strsql += "     End loop;\n";
                Strsql += "     Close Taxstru; \n";
                Strsql += "     Return  round(@retval,2); \n";
                Strsql += "    End";
            }
            else
            {
                // Works out the amount of the tax line that another tax line depends on. Rows are
                // matched by serial number @strtaxNo within structure @StrtaxStru, limited to tax
                // codes listed in @tmptax. The result is a money value rounded to two places.
                Strsql = "Create function [dbo].[dblRecTaxonDepend](@strtaxNo float,@StrtaxStru int,@dblItemamt float,@dbldisc float,@strtaxcode int,@tmptax POS_TMP_TAX_TYPE readonly) \n";
                Strsql += " returns money \n";
                Strsql += " WITH ENCRYPTION \n";
                Strsql += " as \n";
                Strsql += " begin \n";
                Strsql += "     declare @retval money \n";
                Strsql += "     declare @base float \n";
                Strsql += "     declare @taxon nvarchar(10) \n";
                Strsql += "     declare @factor float \n";
                Strsql += "     declare @taxNo float \n";
                Strsql += "     set @retval=0 \n";
                // Only rows whose TAXCODEID appears in @tmptax count, so a tax code missing from
                // the list contributes nothing to the dependent amount.
                Strsql += "     declare Taxstru cursor for select base,TaxOn,Factor,taxNo from POS_TAXSTRUTRN where taxsrno=@strtaxNo and taxstruID=@StrtaxStru and TAXCODEID in(Select Taxcode from @tmptax) \n";
                Strsql += "     open taxstru \n";
                Strsql += "     fetch next from taxstru into   @base,@TaxOn,@Factor,@taxNo \n";
                Strsql += "     while @@FETCH_STATUS =0 \n";
                Strsql += "     begin \n";
                // Each fetched row overwrites @retval, so with several matching rows the last one
                // fetched decides the result. Example: item 1000, discount 100, factor 5 gives 50
                // on 'Val' and 900 * 5 / 100 = 45 on 'Disc'.
                Strsql += "         if (@taxon ='Val') \n";
                Strsql += "         begin \n";
                Strsql += "             set @retval=@dblItemAmt * @factor / 100 \n";
                Strsql += "         End \n";
                Strsql += "         if (@taxon ='Disc') \n";
                Strsql += "         begin \n";
                Strsql += "             set @retval=(@dblItemAmt-@dbldisc)  * @factor / 100 \n";
                Strsql += "         End \n";
                // A row computed on another tax calls this function again with that row's taxNo as
                // the new serial. A chain of dependent taxes resolves one level per nested call,
                // and the structure and tax-code list are passed on unchanged.
                Strsql += "         if (@taxon ='TaX') \n";
                Strsql += "         begin \n";
                Strsql += "             SET @retval=DBO.dblRecTaxonDepend(@TAXNO,@StrtaxStru,@dblItemamt,@dbldisc,@strtaxcode,@tmptax) \n";
                Strsql += "         End \n";
                Strsql += "         fetch next from taxstru into  @base,@TaxOn,@Factor,@taxNo \n";
                Strsql += "     End \n";
                Strsql += "     Close Taxstru \n";
                Strsql += "     deallocate Taxstru \n";
                // @retval starts at 0, so when no row matches, the function returns 0 rather than
                // NULL.
                Strsql += "     Return  round(@retval,2) \n";
                Strsql += "    End";
            }

            CreateFunction("dblRecTaxonDepend", Strsql);

            Strsql = "";
            if (this.BackEnd == "MYSQL")
            {
                // The MySQL variant has no same-unit shortcut. A quantity converts only through a
                // matching POS_CUR_Conversion row flagged 'U'.
                Strsql = " Create function UOM_Conversion(@FromUOM nvarchar(20),@ToUOM nvarchar(20),@QTY float) \n";
                Strsql += " returns  float \n";
                Strsql += " begin ";
                Strsql += "    declare @retQty float; \n";
                Strsql += "    declare @fromRatio float; \n";
                Strsql += "    declare @ToRatio float; \n";
                Strsql += "    DECLARE done INT DEFAULT FALSE;\n";
                Strsql += "       declare uomc cursor for select From_R,To_R from POS_CUR_Conversion where From_CUR=@FromUOM and TO_CUR=@ToUOM and flag='U'; ";
                Strsql += "       DECLARE CONTINUE HANDLER FOR NOT FOUND SET done = TRUE;\n";
                Strsql += "       open uomc; \n";
                Strsql += "       read_loop:Loop \n";
                Strsql += "           fetch  uomc into @fromRatio,@ToRatio; \n";
                Strsql += "           IF done THEN \n";
                Strsql += "             LEAVE read_loop;\n";
                Strsql += "           END IF; \n";
                Strsql += "           If (@fromRatio <= @ToRatio) then \n";
                Strsql += "               set @retQty= @Qty*@ToRatio; \n";
                Strsql += "           else \n";
                Strsql += "               set @retQty= @Qty/@fromRatio; \n";
                Strsql += "           end if; \n";
                Strsql += "       End loop;\n";
                Strsql += "     Close uomc; \n";
                Strsql += " return @retqty; \n";
                Strsql += " end ";
            }
            else
            {
                // Converts a quantity between units using the From_R/To_R ratios stored in
                // POS_CUR_Conversion under flag 'U'. The result is money, so it carries four
                // decimal places.
                Strsql = " Create function [dbo].[UOM_Conversion](@FromUOM nvarchar(20),@ToUOM nvarchar(20),@QTY float) \n";
                Strsql += " returns  money \n";
                Strsql += " WITH ENCRYPTION \n";
                Strsql += " as \n";
                Strsql += " begin ";
                Strsql += "    declare @retQty money \n";
                Strsql += "    declare @fromRatio float \n";
                Strsql += "    declare @ToRatio float \n";
                // Same unit on both sides returns the quantity unchanged, with no lookup.
                Strsql += "   if(@FromUOM=@ToUOM) \n";
                Strsql += "       set @retQty= @QTY \n";
                Strsql += "   else \n";
                Strsql += "   begin \n";
                Strsql += "       declare uomc cursor for select From_R,To_R from POS_CUR_Conversion where From_CUR=@FromUOM and TO_CUR=@ToUOM and flag='U' ";
                Strsql += "       open uomc \n";
                Strsql += "       fetch next from uomc into @fromRatio,@ToRatio \n";
                Strsql += "       while @@FETCH_STATUS =0 \n";
                Strsql += "       begin \n";
                // Example: From_R 1, To_R 12 and qty 2 give 2 * 12 = 24. From_R 12, To_R 1 and qty
                // 24 give 24 / 12 = 2. With several matching rows the last one fetched wins.
                Strsql += "           If (@fromRatio <= @ToRatio) \n";
                Strsql += "               set @retQty= @Qty*@ToRatio \n";
                Strsql += "           else \n";
                Strsql += "               set @retQty= @Qty/@fromRatio \n";
                Strsql += "           fetch next from uomc into @fromRatio,@ToRatio \n";
                Strsql += "       end \n";
                Strsql += "     Close uomc \n";
                Strsql += "     deallocate uomc \n";
                Strsql += "   end \n";
                // @retQty is never set when no conversion row matches, so an unknown unit pair
                // returns NULL.
                Strsql += " return @retqty \n";
                Strsql += " end ";
            }

            CreateFunction("UOM_Conversion", Strsql);

            Strsql = "";
            if (this.BackEnd == "MYSQL")
            {
                // The MySQL variant applies the same inverse ratios as the SQL Server version
                // below, without the same-unit shortcut.
                Strsql = " Create function Rate_Conversion(@FromUOM nvarchar(20),@ToUOM nvarchar(20),@Rate float) \n";
                Strsql += " returns  float \n";
                Strsql += " begin ";
                Strsql += "    declare @retRate float; \n";
                Strsql += "    declare @fromRatio float; \n";
                Strsql += "    declare @ToRatio float; \n";
                Strsql += "    DECLARE done INT DEFAULT FALSE;\n";
                Strsql += "       declare uomc cursor for select From_R,To_R from POS_CUR_Conversion where From_CUR=@FromUOM and TO_CUR=@ToUOM and flag='U'; \n";
                Strsql += "       DECLARE CONTINUE HANDLER FOR NOT FOUND SET done = TRUE;\n";
                Strsql += "       open uomc; \n";
                Strsql += "       read_loop:Loop \n";
                Strsql += "           fetch uomc into @fromRatio,@ToRatio; \n";
                Strsql += "           IF done THEN \n";
                Strsql += "             LEAVE read_loop;\n";
                Strsql += "           END IF; \n";
                Strsql += "           If (@fromRatio <= @ToRatio) then \n";
                Strsql += "               set @retRate= @Rate/@ToRatio; \n";
                Strsql += "           else \n";
                Strsql += "               set @retRate= @Rate*@fromRatio; \n";
                Strsql += "           END IF; \n";
                Strsql += "       end loop; \n";
                Strsql += "       Close uomc; \n";
                Strsql += " return @retRate; \n";
                Strsql += " end ";
            }
            else
            {
                // Converts a per-unit rate with the same ratio rows as UOM_Conversion, applied the
                // other way round. This keeps quantity times rate unchanged across units.
                Strsql = " Create function [dbo].[Rate_Conversion](@FromUOM nvarchar(20),@ToUOM nvarchar(20),@Rate float) \n";
                Strsql += " returns  money \n";
                Strsql += " WITH ENCRYPTION \n";
                Strsql += " as \n";
                Strsql += " begin ";
                Strsql += "    declare @retRate float \n";
                Strsql += "    declare @fromRatio float \n";
                Strsql += "    declare @ToRatio float \n";
                Strsql += "   if(@FromUOM=@ToUOM) \n";
                Strsql += "       set @retRate= @Rate \n";
                Strsql += "   else \n";
                Strsql += "   begin \n";
                Strsql += "       declare uomc cursor for select From_R,To_R from POS_CUR_Conversion where From_CUR=@FromUOM and TO_CUR=@ToUOM and flag='U' \n";
                Strsql += "       open uomc \n";
                Strsql += "       fetch next from uomc into @fromRatio,@ToRatio \n";
                Strsql += "       while @@FETCH_STATUS =0 \n";
                Strsql += "       begin \n";
                // Example: From_R 1, To_R 12 and rate 120 give 120 / 12 = 10. So 2 units at 120
                // and 24 units at 10 are both worth 240.
                Strsql += "           If (@fromRatio <= @ToRatio) \n";
                Strsql += "               set @retRate= @Rate/@ToRatio \n";
                Strsql += "           else \n";
                Strsql += "               set @retRate= @Rate*@fromRatio \n";
                Strsql += "           fetch next from uomc into @fromRatio,@ToRatio \n";
                Strsql += "       end \n";
                Strsql += "       Close uomc \n";
                Strsql += "       deallocate uomc \n";
                Strsql += "   end \n";
                // As in UOM_Conversion, a unit pair with no conversion row leaves @retRate NULL.
                Strsql += " return @retRate \n";

                Strsql += " end ";
            }

            CreateFunction("Rate_Conversion", Strsql);

            Strsql = "";
            if (this.BackEnd == "MYSQL")
            {
                // The MySQL variant reads rows by tax code and structure code. It folds the
                // rounded taxable and tax amounts into its single nvarchar result instead of
                // returning a table.
                Strsql = " Create Function dblTax_Calculation(@StrtaxStru nvarchar(20),@dblItemamt float,@dbldisc float,@strtaxcode nvarchar(10)) \n";
                Strsql += " returns nvarchar(80) \n";
                Strsql += " begin \n";
                Strsql += "     declare @taxbale float; \n";
                Strsql += "     declare @retval float; \n";
                Strsql += "     declare @base float; \n";
                Strsql += "     declare @taxon nvarchar(10); \n";
                Strsql += "     declare @factor float; \n";
                Strsql += "     declare @taxNo float; \n";
                Strsql += "     declare @CalCulateOn nvarchar(2); \n";
                Strsql += "     DECLARE done INT DEFAULT FALSE;\n";
                Strsql += "     declare Taxstru cursor for select base,TaxOn,Factor,taxNo,CalCulatedOn from POS_TAXSTRUTRN where taxcode=@strtaxcode and taxstrucode=@StrtaxStru; \n";
                Strsql += "     DECLARE CONTINUE HANDLER FOR NOT FOUND SET done = TRUE;\n";
                Strsql += "     open taxstru; \n";
                Strsql += "     read_loop:Loop \n";
                Strsql += "        fetch  taxstru into   @base,@TaxOn,@Factor,@taxNo,@CalCulateOn; \n";
                Strsql += "        IF done THEN \n";
                Strsql += "             LEAVE read_loop;\n";
                Strsql += "        END IF; \n";
                Strsql += "         if (@taxon ='Val') then \n";
                Strsql += "                 set @taxbale=@dblItemAmt; \n";
                Strsql += "                 set @retval=@dblItemAmt * @factor / 100; \n";
                Strsql += "          End if; \n";
                Strsql += "         if (@taxon ='Disc') then\n";
                Strsql += "                 set @retval=(@dblItemAmt-@dbldisc)  * @factor / 100; \n";
                Strsql += "                 set @taxbale=(@dblItemAmt-@dbldisc) ;\n";
                Strsql += "         End if; \n";
                Strsql += "         if (@taxon ='Tax') then \n";
                Strsql += "                 SET @retval=dblRecTaxonDepend(@TAXNO,@StrtaxStru,@dblItemamt,@dbldisc,@strtaxcode); \n";
                Strsql += "                         If (@CalCulateOn = 'B') then \n";
                Strsql += "                               set @taxbale=(((@dblItemamt - @dblDisc) * @base / 100) + @retval); \n";
                Strsql += "                               set @retval = (((@dblItemamt - @dblDisc) * @base / 100) + @retval) * @Factor / 100; \n";
                Strsql += "                         ElseIf (@CalCulateOn = 'S') then\n";
                Strsql += "                               set @taxbale=(((@dblItemamt + @retval - @dblDisc) * @base / 100)) ;\n";
                Strsql += "                               set @retval = (((@dblItemamt + @retval - @dblDisc) * @base / 100)) * @Factor / 100 ;\n";
                Strsql += "                         Else \n";
                Strsql += "                               set @taxbale=@retval; \n";
                Strsql += "                               set @retval = @retval * @Factor / 100; \n";
                Strsql += "                         End if; \n";
                Strsql += "         End if; \n";
                Strsql += "     End Loop; \n";
                Strsql += "     Close Taxstru; \n";
                Strsql += "     set @retval = round(@retval,2); \n";
                Strsql += "     Return convert(round(@taxbale,2),char)+' '+convert(@retval,char) ; \n";
                Strsql += "     End";
            }
            else
            {
                // Table-valued function that returns one row per applicable tax line of structure
                // @StrtaxStru: tax code id, its TaxType from POS_TAXCODE, taxable amount x and tax
                // amount y, both rounded to two places.
                Strsql = " Create Function [dbo].[dblTax_Calculation](@StrtaxStru int,@dblItemamt float,@dbldisc float,@tmptax POS_TMP_TAX_TYPE readonly) \n";
                Strsql += " returns @points table(taxid int,taxtype int, x money,y money) \n";
                Strsql += " WITH ENCRYPTION \n";
                Strsql += " as \n";
                Strsql += " begin \n";
                Strsql += "     declare @taxbale money \n";
                Strsql += "     declare @strtaxcode int \n";
                Strsql += "     declare @retval money \n";
                Strsql += "     declare @base float \n";
                Strsql += "     declare @taxon nvarchar(10) \n";
                Strsql += "     declare @taxtype int \n";
                Strsql += "     declare @factor float \n";
                Strsql += "     declare @taxNo float \n";
                Strsql += "     declare @CalCulateOn nvarchar(2) \n";
                Strsql += "     declare @tmptaxcode int \n";
                // An empty @tmptax list opens a cursor whose 1=2 filter matches nothing, so the
                // function returns an empty table.
                Strsql += "     IF EXISTS (SELECT 1 FROM @tmptax) \n";
                Strsql += "       declare Taxstru cursor for select base,TaxOn,Factor,taxNo,CalCulatedOn,TaxCodeID from POS_TAXSTRUTRN where  TaxStruID=@StrtaxStru and TaxCodeID in(select TaxCode from @tmptax) \n";
                Strsql += "     else \n";
                Strsql += "       declare Taxstru cursor for select base,TaxOn,Factor,taxNo,CalCulatedOn,TaxCodeID from POS_TAXSTRUTRN where  TaxStruID=@StrtaxStru and 1=2 \n";
                Strsql += "     open taxstru \n";
                Strsql += "     fetch next from taxstru into   @base,@TaxOn,@Factor,@taxNo,@CalCulateOn,@strtaxcode \n";
                Strsql += "     while @@FETCH_STATUS =0 \n";
                Strsql += "     begin \n";
                // Example: item 1000 with a 'Val' line at factor 10 gives taxable 1000 and tax
                // 100.
                Strsql += "         if (@taxon ='Val') \n";
                Strsql += "             begin \n";
                Strsql += "                 set @taxbale=@dblItemAmt \n";
                Strsql += "                 set @retval=@dblItemAmt * @factor / 100 \n";
                Strsql += "             End \n";
                // An 'Amount' line ignores the factor and reports the item amount as both taxable
                // and tax.
                Strsql += "         if (@taxon ='Amount') \n";
                Strsql += "             begin \n";
                Strsql += "                 set @taxbale=@dblItemAmt \n";
                Strsql += "                 set @retval=@dblItemAmt \n";
                Strsql += "             End \n";
                // Example: item 1000, discount 100, factor 5 gives taxable 900 and tax 45.
                Strsql += "         if (@taxon ='Disc') \n";
                Strsql += "             begin \n";
                Strsql += "                 set @retval=(@dblItemAmt-@dbldisc)  * @factor / 100 \n";
                Strsql += "                 set @taxbale=(@dblItemAmt-@dbldisc) \n";
                Strsql += "             End \n";
                // The tax this line depends on comes from dblRecTaxonDepend. Example with
                // dependency 45, item 1000, discount 100, base 100 and factor 2: 'B' gives taxable
                // 900 + 45 = 945 and tax 18.9. 'S' gives (1000 + 45 - 100) * 100 / 100 = 945 and
                // tax 18.9. Any other value gives taxable 45 and tax 0.9.
                Strsql += "         if (@taxon ='Tax') \n";
                Strsql += "             begin \n";
                Strsql += "                 SET @retval=DBO.dblRecTaxonDepend(@TAXNO,@StrtaxStru,@dblItemamt,@dbldisc,@strtaxcode,@tmptax) \n";
                Strsql += "                     begin \n";
                Strsql += "                         If (@CalCulateOn = 'B') \n";
                Strsql += "                           begin \n";
                Strsql += "                               set @taxbale=(((@dblItemamt - @dblDisc) * @base / 100) + @retval) \n";
                Strsql += "                               set @retval = (((@dblItemamt - @dblDisc) * @base / 100) + @retval) * @Factor / 100 \n";
                Strsql += "                           End \n";
                Strsql += "                         Else If (@CalCulateOn = 'S') \n";
                Strsql += "                            begin \n";
                Strsql += "                               set @taxbale=(((@dblItemamt + @retval - @dblDisc) * @base / 100)) \n";
                Strsql += "                               set @retval = (((@dblItemamt + @retval - @dblDisc) * @base / 100)) * @Factor / 100 \n";
                Strsql += "                            End \n";
                Strsql += "                         Else \n";
                Strsql += "                           begin \n";
                Strsql += "                               set @taxbale=@retval \n";
                Strsql += "                               set @retval = @retval * @Factor / 100 \n";
                Strsql += "                           End \n";
                Strsql += "                   End \n";
                Strsql += "            End \n";
                // Each fetched line adds exactly one output row, tagged with the TaxType of its
                // tax code, before the next fetch.
                Strsql += "        set @retval = round(@retval,2) \n";
                Strsql += "        set @taxtype = (select TaxType from POS_TAXCODE where ID=@strtaxcode) \n";
                Strsql += "        insert into @points values(@strtaxcode,@taxtype,round(@taxbale,2),@retval) \n";
                Strsql += "        fetch next from taxstru into   @base,@TaxOn,@Factor,@taxNo,@CalCulateOn,@strtaxcode \n";
                Strsql += "     End \n";
                Strsql += "     Close Taxstru \n";
                Strsql += "     deallocate Taxstru \n";
                Strsql += "     Return  \n";
                Strsql += "     End";
            }

            CreateFunction("dblTax_Calculation", Strsql);

            Strsql = "";
            if (this.BackEnd == "MYSQL")
            {
                // The MySQL variant applies the same rounding rules as the SQL Server version
                // below, computing @i before the zero-step check.
                Strsql = "create function GetRoundOff(@val float,@Roundby float, @strBy nvarchar(1)) \n";
                Strsql += " returns float \n";
                Strsql += " begin \n";
                Strsql += "     declare @RoundOff float;  \n";
                Strsql += "     declare  @i float;  \n";
                Strsql += "     set @i = Floor(@val / @Roundby); \n";
                Strsql += "     set @val = @val; \n";
                Strsql += "     If (@Roundby = 0) then set @RoundOff = @val; \n";
                Strsql += "     Else \n";
                Strsql += "             If floor(@Roundby) > 0 then \n";
                Strsql += "                     If (@strBy = 'H') then \n";
                Strsql += "                         If (@val / @Roundby - @i) > 0 then set @RoundOff = (@i * @Roundby) + @Roundby; \n";
                Strsql += "                         Else set @RoundOff = (@i * @Roundby); \n";
                Strsql += "                         End if; \n";
                Strsql += "                     ElseIf (@strBy = 'B') then\n";
                Strsql += "                         If (((@i * @Roundby) + @Roundby / 2) > @val) then set @RoundOff = (@i * @Roundby);  \n";
                Strsql += "                         Else set @RoundOff = (@i * @Roundby) + @Roundby; \n";
                Strsql += "                         End if; \n";
                Strsql += "                     ElseIf (@strBy = 'L') then set @RoundOff = (@i * @Roundby); \n";
                Strsql += "                     Else set @RoundOff = @val; \n";
                Strsql += "                     End if; \n";
                Strsql += "             Else \n";
                Strsql += "                     set @i = @val - floor(@val); \n";
                Strsql += "                     If (@strBy = 'H') then\n";
                Strsql += "                         If ((@i - (Floor(@i / @Roundby) * @Roundby)) > 0) then \n";
                Strsql += "                             set @RoundOff = (Floor(@i / @Roundby) * @Roundby) + @Roundby + floor(@val); \n";
                Strsql += "                         Else \n";
                Strsql += "                             set @RoundOff = (Floor(@i / @Roundby) * @Roundby) + Floor(@val); \n";
                Strsql += "                         End if; \n";
                Strsql += "                     ElseIf (@strBy = 'B') then \n";
                Strsql += "                         If ((Floor(@i / @Roundby) * @Roundby) + Floor(@val) + @Roundby / 2) > @val then\n";
                Strsql += "                             set @RoundOff = (Floor(@i / @Roundby) * @Roundby) + Floor(@val); \n";
                Strsql += "                         Else \n";
                Strsql += "                             set @RoundOff = (Floor(@i / @Roundby) * @Roundby) + @Roundby + Floor(@val); \n";
                Strsql += "                         End if; \n";
                Strsql += "                     ElseIf (@strBy = 'L') then set @RoundOff = (Floor(@i / @Roundby) * @Roundby) + Floor(@val) ;\n";
                Strsql += "                     Else set @RoundOff = @val;\n";
                Strsql += "                     End if; \n";
                Strsql += "             End if ;\n";
                Strsql += "      End if; \n";
                Strsql += "      return @RoundOff; \n";
                Strsql += " End \n";
            }
            else
            {
                // Rounds @val to a step of @Roundby. @strBy 'H' rounds up, 'B' rounds to nearest
                // and 'L' rounds down. Any other letter, or a zero step, returns the value as
                // given, with @val held as money to four decimals.
                Strsql = "create function [dbo].[GetRoundOff](@val money,@Roundby float, @strBy nvarchar(1)) \n";
                Strsql += " returns Money \n";
                Strsql += " WITH ENCRYPTION \n";
                Strsql += " as \n";
                Strsql += " begin \n";
                Strsql += "     declare @RoundOff money  \n";
                Strsql += "     declare  @i money  \n";
                Strsql += "     set @val = @val \n";
                Strsql += "     If (@Roundby = 0) \n";
                Strsql += "          set @RoundOff = @val \n";
                Strsql += "     Else \n";
                Strsql += "         begin \n";
                // Step of one or more: @i counts whole steps. Example: 123.40 with step 5 gives @i
                // = 24. 'H' sees a remainder and gives 125. 'B' gives 125 because 120 + 2.5 is not
                // above 123.40. 'L' gives 120. For 122.00, 'B' gives 120.
                Strsql += "             If floor(@Roundby) > 0 \n";
                Strsql += "                 begin \n";
                Strsql += "                     set @i = Floor(@val / @Roundby) \n";
                Strsql += "                     If (@strBy = 'H') \n";
                Strsql += "                     begin \n";
                Strsql += "                         If (@val / @Roundby - @i) > 0 \n";
                Strsql += "                             set @RoundOff = (@i * @Roundby) + @Roundby \n";
                Strsql += "                         Else \n";
                Strsql += "                             set @RoundOff = (@i * @Roundby) \n";
                Strsql += "                     End \n";
                Strsql += "                     Else If (@strBy = 'B') \n";
                Strsql += "                     begin \n";
                Strsql += "                         If (((@i * @Roundby) + @Roundby / 2) > @val) \n";
                Strsql += "                             set @RoundOff = (@i * @Roundby) \n";
                Strsql += "                         Else \n";
                Strsql += "                             set @RoundOff = (@i * @Roundby) + @Roundby \n";
                Strsql += "                     End \n";
                Strsql += "                     Else If (@strBy = 'L') \n";
                Strsql += "                     begin \n";
                Strsql += "                         set @RoundOff = (@i * @Roundby) \n";
                Strsql += "                     End \n";
                Strsql += "                     Else \n";
                Strsql += "                     begin \n";
                Strsql += "                         set @RoundOff = @val \n";
                Strsql += "                     End \n";
                Strsql += "                 End \n";
                Strsql += "             Else \n";
                Strsql += "                 begin \n";
                Strsql += "                     set @Roundby = @Roundby \n";
                // Step below one: only the fraction is rounded and the integer part is added back.
                // Example: 10.30 with step 0.25 has fraction 0.30, one whole step 0.25 and
                // remainder 0.05. 'H' gives 10.50. 'B' gives 10.25 because 10.375 is above 10.30.
                // 'L' gives 10.25.
                Strsql += "                     set @i = @val - floor(@val) \n";
                Strsql += "                     If (@strBy = 'H') \n";
                Strsql += "                         If ((@i - (Floor(@i / @Roundby) * @Roundby)) > 0) \n";
                Strsql += "                             set @RoundOff = (Floor(@i / @Roundby) * @Roundby) + @Roundby + floor(@val) \n";
                Strsql += "                         Else \n";
                Strsql += "                             set @RoundOff = (Floor(@i / @Roundby) * @Roundby) + Floor(@val) \n";
                Strsql += "                     Else If (@strBy = 'B') \n";
                Strsql += "                         If ((Floor(@i / @Roundby) * @Roundby) + Floor(@val) + @Roundby / 2) > @val \n";
                Strsql += "                             set @RoundOff = (Floor(@i / @Roundby) * @Roundby) + Floor(@val) \n";
                Strsql += "                         Else \n";
                Strsql += "                             set @RoundOff = (Floor(@i / @Roundby) * @Roundby) + @Roundby + Floor(@val) \n";
                Strsql += "                     Else If (@strBy = 'L') \n";
                Strsql += "                         set @RoundOff = (Floor(@i / @Roundby) * @Roundby) + Floor(@val) \n";
                Strsql += "                     Else \n";
                Strsql += "                        set @RoundOff = @val \n";
                Strsql += "                 End \n";
                Strsql += "         End \n";
                Strsql += "         return @RoundOff \n";
                Strsql += " End \n";
            }

            CreateFunction("GetRoundOff", Strsql);

            Strsql = "";
            if (this.BackEnd == "MYSQL")
            {
                
            }
            else
            {
                // Records an expense or receipt under the day reference number, logs it and
                // advances the number, all inside one transaction. With xact_abort on, a runtime
                // error in any statement rolls back all of them together.
                Strsql = "create  procedure [dbo].[EXPSAVE](@prid int,@remark nvarchar(50),@uid nvarchar(10),@Amt float,@Head nvarchar(6),@dt datetime,@Flg nvarchar(1)) \n";
                Strsql += " WITH ENCRYPTION \n";
                Strsql += " as  \n";
                Strsql += " Declare @refNo nvarchar(20) \n";
                Strsql += " declare @dtt datetime \n";
                Strsql += " set @dtt=(select getdate()) \n";
                Strsql += " set xact_abort on \n";
                Strsql += " begin tran \n";
                // The reference is read from the single POS_Config row and stays locked until the
                // commit, so a second save waits for the advanced number; with several rows the
                // subquery fails.
                Strsql += " set @refNo =(select DAY_REFNO from POS_Config with (updlock)) \n";
                // Flag 'R' puts the amount in Rec. Any other flag, including NULL, puts it in Pay.
                Strsql += " if(@Flg='R') \n";
                Strsql += "   insert into POS_EXP_Trn(PropertyID,Ref_No,DT,Head,Rec,Pay,Flag,Remark,Time,UID)values(@prid,@refNo,@dt,@Head,@Amt,0,@Flg,@remark,GETDATE(),@uid) \n";
                Strsql += " else \n";
                Strsql += "   insert into POS_EXP_Trn(PropertyID,Ref_No,DT,Head,Rec,Pay,Flag,Remark,Time,UID)values(@prid,@refNo,@dt,@Head,0,@Amt,@Flg,@remark,GETDATE(),@uid) \n";
                // The log row takes its DT from @dtt, captured once at the start, while the Time
                // column of the entry takes GETDATE() when the insert runs.
                Strsql += " Insert into POS_Transaction_log(IPADD,DT,UID,TRN,Remark,Reason,Ref_No,MODI,Trans_Type) values('',@dtt,@uid,'ADD','Expense Entry','',@refNo,'S','T') \n";
                // The row is saved with the current number and the config then stores the next
                // one. Example: DAY_REFNO 'EX0099' is written to the entry and becomes 'EX0100'.
                Strsql += " set @refNo = (select dbo.OrderNo(@refNo)) \n";
                Strsql += " update POS_Config set DAY_REFNO=@refNo \n";
                // @@ERROR only reflects the statement just before it; an error in an earlier
                // statement already rolled the whole transaction back through xact_abort.
                Strsql += " IF (@@ERROR = 0) \n";
                Strsql += "     commit tran \n";
                Strsql += " Else \n";
                Strsql += "     Rollback tran \n";
            }
            // For MySQL, Strsql is still empty here, so an empty text is handed to
            // CreateProcedure.
            CreateProcedure("EXPSAVE", Strsql);


            // Saves a guest receipt under the Guest_Receipt counter, creating the guest first if
            // needed. It logs the receipt, advances the counter and returns the number used as a
            // one-row result set. The text is always built but is only passed to CreateProcedure
            // when BackEnd is not MYSQL.
            Strsql = "create  procedure [dbo].[GuestReceipt](@propertyid int,@partyremark nvarchar(200),@uid nvarchar(10),@Amt float,@dt datetime,@Flg nvarchar(1),@partydate datetime,@venueid int,@guestphone nvarchar(15),@partyname nvarchar(50),@Settid int,@paymentremark nvarchar(50)) \n";
            Strsql += " WITH ENCRYPTION \n";
            Strsql += " as  \n";
            Strsql += " Declare @refNo nvarchar(20) \n";
            Strsql += " Declare @tmpguestid nvarchar(20) \n";
            Strsql += " set xact_abort on \n";
            Strsql += " begin tran \n";
            Strsql += " declare @dtt datetime \n";
            Strsql += " set @dtt=(select getdate()) \n";
            // As in EXPSAVE, the counter row stays locked until the commit.
            Strsql += " set @refNo =(select Guest_Receipt from POS_Config with (updlock)) \n";
            // The guest is matched by phone among Flag 'D' guests. When none is found, a new
            // active guest is inserted and its identity from SCOPE_IDENTITY links the receipt. If
            // more than one guest shares the phone, the subquery raises an error and xact_abort
            // rolls everything back.
            Strsql += "       set @tmpguestid= (select ID from POS_GUEST where Phone=@guestphone and Flag='D') \n";
            Strsql += "       if @tmpguestid is null \n";
            Strsql += "       Begin \n";
            Strsql += "           Insert into POS_Guest(PropertyID,GuestName,Flag,Status,Phone) values(@propertyid,@partyname,'D','A',@guestphone) \n";
            Strsql += "           set @tmpguestid=(Select Scope_Identity()) \n";
            Strsql += "       End \n";
            Strsql += " insert into POS_Buyer_Vendor_Trn(PropertyID,Ref_No,DT,PayAmount,RecAmount,Flag,GuestID,SETTID,Party_Remark,Party_Date,Time,UID,Payment_Remark,VenueID)values(@propertyid,@refNo,@dt,0,@Amt,@Flg,@tmpguestid,@Settid,@partyremark,@partydate,GETDATE(),@uid,@paymentremark,@Venueid) \n";
            Strsql += " Insert into POS_Transaction_log(IPADD,DT,UID,TRN,Remark,Reason,Ref_No,MODI,Trans_Type) values('',@dtt,@uid,'ADD','Guest Receipt','',@refNo,'S','T') \n";
            // The number assigned to this receipt is kept before OrderNoNew advances the counter,
            // so the caller receives the receipt's own number, not the next one.
            Strsql += " declare @tmprefno nvarchar(20) \n";
            Strsql += " set @tmprefno=@refno \n";
            Strsql += " set @refNo = (select dbo.OrderNoNew(@refNo)) \n";
            Strsql += " update POS_Config set Guest_Receipt=@refNo \n";
            Strsql += " select @tmprefNo \n";
            // As in EXPSAVE, @@ERROR only covers the select just before it; earlier errors roll
            // back through xact_abort.
            Strsql += " IF (@@ERROR = 0) \n";
            Strsql += "     commit tran \n";
            Strsql += " Else \n";
            Strsql += "     Rollback tran \n";
            if (this.BackEnd != "MYSQL")
                CreateProcedure("GuestReceipt", Strsql);
            // Rewrites an existing guest receipt under the caller's @refNo. It uses the same guest
            // lookup or creation as GuestReceipt and leaves the counter unchanged.
            Strsql = "create  procedure [dbo].[GuestReceiptEdit](@propertyid int,@partyremark nvarchar(200),@uid nvarchar(10),@Amt float,@dt datetime,@Flg nvarchar(1),@partydate datetime,@venueid int,@guestphone nvarchar(15),@partyname nvarchar(50),@Settid int,@paymentremark nvarchar(50),@refNo nvarchar(20)) \n";
            Strsql += " WITH ENCRYPTION \n";
            Strsql += " as  \n";
            Strsql += " Declare @tmpguestid nvarchar(20) \n";
            Strsql += " set xact_abort on \n";
            Strsql += " begin tran \n";
            Strsql += " declare @dtt datetime \n";
            Strsql += " set @dtt=(select getdate()) \n";
            Strsql += "       set @tmpguestid= (select ID from POS_GUEST where Phone=@guestphone and Flag='D') \n";
            Strsql += "       if @tmpguestid is null \n";
            Strsql += "       Begin \n";
            Strsql += "           Insert into POS_Guest(PropertyID,GuestName,Flag,Status,Phone) values(@propertyid,@partyname,'D','A',@guestphone) \n";
            Strsql += "           set @tmpguestid=(Select Scope_Identity()) \n";
            Strsql += "       End \n";
            // Every POS_Buyer_Vendor_Trn row with this Ref_No is deleted and one new row is
            // inserted, so the edit replaces the receipt while keeping its number.
            Strsql += " delete from POS_Buyer_Vendor_Trn where Ref_No=@refNo \n";
            Strsql += " insert into POS_Buyer_Vendor_Trn(PropertyID,Ref_No,DT,PayAmount,RecAmount,Flag,GuestID,SETTID,Party_Remark,Party_Date,Time,UID,Payment_Remark,VenueID)values(@propertyid,@refNo,@dt,0,@Amt,@Flg,@tmpguestid,@Settid,@partyremark,@partydate,GETDATE(),@uid,@paymentremark,@Venueid) \n";
            Strsql += " Insert into POS_Transaction_log(IPADD,DT,UID,TRN,Remark,Reason,Ref_No,MODI,Trans_Type) values('',@dtt,@uid,'EDIT','Guest Receipt','',@refNo,'S','T') \n";
            Strsql += " declare @tmprefno nvarchar(20) \n";
            Strsql += " set @tmprefno=@refno \n";
            // Returns the unchanged reference number as a one-row result set, the same shape
            // GuestReceipt returns.
            Strsql += " select @tmprefNo \n";
            Strsql += " IF (@@ERROR = 0) \n";
            Strsql += "     commit tran \n";
            Strsql += " Else \n";
            Strsql += "     Rollback tran \n";
            if (this.BackEnd != "MYSQL")
                CreateProcedure("GuestReceiptEdit", Strsql);
            Strsql = "";

            if (this.BackEnd == "MYSQL")
            {
            }
            else
            {
                // Inserts a tax structure and returns its new identity value as a one-row result
                // set. SCOPE_IDENTITY is read right after the insert in the same scope.
                Strsql = "create  procedure [dbo].[inserttaxstrumaster](@taxstruname nvarchar(30),@taxtype nvarchar(1),@status nvarchar(1),@dt datetime,@module nvarchar(1)) \n";
                Strsql += " WITH ENCRYPTION \n";
                Strsql += " as  \n";
                Strsql += " begin  \n";
                Strsql += "   insert into POS_taxStru(taxstruName,taxtype,status,UPD_DATE,Modules)  values(@taxstruname,@taxtype,@status,@dt,@module) \n";
                Strsql += "   declare @id int\n";
                Strsql += "   SET @id=SCOPE_IDENTITY()\n";
                Strsql += "   select @id \n";
                Strsql += " end \n";

                CreateProcedure("inserttaxstrumaster", Strsql);
            }

            // Inserts a user type with its admin and common-user flags and returns the new
            // identity value in the same way as inserttaxstrumaster.
            Strsql = "create  procedure [dbo].[insertusertypemaster](@description nvarchar(30),@status nvarchar(1),@adminright bit,@commonuser bit) \n";
            Strsql += " WITH ENCRYPTION \n";
            Strsql += " as  \n";
            Strsql += " begin  \n";
            Strsql += "   insert into POS_User_Typ(Description,Status,AdminRights,C_User)  values(@description,@status,@adminright,@commonuser) \n";
            Strsql += "   declare @id int\n";
            Strsql += "   SET @id=SCOPE_IDENTITY()\n";
            Strsql += "   select @id \n";
            Strsql += " end \n";

            if (this.BackEnd != "MYSQL")
                CreateProcedure("insertusertypemaster", Strsql);

            // Backs up the database named by @ss to a file under the server path stored in
            // POS_COMP.
            Strsql = "create  procedure [dbo].[SQLDBBACKUP](@ss nvarchar(100)) \n";
            Strsql += " WITH ENCRYPTION \n";
            Strsql += " as  \n";
            Strsql += " begin  \n";
            Strsql += "   declare @path varchar(1000) \n";
            Strsql += "   declare @compcode nvarchar(50) \n";
            Strsql += "   Set @compcode=@ss \n";
            // Style 121 cut to ten characters keeps only the year-month-day part, so every backup
            // taken on the same day targets the same file name. The path takes Server_Path from
            // POS_COMP, so a NULL Server_Path makes the whole path NULL.
            Strsql += "   Set @path=(select Server_Path from POS_COMP)+'/Backup/Backup'+convert(char(10),getdate(),121)+'.bak' \n";
            Strsql += "   Backup Database @compcode to Disk =@path  \n";
            Strsql += " end \n";

            if (this.BackEnd != "MYSQL")
                CreateProcedure("SQLDBBACKUP", Strsql);
        }

    }
}

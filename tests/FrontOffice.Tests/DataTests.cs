/*
 * Checks library routines of global.objmain directly rather than through windows. Covered are user
 * rights matched by user, right and module; tax lines built from a tax structure, including a tax
 * on another tax; a one-column help window closed without a choice; and replacing a stored SQL
 * function. The constructor only makes sure Program.Start has run and the connection is open.
 */
using System;
using System.Collections;
using Xunit;

namespace FrontOffice.Tests
{
    /// <summary>The library's rules: user rights, tax calculation, help windows and routines.</summary>
    public class DataTests
    {
        public DataTests()
        {
            Ui.Main();
        }

        [Fact]
        public void UserRightNeedsTheRightForTheModule()
        {
            Ui.Sql("insert into POS_USER_RIGHTS(UID,Rights,Module,Operation) values('CLERK1','CI','F','AD')");
            // CLERK1 holds CO only for module P. The third assertion shows a right counts only for
            // the module it was granted in.
            Ui.Sql("insert into POS_USER_RIGHTS(UID,Rights,Module,Operation) values('CLERK1','CO','P','AD')");
            Assert.True(global.objmain.Get_UserRight("CLERK1", "CI", "F", "AD"));
            Assert.False(global.objmain.Get_UserRight("CLERK1", "RE", "F", "AD"));
            Assert.False(global.objmain.Get_UserRight("CLERK1", "CO", "F", "AD"));
            Assert.Equal("ASAPPOS", global.objmain.GetUserAdmin());
            // Decrypt_Password gives back the plain text of a Base64 UTF-8 string.
            Assert.Equal("1#1", global.objmain.Decrypt_Password(Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("1#1"))));
        }

        [Fact]
        public void CalculateTaxWorksOutValAndDependentTaxLines()
        {
            Ui.Sql("insert into POS_TAXCODE(TaxName,TaxType,prnord,Status) values('VAT5',2,9,'I')");
            Ui.Sql("insert into POS_TAXCODE(TaxName,TaxType,prnord,Status) values('CESS',2,9,'I')");
            string vat = Ui.Scalar("select ID from POS_TAXCODE where TaxName='VAT5'"), cess = Ui.Scalar("select ID from POS_TAXCODE where TaxName='CESS'");
            // VAT5 is on value with factor 5 per base 100, so 1000 × 5 / 100 = 50 on a taxable
            // 1000.
            Ui.Sql("insert into POS_TAXSTRUTRN(TaxStruID,TaxSrNo,TaxCodeID,Base,TaxOn,Factor,TaxNo,CalCulatedOn) values(90,1,@p0,100,'Val',5,0,'')", vat);
            // CESS is on tax with TaxNo 1 and factor 10. It is worked out on 1000 + 50 = 1050,
            // giving 105.
            Ui.Sql("insert into POS_TAXSTRUTRN(TaxStruID,TaxSrNo,TaxCodeID,Base,TaxOn,Factor,TaxNo,CalCulatedOn) values(90,2,@p0,100,'Tax',10,1,'B')", cess);
            // Lines are split by character 2 and fields by character 1: name, tax amount, amount
            // taxed.
            string[] lines = global.objmain.CalculateTax("90", "1000", "0", null).Split(Convert.ToChar(2));
            Assert.Equal(new[] { "VAT5", "50", "1000" }, lines[0].Split(Convert.ToChar(1)));
            Assert.Equal(new[] { "CESS", "105", "1050" }, lines[1].Split(Convert.ToChar(1)));
            // With a list holding "0" as the fourth argument the result is empty.
            Assert.Equal("", global.objmain.CalculateTax("90", "1000", "0", new ArrayList { "0" }));
        }

        [Fact]
        public void HelpClosedWithoutChoiceGivesNothing()
        {
            string picked = null;
            // Closing the help window with no row chosen makes Help_OneColum return an empty
            // string, not null.
            Ui.Run(() => picked = global.objmain.Help_OneColum("POS_COMP", "Comp_Name", "Add1", "Help", 150, 300, ""), f => f.BeginInvoke(new Action(f.Close)));
            Assert.Equal("", picked);
        }

        [Fact]
        public void CreateFunctionReplacesTheRoutine()
        {
            global.objmain.CreateFunction("TestFn", "create function [dbo].[TestFn] (@a int) returns int as begin return 1 end");
            global.objmain.CreateFunction("TestFn", "create function [dbo].[TestFn] (@a int) returns int as begin return 2 end");
            // The second call replaces the body. The empty call leaves the routine as it is, so
            // exactly one object with "return 2" remains.
            global.objmain.CreateFunction("TestFn", "");
            Assert.Equal("1", Ui.Scalar("select count(*) from sys.objects where name='TestFn'"));
            Assert.Contains("return 2", Ui.Scalar("select definition from sys.objects where name='TestFn'"));
        }
    }
}

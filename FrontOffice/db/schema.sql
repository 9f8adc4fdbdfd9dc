-- Front office schema: every table and column that the program and its library read or write.
CREATE TABLE POS_COMP (ID int IDENTITY(1,1) PRIMARY KEY, Comp_Name nvarchar(100), Add1 nvarchar(100), Add2 nvarchar(100), Add3 nvarchar(100), Phone nvarchar(50), Email nvarchar(100), Website nvarchar(100), Server_Path nvarchar(250));
CREATE TABLE POS_Config (ID int IDENTITY(1,1) PRIMARY KEY, Report_logo image, DAY_REFNO nvarchar(20), Guest_Receipt nvarchar(20), Bill_Prefix nvarchar(10));
CREATE TABLE FO_Config (ID int IDENTITY(1,1) PRIMARY KEY, App_Date datetime, Reg_No nvarchar(20), Tally_Link bit, Nationality nvarchar(10), Country nvarchar(10), State nvarchar(10), checkin_Type nvarchar(30), Ref_By nvarchar(30), Default_Title nvarchar(20), Default_MealPlan nvarchar(10), Tax_Template nvarchar(10), Dep_Time datetime, Lock_ArrDep bit, Def_Folio nvarchar(10),
  Address_Mandatory bit, City_Mandatory bit, State_Mandatory bit, Country_Mandatory bit, Nationality_Mandatory bit, Sex_Mandatory bit, Phone_Mandatory bit, Email_Mandatory bit, VisitP_Mandatory bit, ID_Mandatory bit, DOB_Mandatory bit, DOM_Mandatory bit,
  Bill_Header nvarchar(200), Bill_Footer nvarchar(200), bill_Format int, Otp_Auth bit, Otp_Operation nvarchar(100), FO_Mobile nvarchar(20));
CREATE TABLE POS_User_Typ (ID int IDENTITY(1,1) PRIMARY KEY, Description nvarchar(30), Status nvarchar(1), AdminRights bit, C_User bit);
CREATE TABLE POS_USER (UID nvarchar(10) PRIMARY KEY, User_Name nvarchar(50), User_Typ int, Status nvarchar(1));
CREATE TABLE POS_USER_RIGHTS (ID int IDENTITY(1,1) PRIMARY KEY, UID nvarchar(10), Rights nvarchar(5), Module nvarchar(1), Operation nvarchar(2));
CREATE TABLE POS_GEOGRAPHY (ID nvarchar(10) PRIMARY KEY, Flag nvarchar(1), City nvarchar(50), State nvarchar(50), Country nvarchar(50), Nationality nvarchar(50));
CREATE TABLE POS_SETTLEMENT_MST (ID int IDENTITY(1,1) PRIMARY KEY, SETT_DESC nvarchar(50), Sett_Typ nvarchar(1), Status nvarchar(1));
CREATE TABLE POS_Online_Mst (ID int IDENTITY(1,1) PRIMARY KEY, Description nvarchar(50), FLAG nvarchar(2));
CREATE TABLE POS_Guest (ID int IDENTITY(1,1) PRIMARY KEY, GuestID int, PropertyID int, Title nvarchar(20), GuestName nvarchar(100), Company nvarchar(10), Address nvarchar(200), Address_Line1 nvarchar(100), Address_Line2 nvarchar(100), City nvarchar(10), State nvarchar(10), Country nvarchar(10), Nationality nvarchar(10),
  Age nvarchar(5), Phone nvarchar(15), Email nvarchar(100), Sex nvarchar(1), ID_Type nvarchar(30), ID_No nvarchar(30), dob datetime, dom datetime, Flag nvarchar(1), Status nvarchar(1));
CREATE TABLE POS_TAXCODE (ID int IDENTITY(1,1) PRIMARY KEY, TaxName nvarchar(30), TaxType int, IS_Manual bit, prnord int, Status nvarchar(1));
CREATE TABLE POS_TAXSTRU (ID nvarchar(10) PRIMARY KEY, TaxStruName nvarchar(30), taxtype nvarchar(1), Status nvarchar(1), UPD_DATE datetime, Modules nvarchar(1));
CREATE TABLE POS_TAXSTRUTRN (ID int IDENTITY(1,1) PRIMARY KEY, TaxStruID nvarchar(10), TaxSrNo int, TaxCodeID int, Base float, TaxOn nvarchar(10), Factor float, TaxNo int, CalCulatedOn nvarchar(2));
CREATE TABLE POS_CUR_Conversion (ID int IDENTITY(1,1) PRIMARY KEY, From_CUR nvarchar(20), TO_CUR nvarchar(20), From_R float, To_R float, flag nvarchar(1));
CREATE TABLE POS_EXP_Trn (ID int IDENTITY(1,1) PRIMARY KEY, PropertyID int, Ref_No nvarchar(20), DT datetime, Head nvarchar(6), Rec float, Pay float, Flag nvarchar(1), Remark nvarchar(50), Time datetime, UID nvarchar(10));
CREATE TABLE POS_Transaction_log (ID int IDENTITY(1,1) PRIMARY KEY, IPADD nvarchar(30), DT datetime, UID nvarchar(10), TRN nvarchar(10), Remark nvarchar(50), Reason nvarchar(100), Ref_No nvarchar(20), MODI nvarchar(1), Trans_Type nvarchar(1));
CREATE TABLE POS_Buyer_Vendor_Trn (ID int IDENTITY(1,1) PRIMARY KEY, PropertyID int, Ref_No nvarchar(20), DT datetime, PayAmount float, RecAmount float, Flag nvarchar(1), GuestID int, SETTID int, Party_Remark nvarchar(200), Party_Date datetime, Time datetime, UID nvarchar(10), Payment_Remark nvarchar(50), VenueID int);
CREATE TABLE POS_WHATSAPPSMS_LOG (ID int IDENTITY(1,1) PRIMARY KEY, Flag nvarchar(1), MSG nvarchar(200), DT datetime, Process nvarchar(1), RESPONSE nvarchar(100), NUM nvarchar(20));
CREATE TABLE FO_Company_Master (ID nvarchar(10) PRIMARY KEY, Name nvarchar(100), Address_LINE1 nvarchar(100), Address_LINE2 nvarchar(100), City nvarchar(10), State nvarchar(10), Country nvarchar(10), GST_No nvarchar(20), Status nvarchar(1));
CREATE TABLE FO_Agent_MST (Code int IDENTITY(1,1) PRIMARY KEY, Name nvarchar(100), Status nvarchar(1));
CREATE TABLE FO_Folio_Master (ID nvarchar(10) PRIMARY KEY, Name nvarchar(50));
CREATE TABLE FO_ROOM_Type_Mst (ID int IDENTITY(1,1) PRIMARY KEY, Room_Type nvarchar(50));
CREATE TABLE FO_ROOM_MST (RoomNo nvarchar(10) PRIMARY KEY, Room_Type int, Property_ID int, Room_Status nvarchar(1), Status nvarchar(1));
CREATE TABLE FO_Room_Rate (Room_No nvarchar(10) PRIMARY KEY, EP_Single money, EP_Double money, CP_Single money, CP_Double money, MAP_Single money, MAP_Double money, AP_Single money, AP_Double money);
CREATE TABLE FO_TAX_TEMPLATE (ID int IDENTITY(1,1) PRIMARY KEY, From_Amount money, To_Amount money, TAXID nvarchar(10));
CREATE TABLE FO_Block_Room (ID int IDENTITY(1,1) PRIMARY KEY, Room_No nvarchar(10), From_Date datetime, To_Date datetime);
CREATE TABLE FO_Reservation (Res_No nvarchar(20) PRIMARY KEY, Property_ID int, DT datetime, GuestID int, Arrival_Date datetime, Departure_Date datetime, LD_Disc float, GR_No nvarchar(20));
CREATE TABLE FO_Checkin (GR_No nvarchar(20) PRIMARY KEY, DT datetime, C_Type nvarchar(1), Arrival_Date datetime, Arrival_Time datetime, Exp_Dep datetime, Exp_Time datetime, Dep_Date datetime, Dep_Time datetime, Disc float, Booking_No nvarchar(30), Visit_Purpose nvarchar(50), Remark nvarchar(200), CO_UID nvarchar(10), Status nvarchar(1));
CREATE TABLE FO_Checkin_Detail (ID int IDENTITY(1,1) PRIMARY KEY, GR_No nvarchar(20), SN int, DT datetime, GuestID int, CompID nvarchar(10), Room_No nvarchar(10), Meal_Plan nvarchar(10), Adult int, Minor int, Tariff money, Tax_Stru nvarchar(10), Extra_Bed int, Disc float, Status nvarchar(1));
CREATE TABLE FO_Checkin_Pax_Detail (ID int IDENTITY(1,1) PRIMARY KEY, GR_No nvarchar(20), Title nvarchar(20), GuestName nvarchar(100), Address nvarchar(200), Nationality nvarchar(50), Age nvarchar(5), Sex nvarchar(1), Relation nvarchar(30));
CREATE TABLE FO_Transaction_Head_Mst (Code nvarchar(6) PRIMARY KEY, Name nvarchar(50), Head nvarchar(50), HSN nvarchar(20), ORD int, Status nvarchar(1));
CREATE TABLE FO_Bill_Mst (ID int IDENTITY(1,1) PRIMARY KEY, Bill_No nvarchar(20), Reg_No nvarchar(20), DT datetime);
CREATE TABLE FO_BILL_TRN (TRN_RefNo nvarchar(20) PRIMARY KEY, REG_No nvarchar(20), Bill_No nvarchar(20), DT datetime, TRN_Type nvarchar(6), Room_No nvarchar(10), Amount money, Disc float, Tax_Stru nvarchar(10), MOD_CODE nvarchar(1), Remark nvarchar(100), Status nvarchar(1));
CREATE TABLE FO_TRN_TAX (TRN_RefNo nvarchar(20), DT datetime, TaxCode int, TaxOnAmt money, TaxAmt money);
CREATE TABLE FO_REC_TRN (Ref_No nvarchar(20) PRIMARY KEY, GR_No nvarchar(20), Bill_No nvarchar(20), DT datetime, Amount money, PAY_MODE int, Remark nvarchar(100), Status nvarchar(1));

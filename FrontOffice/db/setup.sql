-- Setup rows the start needs: the property, the configuration and the administrator.
INSERT INTO POS_COMP(Comp_Name, Add1, Add2, Add3, Phone, Email, Website, Server_Path) VALUES('Hotel Sagar', '12 Beach Road', 'Panaji', 'Goa 403001', '0832 240 0000', 'frontoffice@hotelsagar.example', 'www.hotelsagar.example', 'ServerData');
INSERT INTO POS_Config(DAY_REFNO, Guest_Receipt, Bill_Prefix) VALUES('EXP0001', 'GR0001', 'FB/');
INSERT INTO FO_Config(App_Date, Reg_No, Tally_Link, checkin_Type, Ref_By, Default_Title, Default_MealPlan, Dep_Time, Lock_ArrDep, Bill_Header, Bill_Footer, bill_Format, Otp_Auth, Otp_Operation, FO_Mobile)
  VALUES('2026/04/01', 'REG0001', 0, 'Direct', 'Direct', 'Mr.', 'EP', '2026/04/01 12:00', 0, 'Tax Invoice', 'Thank you for staying with us', 1, 0, 'MCMw', '');
INSERT INTO POS_User_Typ(Description, Status, AdminRights, C_User) VALUES('Administrator', 'A', 1, 0);
INSERT INTO POS_USER(UID, User_Name, User_Typ, Status) VALUES('ADMIN', 'Administrator', 1, 'A');

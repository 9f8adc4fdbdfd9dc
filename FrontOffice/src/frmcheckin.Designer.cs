namespace FrontOffice
{
    partial class frmcheckin
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.txtRegNo = new System.Windows.Forms.TextBox();
            this.btnreghelp = new System.Windows.Forms.Button();
            this.label43 = new System.Windows.Forms.Label();
            this.txtReservationNo = new System.Windows.Forms.TextBox();
            this.btnreshelp = new System.Windows.Forms.Button();
            this.label22 = new System.Windows.Forms.Label();
            this.cborefby = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cborefname = new System.Windows.Forms.ComboBox();
            this.btnrefhelp = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.cboTitle = new System.Windows.Forms.ComboBox();
            this.btntitle = new System.Windows.Forms.Button();
            this.txtguestname = new System.Windows.Forms.TextBox();
            this.btnguesthelp = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.cbocompanyName = new System.Windows.Forms.ComboBox();
            this.btncomph = new System.Windows.Forms.Button();
            this.btncompnew = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.txtAddressLine1 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtAddressLine2 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbocity = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cboState = new System.Windows.Forms.ComboBox();
            this.label42 = new System.Windows.Forms.Label();
            this.txtgstno = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtRefNo = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cbocountry = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cboNationality = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.mskdob = new System.Windows.Forms.MaskedTextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.mskdom = new System.Windows.Forms.MaskedTextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.cbosex = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtage = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.cboIdtype = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtIDNo = new System.Windows.Forms.TextBox();
            this.txtGuestID = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.picPhoto = new System.Windows.Forms.PictureBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.picid = new System.Windows.Forms.PictureBox();
            this.label18 = new System.Windows.Forms.Label();
            this.dtparrdate = new System.Windows.Forms.DateTimePicker();
            this.dtparrtime = new System.Windows.Forms.DateTimePicker();
            this.label19 = new System.Windows.Forms.Label();
            this.dtpdepdate = new System.Windows.Forms.DateTimePicker();
            this.dtpdeptime = new System.Windows.Forms.DateTimePicker();
            this.label21 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.txtDiscAmt = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.txtDiscper = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.txtAdvance = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.cboSettlement = new System.Windows.Forms.ComboBox();
            this.label37 = new System.Windows.Forms.Label();
            this.cboVisitPurpose = new System.Windows.Forms.ComboBox();
            this.btnVisitHelp = new System.Windows.Forms.Button();
            this.label28 = new System.Windows.Forms.Label();
            this.cboFolio = new System.Windows.Forms.ComboBox();
            this.label38 = new System.Windows.Forms.Label();
            this.txtAboutCheckin = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cboroomNo = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbomealplan = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtadult = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtchild = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txtrate = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.cbotaxtemplate = new System.Windows.Forms.ComboBox();
            this.chkinc = new System.Windows.Forms.CheckBox();
            this.btnadd = new System.Windows.Forms.Button();
            this.grdrooms = new System.Windows.Forms.DataGridView();
            this.btnextrapaxinfo = new System.Windows.Forms.Button();
            this.btnguesthistory = new System.Windows.Forms.Button();
            this.btnok = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.optname = new System.Windows.Forms.RadioButton();
            this.optphone = new System.Windows.Forms.RadioButton();
            this.optcompany = new System.Windows.Forms.RadioButton();
            this.lblcap = new System.Windows.Forms.Label();
            this.txtsearch = new System.Windows.Forms.TextBox();
            this.commands = new System.Windows.Forms.Button();
            this.commandclose = new System.Windows.Forms.Button();
            this.grdguest = new FrontOffice.GridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlguest = new System.Windows.Forms.Panel();
            this.gRoomNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MealPlan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Adult = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Child = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Rate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TaxTemp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FixedRate = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.DeleteRoom = new System.Windows.Forms.DataGridViewButtonColumn();
            this.GuestID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GuestName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Phone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Company = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LastVisit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tariff = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GMealPlan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlguest.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPhoto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdrooms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdguest)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 18);
            this.label1.Text = "Reg. No";
            // 
            // txtRegNo
            // 
            this.txtRegNo.Location = new System.Drawing.Point(103, 20);
            this.txtRegNo.Name = "txtRegNo";
            this.txtRegNo.Size = new System.Drawing.Size(110, 22);
            this.txtRegNo.TabIndex = 0;
            // 
            // btnreghelp
            // 
            this.btnreghelp.Location = new System.Drawing.Point(217, 20);
            this.btnreghelp.Name = "btnreghelp";
            this.btnreghelp.Size = new System.Drawing.Size(28, 22);
            this.btnreghelp.TabIndex = 1;
            this.btnreghelp.Text = "...";
            this.btnreghelp.Click += new System.EventHandler(this.btnreghelp_Click);
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(8, 47);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(95, 18);
            this.label43.Text = "Reservation No";
            // 
            // txtReservationNo
            // 
            this.txtReservationNo.Location = new System.Drawing.Point(103, 44);
            this.txtReservationNo.Name = "txtReservationNo";
            this.txtReservationNo.Size = new System.Drawing.Size(110, 22);
            this.txtReservationNo.TabIndex = 2;
            // 
            // btnreshelp
            // 
            this.btnreshelp.Enabled = false;
            this.btnreshelp.Location = new System.Drawing.Point(217, 44);
            this.btnreshelp.Name = "btnreshelp";
            this.btnreshelp.Size = new System.Drawing.Size(28, 22);
            this.btnreshelp.TabIndex = 3;
            this.btnreshelp.Text = "...";
            this.btnreshelp.Click += new System.EventHandler(this.btnreshelp_Click);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(8, 71);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(95, 18);
            this.label22.Text = "Ref. By";
            // 
            // cborefby
            // 
            this.cborefby.Items.AddRange(new object[] {
            "Direct",
            "Company",
            "OTA/Travel Agent",
            "Reservation"});
            this.cborefby.Location = new System.Drawing.Point(103, 68);
            this.cborefby.Name = "cborefby";
            this.cborefby.Size = new System.Drawing.Size(150, 22);
            this.cborefby.TabIndex = 4;
            this.cborefby.SelectedIndexChanged += new System.EventHandler(this.cborefby_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 95);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 18);
            this.label2.Text = "Ref. Name";
            // 
            // cborefname
            // 
            this.cborefname.Location = new System.Drawing.Point(103, 92);
            this.cborefname.Name = "cborefname";
            this.cborefname.Size = new System.Drawing.Size(220, 22);
            this.cborefname.TabIndex = 5;
            // 
            // btnrefhelp
            // 
            this.btnrefhelp.Location = new System.Drawing.Point(327, 92);
            this.btnrefhelp.Name = "btnrefhelp";
            this.btnrefhelp.Size = new System.Drawing.Size(28, 22);
            this.btnrefhelp.TabIndex = 6;
            this.btnrefhelp.Text = "...";
            this.btnrefhelp.Click += new System.EventHandler(this.btnrefhelp_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 119);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(95, 18);
            this.label4.Text = "Guest Name";
            // 
            // cboTitle
            // 
            this.cboTitle.Location = new System.Drawing.Point(103, 116);
            this.cboTitle.Name = "cboTitle";
            this.cboTitle.Size = new System.Drawing.Size(60, 22);
            this.cboTitle.TabIndex = 7;
            // 
            // btntitle
            // 
            this.btntitle.Location = new System.Drawing.Point(167, 116);
            this.btntitle.Name = "btntitle";
            this.btntitle.Size = new System.Drawing.Size(28, 22);
            this.btntitle.TabIndex = 8;
            this.btntitle.Text = "...";
            this.btntitle.Click += new System.EventHandler(this.btnTitle_Click);
            // 
            // txtguestname
            // 
            this.txtguestname.Location = new System.Drawing.Point(199, 116);
            this.txtguestname.Name = "txtguestname";
            this.txtguestname.Size = new System.Drawing.Size(190, 22);
            this.txtguestname.TabIndex = 9;
            this.txtguestname.Enter += new System.EventHandler(this.txtguestname_Enter);
            this.txtguestname.Leave += new System.EventHandler(this.txtguestname_Leave);
            this.txtguestname.TextChanged += new System.EventHandler(this.txtguestname_TextChanged);
            this.txtguestname.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtguestname_KeyDown);
            // 
            // btnguesthelp
            // 
            this.btnguesthelp.Location = new System.Drawing.Point(393, 116);
            this.btnguesthelp.Name = "btnguesthelp";
            this.btnguesthelp.Size = new System.Drawing.Size(28, 22);
            this.btnguesthelp.TabIndex = 10;
            this.btnguesthelp.Text = "...";
            this.btnguesthelp.Click += new System.EventHandler(this.btnguesthelp_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 143);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(95, 18);
            this.label5.Text = "Company";
            // 
            // cbocompanyName
            // 
            this.cbocompanyName.Location = new System.Drawing.Point(103, 140);
            this.cbocompanyName.Name = "cbocompanyName";
            this.cbocompanyName.Size = new System.Drawing.Size(220, 22);
            this.cbocompanyName.TabIndex = 11;
            this.cbocompanyName.SelectedIndexChanged += new System.EventHandler(this.cbocompanyName_SelectedIndexChanged);
            // 
            // btncomph
            // 
            this.btncomph.Location = new System.Drawing.Point(327, 140);
            this.btncomph.Name = "btncomph";
            this.btncomph.Size = new System.Drawing.Size(28, 22);
            this.btncomph.TabIndex = 12;
            this.btncomph.Text = "...";
            this.btncomph.Click += new System.EventHandler(this.btncomph_Click);
            // 
            // btncompnew
            // 
            this.btncompnew.Location = new System.Drawing.Point(359, 140);
            this.btncompnew.Name = "btncompnew";
            this.btncompnew.Size = new System.Drawing.Size(28, 22);
            this.btncompnew.TabIndex = 13;
            this.btncompnew.Text = "...";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 167);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(95, 18);
            this.label7.Text = "Address";
            // 
            // txtAddressLine1
            // 
            this.txtAddressLine1.Location = new System.Drawing.Point(103, 164);
            this.txtAddressLine1.Name = "txtAddressLine1";
            this.txtAddressLine1.Size = new System.Drawing.Size(320, 22);
            this.txtAddressLine1.TabIndex = 14;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(8, 191);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(95, 18);
            this.label17.Text = "";
            // 
            // txtAddressLine2
            // 
            this.txtAddressLine2.Location = new System.Drawing.Point(103, 188);
            this.txtAddressLine2.Name = "txtAddressLine2";
            this.txtAddressLine2.Size = new System.Drawing.Size(320, 22);
            this.txtAddressLine2.TabIndex = 15;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 215);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(95, 18);
            this.label8.Text = "City";
            // 
            // cbocity
            // 
            this.cbocity.Location = new System.Drawing.Point(103, 212);
            this.cbocity.Name = "cbocity";
            this.cbocity.Size = new System.Drawing.Size(150, 22);
            this.cbocity.TabIndex = 16;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 239);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(95, 18);
            this.label9.Text = "State";
            // 
            // cboState
            // 
            this.cboState.Location = new System.Drawing.Point(103, 236);
            this.cboState.Name = "cboState";
            this.cboState.Size = new System.Drawing.Size(150, 22);
            this.cboState.TabIndex = 17;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(8, 263);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(95, 18);
            this.label42.Text = "GSTIN";
            // 
            // txtgstno
            // 
            this.txtgstno.Location = new System.Drawing.Point(103, 260);
            this.txtgstno.Name = "txtgstno";
            this.txtgstno.Size = new System.Drawing.Size(150, 22);
            this.txtgstno.TabIndex = 18;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(8, 287);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(95, 18);
            this.label20.Text = "Booking No";
            // 
            // txtRefNo
            // 
            this.txtRefNo.Location = new System.Drawing.Point(103, 284);
            this.txtRefNo.Name = "txtRefNo";
            this.txtRefNo.Size = new System.Drawing.Size(150, 22);
            this.txtRefNo.TabIndex = 19;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(470, 23);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(85, 18);
            this.label10.Text = "Country";
            // 
            // cbocountry
            // 
            this.cbocountry.Location = new System.Drawing.Point(555, 20);
            this.cbocountry.Name = "cbocountry";
            this.cbocountry.Size = new System.Drawing.Size(150, 22);
            this.cbocountry.TabIndex = 20;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(470, 47);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(85, 18);
            this.label11.Text = "Nationality";
            // 
            // cboNationality
            // 
            this.cboNationality.Location = new System.Drawing.Point(555, 44);
            this.cboNationality.Name = "cboNationality";
            this.cboNationality.Size = new System.Drawing.Size(150, 22);
            this.cboNationality.TabIndex = 21;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(470, 71);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(85, 18);
            this.label12.Text = "Phone";
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new System.Drawing.Point(555, 68);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(150, 22);
            this.txtPhone.TabIndex = 22;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(470, 95);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(85, 18);
            this.label13.Text = "Email";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(555, 92);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(170, 22);
            this.txtEmail.TabIndex = 23;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(470, 119);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(85, 18);
            this.label14.Text = "D.O.B.";
            // 
            // mskdob
            // 
            this.mskdob.Mask = "00/00/0000";
            this.mskdob.Location = new System.Drawing.Point(555, 116);
            this.mskdob.Name = "mskdob";
            this.mskdob.Size = new System.Drawing.Size(90, 22);
            this.mskdob.TabIndex = 24;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(470, 143);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(85, 18);
            this.label15.Text = "Anniversary";
            // 
            // mskdom
            // 
            this.mskdom.Mask = "00/00";
            this.mskdom.Location = new System.Drawing.Point(555, 140);
            this.mskdom.Name = "mskdom";
            this.mskdom.Size = new System.Drawing.Size(60, 22);
            this.mskdom.TabIndex = 25;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(470, 167);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(85, 18);
            this.label41.Text = "Sex";
            // 
            // cbosex
            // 
            this.cbosex.Items.AddRange(new object[] {
            "Male",
            "Female"});
            this.cbosex.Location = new System.Drawing.Point(555, 164);
            this.cbosex.Name = "cbosex";
            this.cbosex.Size = new System.Drawing.Size(90, 22);
            this.cbosex.TabIndex = 26;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(470, 191);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(85, 18);
            this.label16.Text = "Age";
            // 
            // txtage
            // 
            this.txtage.Location = new System.Drawing.Point(555, 188);
            this.txtage.Name = "txtage";
            this.txtage.Size = new System.Drawing.Size(60, 22);
            this.txtage.TabIndex = 27;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(470, 215);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(85, 18);
            this.label39.Text = "ID Type";
            // 
            // cboIdtype
            // 
            this.cboIdtype.Location = new System.Drawing.Point(555, 212);
            this.cboIdtype.Name = "cboIdtype";
            this.cboIdtype.Size = new System.Drawing.Size(150, 22);
            this.cboIdtype.TabIndex = 28;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(470, 239);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(85, 18);
            this.label24.Text = "ID No";
            // 
            // txtIDNo
            // 
            this.txtIDNo.Location = new System.Drawing.Point(555, 236);
            this.txtIDNo.Name = "txtIDNo";
            this.txtIDNo.Size = new System.Drawing.Size(150, 22);
            this.txtIDNo.TabIndex = 29;
            this.txtIDNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtIDNo_KeyDown);
            // 
            // txtGuestID
            // 
            this.txtGuestID.Visible = false;
            this.txtGuestID.Location = new System.Drawing.Point(470, 260);
            this.txtGuestID.Name = "txtGuestID";
            this.txtGuestID.Size = new System.Drawing.Size(60, 22);
            this.txtGuestID.TabIndex = 30;
            this.txtGuestID.TextChanged += new System.EventHandler(this.txtGuestID_TextChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.picPhoto);
            this.groupBox4.Location = new System.Drawing.Point(756, 282);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(120, 130);
            this.groupBox4.Text = "Photo";
            // 
            // picPhoto
            // 
            this.picPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picPhoto.Location = new System.Drawing.Point(6, 18);
            this.picPhoto.Name = "picPhoto";
            this.picPhoto.Size = new System.Drawing.Size(108, 106);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.picid);
            this.groupBox5.Location = new System.Drawing.Point(886, 282);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(120, 130);
            this.groupBox5.Text = "ID";
            // 
            // picid
            // 
            this.picid.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picid.Location = new System.Drawing.Point(6, 18);
            this.picid.Name = "picid";
            this.picid.Size = new System.Drawing.Size(108, 106);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(8, 23);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(80, 18);
            this.label18.Text = "Arrival";
            // 
            // dtparrdate
            // 
            this.dtparrdate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtparrdate.CustomFormat = "dd/MM/yyyy";
            this.dtparrdate.Location = new System.Drawing.Point(90, 20);
            this.dtparrdate.Name = "dtparrdate";
            this.dtparrdate.Size = new System.Drawing.Size(110, 22);
            this.dtparrdate.TabIndex = 31;
            // 
            // dtparrtime
            // 
            this.dtparrtime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtparrtime.ShowUpDown = true;
            this.dtparrtime.Location = new System.Drawing.Point(204, 20);
            this.dtparrtime.Name = "dtparrtime";
            this.dtparrtime.Size = new System.Drawing.Size(90, 22);
            this.dtparrtime.TabIndex = 32;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(8, 50);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(80, 18);
            this.label19.Text = "Departure";
            // 
            // dtpdepdate
            // 
            this.dtpdepdate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpdepdate.CustomFormat = "dd/MM/yyyy";
            this.dtpdepdate.Location = new System.Drawing.Point(90, 47);
            this.dtpdepdate.Name = "dtpdepdate";
            this.dtpdepdate.Size = new System.Drawing.Size(110, 22);
            this.dtpdepdate.TabIndex = 33;
            this.dtpdepdate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpdepdate_KeyDown);
            // 
            // dtpdeptime
            // 
            this.dtpdeptime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpdeptime.ShowUpDown = true;
            this.dtpdeptime.Location = new System.Drawing.Point(204, 47);
            this.dtpdeptime.Name = "dtpdeptime";
            this.dtpdeptime.Size = new System.Drawing.Size(90, 22);
            this.dtpdeptime.TabIndex = 34;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(298, 50);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(40, 18);
            this.label21.Text = "Time";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(8, 77);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(80, 18);
            this.label32.Text = "Disc. Amt";
            // 
            // txtDiscAmt
            // 
            this.txtDiscAmt.Location = new System.Drawing.Point(90, 74);
            this.txtDiscAmt.Name = "txtDiscAmt";
            this.txtDiscAmt.Size = new System.Drawing.Size(80, 22);
            this.txtDiscAmt.TabIndex = 35;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(176, 77);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(50, 18);
            this.label33.Text = "Disc. %";
            // 
            // txtDiscper
            // 
            this.txtDiscper.Location = new System.Drawing.Point(230, 74);
            this.txtDiscper.Name = "txtDiscper";
            this.txtDiscper.Size = new System.Drawing.Size(64, 22);
            this.txtDiscper.TabIndex = 36;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(8, 104);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(80, 18);
            this.label35.Text = "Advance";
            // 
            // txtAdvance
            // 
            this.txtAdvance.Location = new System.Drawing.Point(90, 101);
            this.txtAdvance.Name = "txtAdvance";
            this.txtAdvance.Size = new System.Drawing.Size(80, 22);
            this.txtAdvance.TabIndex = 37;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(176, 104);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(70, 18);
            this.label36.Text = "Settlement";
            // 
            // cboSettlement
            // 
            this.cboSettlement.Location = new System.Drawing.Point(250, 101);
            this.cboSettlement.Name = "cboSettlement";
            this.cboSettlement.Size = new System.Drawing.Size(120, 22);
            this.cboSettlement.TabIndex = 38;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(8, 131);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(80, 18);
            this.label37.Text = "Visit Purpose";
            // 
            // cboVisitPurpose
            // 
            this.cboVisitPurpose.Location = new System.Drawing.Point(90, 128);
            this.cboVisitPurpose.Name = "cboVisitPurpose";
            this.cboVisitPurpose.Size = new System.Drawing.Size(160, 22);
            this.cboVisitPurpose.TabIndex = 39;
            // 
            // btnVisitHelp
            // 
            this.btnVisitHelp.Location = new System.Drawing.Point(254, 128);
            this.btnVisitHelp.Name = "btnVisitHelp";
            this.btnVisitHelp.Size = new System.Drawing.Size(28, 22);
            this.btnVisitHelp.TabIndex = 40;
            this.btnVisitHelp.Text = "...";
            this.btnVisitHelp.Click += new System.EventHandler(this.btnVisitHelp_Click);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(8, 158);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(80, 18);
            this.label28.Text = "Folio";
            // 
            // cboFolio
            // 
            this.cboFolio.Location = new System.Drawing.Point(90, 155);
            this.cboFolio.Name = "cboFolio";
            this.cboFolio.Size = new System.Drawing.Size(160, 22);
            this.cboFolio.TabIndex = 41;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(8, 185);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(80, 18);
            this.label38.Text = "Remark";
            // 
            // txtAboutCheckin
            // 
            this.txtAboutCheckin.Location = new System.Drawing.Point(90, 182);
            this.txtAboutCheckin.Name = "txtAboutCheckin";
            this.txtAboutCheckin.Size = new System.Drawing.Size(280, 22);
            this.txtAboutCheckin.TabIndex = 42;
            this.txtAboutCheckin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAboutCheckin_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 16);
            this.label3.Text = "Room No";
            // 
            // cboroomNo
            // 
            this.cboroomNo.Location = new System.Drawing.Point(8, 36);
            this.cboroomNo.Name = "cboroomNo";
            this.cboroomNo.Size = new System.Drawing.Size(80, 22);
            this.cboroomNo.TabIndex = 43;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(92, 18);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(70, 16);
            this.label6.Text = "Meal Plan";
            // 
            // cbomealplan
            // 
            this.cbomealplan.Location = new System.Drawing.Point(92, 36);
            this.cbomealplan.Name = "cbomealplan";
            this.cbomealplan.Size = new System.Drawing.Size(70, 22);
            this.cbomealplan.TabIndex = 44;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(166, 18);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(45, 16);
            this.label23.Text = "Adult";
            // 
            // txtadult
            // 
            this.txtadult.Location = new System.Drawing.Point(166, 36);
            this.txtadult.Name = "txtadult";
            this.txtadult.Size = new System.Drawing.Size(45, 22);
            this.txtadult.TabIndex = 45;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(215, 18);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(45, 16);
            this.label25.Text = "Child";
            // 
            // txtchild
            // 
            this.txtchild.Location = new System.Drawing.Point(215, 36);
            this.txtchild.Name = "txtchild";
            this.txtchild.Size = new System.Drawing.Size(45, 22);
            this.txtchild.TabIndex = 46;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(264, 18);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(80, 16);
            this.label26.Text = "Rate";
            // 
            // txtrate
            // 
            this.txtrate.Location = new System.Drawing.Point(264, 36);
            this.txtrate.Name = "txtrate";
            this.txtrate.Size = new System.Drawing.Size(80, 22);
            this.txtrate.TabIndex = 47;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(348, 18);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(140, 16);
            this.label27.Text = "Tax Template";
            // 
            // cbotaxtemplate
            // 
            this.cbotaxtemplate.Location = new System.Drawing.Point(348, 36);
            this.cbotaxtemplate.Name = "cbotaxtemplate";
            this.cbotaxtemplate.Size = new System.Drawing.Size(140, 22);
            this.cbotaxtemplate.TabIndex = 48;
            // 
            // chkinc
            // 
            this.chkinc.Location = new System.Drawing.Point(492, 36);
            this.chkinc.Name = "chkinc";
            this.chkinc.Size = new System.Drawing.Size(80, 22);
            this.chkinc.TabIndex = 49;
            this.chkinc.Text = "Inclusive";
            // 
            // btnadd
            // 
            this.btnadd.Location = new System.Drawing.Point(576, 34);
            this.btnadd.Name = "btnadd";
            this.btnadd.Size = new System.Drawing.Size(90, 26);
            this.btnadd.TabIndex = 50;
            this.btnadd.Text = "Add Rooms";
            this.btnadd.Click += new System.EventHandler(this.btnAddRooms_Click);
            // 
            // grdrooms
            // 
            this.grdrooms.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.gRoomNo,
            this.MealPlan,
            this.Adult,
            this.Child,
            this.Rate,
            this.TaxTemp,
            this.FixedRate,
            this.DeleteRoom});
            this.grdrooms.Location = new System.Drawing.Point(8, 64);
            this.grdrooms.Name = "grdrooms";
            this.grdrooms.Size = new System.Drawing.Size(600, 128);
            this.grdrooms.TabIndex = 51;
            this.grdrooms.Enter += new System.EventHandler(this.grdrooms_Enter);
            this.grdrooms.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdrooms_CellEnter);
            this.grdrooms.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdrooms_CellValueChanged);
            this.grdrooms.Leave += new System.EventHandler(this.grdrooms_Leave);
            // 
            // btnextrapaxinfo
            // 
            this.btnextrapaxinfo.Location = new System.Drawing.Point(616, 64);
            this.btnextrapaxinfo.Name = "btnextrapaxinfo";
            this.btnextrapaxinfo.Size = new System.Drawing.Size(110, 30);
            this.btnextrapaxinfo.TabIndex = 52;
            this.btnextrapaxinfo.Text = "Extra Pax Info";
            this.btnextrapaxinfo.Click += new System.EventHandler(this.btnExtraPaxInfo_Click);
            // 
            // btnguesthistory
            // 
            this.btnguesthistory.Location = new System.Drawing.Point(616, 100);
            this.btnguesthistory.Name = "btnguesthistory";
            this.btnguesthistory.Size = new System.Drawing.Size(110, 30);
            this.btnguesthistory.TabIndex = 53;
            this.btnguesthistory.Text = "Guest History";
            // 
            // btnok
            // 
            this.btnok.Location = new System.Drawing.Point(8, 6);
            this.btnok.Name = "btnok";
            this.btnok.Size = new System.Drawing.Size(95, 36);
            this.btnok.TabIndex = 54;
            this.btnok.Text = "Save";
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(108, 6);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(95, 36);
            this.btnClear.TabIndex = 55;
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(208, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(95, 36);
            this.btnClose.TabIndex = 56;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // optname
            // 
            this.optname.Checked = true;
            this.optname.Location = new System.Drawing.Point(8, 8);
            this.optname.Name = "optname";
            this.optname.Size = new System.Drawing.Size(70, 20);
            this.optname.TabIndex = 57;
            this.optname.Text = "Name";
            this.optname.CheckedChanged += new System.EventHandler(this.optname_CheckedChanged);
            // 
            // optphone
            // 
            this.optphone.Location = new System.Drawing.Point(80, 8);
            this.optphone.Name = "optphone";
            this.optphone.Size = new System.Drawing.Size(70, 20);
            this.optphone.TabIndex = 58;
            this.optphone.Text = "Phone";
            this.optphone.CheckedChanged += new System.EventHandler(this.optphone_CheckedChanged);
            // 
            // optcompany
            // 
            this.optcompany.Location = new System.Drawing.Point(152, 8);
            this.optcompany.Name = "optcompany";
            this.optcompany.Size = new System.Drawing.Size(90, 20);
            this.optcompany.TabIndex = 59;
            this.optcompany.Text = "Company";
            this.optcompany.CheckedChanged += new System.EventHandler(this.optcompany_CheckedChanged);
            // 
            // lblcap
            // 
            this.lblcap.AutoSize = true;
            this.lblcap.Location = new System.Drawing.Point(8, 36);
            this.lblcap.Name = "lblcap";
            this.lblcap.Size = new System.Drawing.Size(70, 18);
            this.lblcap.Text = "Name";
            // 
            // txtsearch
            // 
            this.txtsearch.Location = new System.Drawing.Point(80, 33);
            this.txtsearch.Name = "txtsearch";
            this.txtsearch.Size = new System.Drawing.Size(260, 22);
            this.txtsearch.TabIndex = 60;
            this.txtsearch.TextChanged += new System.EventHandler(this.txtsearch_TextChanged);
            // 
            // commands
            // 
            this.commands.Location = new System.Drawing.Point(346, 31);
            this.commands.Name = "commands";
            this.commands.Size = new System.Drawing.Size(80, 26);
            this.commands.TabIndex = 61;
            this.commands.Text = "Search";
            this.commands.Click += new System.EventHandler(this.commands_Click);
            // 
            // commandclose
            // 
            this.commandclose.Location = new System.Drawing.Point(432, 31);
            this.commandclose.Name = "commandclose";
            this.commandclose.Size = new System.Drawing.Size(80, 26);
            this.commandclose.TabIndex = 62;
            this.commandclose.Text = "Close";
            this.commandclose.Click += new System.EventHandler(this.commandclose_Click);
            // 
            // grdguest
            // 
            this.grdguest.AllowUserToAddRows = false;
            this.grdguest.ReadOnly = true;
            this.grdguest.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdguest.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GuestID,
            this.GuestName,
            this.Phone,
            this.Company,
            this.LastVisit,
            this.Tariff,
            this.GMealPlan});
            this.grdguest.Location = new System.Drawing.Point(8, 62);
            this.grdguest.Name = "grdguest";
            this.grdguest.Size = new System.Drawing.Size(700, 200);
            this.grdguest.TabIndex = 63;
            this.grdguest.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdguest_RowHeaderMouseClick);
            this.grdguest.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdguest_KeyDown);
            this.grdguest.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdguest_CellContentClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtRegNo);
            this.groupBox1.Controls.Add(this.btnreghelp);
            this.groupBox1.Controls.Add(this.label43);
            this.groupBox1.Controls.Add(this.txtReservationNo);
            this.groupBox1.Controls.Add(this.btnreshelp);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.cborefby);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cborefname);
            this.groupBox1.Controls.Add(this.btnrefhelp);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cboTitle);
            this.groupBox1.Controls.Add(this.btntitle);
            this.groupBox1.Controls.Add(this.txtguestname);
            this.groupBox1.Controls.Add(this.btnguesthelp);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cbocompanyName);
            this.groupBox1.Controls.Add(this.btncomph);
            this.groupBox1.Controls.Add(this.btncompnew);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txtAddressLine1);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.txtAddressLine2);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.cbocity);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.cboState);
            this.groupBox1.Controls.Add(this.label42);
            this.groupBox1.Controls.Add(this.txtgstno);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.txtRefNo);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.cbocountry);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.cboNationality);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.txtPhone);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.txtEmail);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.mskdob);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.mskdom);
            this.groupBox1.Controls.Add(this.label41);
            this.groupBox1.Controls.Add(this.cbosex);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.txtage);
            this.groupBox1.Controls.Add(this.label39);
            this.groupBox1.Controls.Add(this.cboIdtype);
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.Controls.Add(this.txtIDNo);
            this.groupBox1.Controls.Add(this.txtGuestID);
            this.groupBox1.Location = new System.Drawing.Point(8, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(740, 318);
            this.groupBox1.Text = "Guest Details";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Controls.Add(this.dtparrdate);
            this.groupBox2.Controls.Add(this.dtparrtime);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.dtpdepdate);
            this.groupBox2.Controls.Add(this.dtpdeptime);
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.label32);
            this.groupBox2.Controls.Add(this.txtDiscAmt);
            this.groupBox2.Controls.Add(this.label33);
            this.groupBox2.Controls.Add(this.txtDiscper);
            this.groupBox2.Controls.Add(this.label35);
            this.groupBox2.Controls.Add(this.txtAdvance);
            this.groupBox2.Controls.Add(this.label36);
            this.groupBox2.Controls.Add(this.cboSettlement);
            this.groupBox2.Controls.Add(this.label37);
            this.groupBox2.Controls.Add(this.cboVisitPurpose);
            this.groupBox2.Controls.Add(this.btnVisitHelp);
            this.groupBox2.Controls.Add(this.label28);
            this.groupBox2.Controls.Add(this.cboFolio);
            this.groupBox2.Controls.Add(this.label38);
            this.groupBox2.Controls.Add(this.txtAboutCheckin);
            this.groupBox2.Location = new System.Drawing.Point(756, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(390, 220);
            this.groupBox2.Text = "Stay Details";
            this.groupBox2.Enter += new System.EventHandler(this.groupBox2_Enter);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.cboroomNo);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.cbomealplan);
            this.groupBox3.Controls.Add(this.label23);
            this.groupBox3.Controls.Add(this.txtadult);
            this.groupBox3.Controls.Add(this.label25);
            this.groupBox3.Controls.Add(this.txtchild);
            this.groupBox3.Controls.Add(this.label26);
            this.groupBox3.Controls.Add(this.txtrate);
            this.groupBox3.Controls.Add(this.label27);
            this.groupBox3.Controls.Add(this.cbotaxtemplate);
            this.groupBox3.Controls.Add(this.chkinc);
            this.groupBox3.Controls.Add(this.btnadd);
            this.groupBox3.Controls.Add(this.grdrooms);
            this.groupBox3.Controls.Add(this.btnextrapaxinfo);
            this.groupBox3.Controls.Add(this.btnguesthistory);
            this.groupBox3.Location = new System.Drawing.Point(8, 326);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(740, 200);
            this.groupBox3.Text = "Rooms";
            this.groupBox3.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox3_Paint);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnok);
            this.panel1.Controls.Add(this.btnClear);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Location = new System.Drawing.Point(756, 232);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(320, 48);
            // 
            // pnlguest
            // 
            this.pnlguest.Controls.Add(this.optname);
            this.pnlguest.Controls.Add(this.optphone);
            this.pnlguest.Controls.Add(this.optcompany);
            this.pnlguest.Controls.Add(this.lblcap);
            this.pnlguest.Controls.Add(this.txtsearch);
            this.pnlguest.Controls.Add(this.commands);
            this.pnlguest.Controls.Add(this.commandclose);
            this.pnlguest.Controls.Add(this.grdguest);
            this.pnlguest.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlguest.Visible = false;
            this.pnlguest.Location = new System.Drawing.Point(20, 60);
            this.pnlguest.Name = "pnlguest";
            this.pnlguest.Size = new System.Drawing.Size(716, 270);
            // 
            // gRoomNo
            // 
            this.gRoomNo.CellTemplate = new FrontOffice.GridTextCell();
            this.gRoomNo.HeaderText = "Room No";
            this.gRoomNo.Name = "gRoomNo";
            this.gRoomNo.Width = 70;
            // 
            // MealPlan
            // 
            this.MealPlan.CellTemplate = new FrontOffice.GridTextCell();
            this.MealPlan.HeaderText = "Meal Plan";
            this.MealPlan.Name = "MealPlan";
            this.MealPlan.Width = 70;
            // 
            // Adult
            // 
            this.Adult.CellTemplate = new FrontOffice.GridTextCell();
            this.Adult.HeaderText = "Adult";
            this.Adult.Name = "Adult";
            this.Adult.Width = 50;
            // 
            // Child
            // 
            this.Child.CellTemplate = new FrontOffice.GridTextCell();
            this.Child.HeaderText = "Child";
            this.Child.Name = "Child";
            this.Child.Width = 50;
            // 
            // Rate
            // 
            this.Rate.CellTemplate = new FrontOffice.GridTextCell();
            this.Rate.HeaderText = "Rate";
            this.Rate.Name = "Rate";
            this.Rate.Width = 80;
            // 
            // TaxTemp
            // 
            this.TaxTemp.CellTemplate = new FrontOffice.GridTextCell();
            this.TaxTemp.HeaderText = "Tax Template";
            this.TaxTemp.Name = "TaxTemp";
            this.TaxTemp.Width = 150;
            // 
            // FixedRate
            // 
            this.FixedRate.HeaderText = "Fixed Rate";
            this.FixedRate.Name = "FixedRate";
            this.FixedRate.Width = 70;
            // 
            // DeleteRoom
            // 
            this.DeleteRoom.HeaderText = "Delete";
            this.DeleteRoom.Name = "DeleteRoom";
            this.DeleteRoom.Text = "X";
            this.DeleteRoom.UseColumnTextForButtonValue = true;
            this.DeleteRoom.Width = 60;
            // 
            // GuestID
            // 
            this.GuestID.HeaderText = "Guest ID";
            this.GuestID.Name = "GuestID";
            this.GuestID.Width = 60;
            // 
            // GuestName
            // 
            this.GuestName.HeaderText = "Guest Name";
            this.GuestName.Name = "GuestName";
            this.GuestName.Width = 160;
            // 
            // Phone
            // 
            this.Phone.HeaderText = "Phone";
            this.Phone.Name = "Phone";
            this.Phone.Width = 100;
            // 
            // Company
            // 
            this.Company.HeaderText = "Company";
            this.Company.Name = "Company";
            this.Company.Width = 140;
            // 
            // LastVisit
            // 
            this.LastVisit.HeaderText = "Last Visit";
            this.LastVisit.Name = "LastVisit";
            this.LastVisit.Width = 80;
            // 
            // Tariff
            // 
            this.Tariff.HeaderText = "Tariff";
            this.Tariff.Name = "Tariff";
            this.Tariff.Width = 70;
            // 
            // GMealPlan
            // 
            this.GMealPlan.HeaderText = "Meal Plan";
            this.GMealPlan.Name = "GMealPlan";
            this.GMealPlan.Width = 60;
            // 
            // frmcheckin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1154, 532);
            this.Controls.Add(this.pnlguest);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.panel1);
            this.KeyPreview = true;
            this.Name = "frmcheckin";
            this.Text = "Check In";
            this.Load += new System.EventHandler(this.frmcheckin_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmcheckin_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmcheckin_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.picPhoto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdrooms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdguest)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.pnlguest.ResumeLayout(false);
            this.pnlguest.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridViewCheckBoxColumn FixedRate;
    }
}

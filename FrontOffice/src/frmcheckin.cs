/*
 * Runs the guest check-in form. On load it fills each lookup combo from a database query through
 * global.GetDataset, reads every FO_Config row into default values and per-field mandatory flags,
 * then applies those defaults to the empty form. The Clear button resets the same fields and
 * shared state, including global.CFORM, global.dtaddrooms and global.dtadpaxes, and then applies
 * the defaults again. Defaults are chosen by SelectedValue, so each combo must be bound before its
 * default is set. Small lookup helpers turn stored IDs back into names with quoted SQL.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


using System.Drawing.Drawing2D;



using FrontOffice;




namespace FrontOffice
{
    public partial class frmcheckin : Form
    {
        /// <summary>
        /// Designer-created controls; InitializeComponent builds and lays them out, and the methods
        /// below only fill and read them.
        /// </summary>
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cboNationality;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtRefNo;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txtIDNo;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.MaskedTextBox mskdom;
        private System.Windows.Forms.MaskedTextBox mskdob;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cbocountry;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cboState;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cbocity;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtAddressLine1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cbocompanyName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtguestname;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cboTitle;
        private System.Windows.Forms.TextBox txtRegNo;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtAboutCheckin;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.ComboBox cboVisitPurpose;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.ComboBox cboSettlement;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox txtAdvance;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox txtDiscper;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox txtDiscAmt;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.DateTimePicker dtpdeptime;
        private System.Windows.Forms.DateTimePicker dtparrtime;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.DateTimePicker dtpdepdate;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.DateTimePicker dtparrdate;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox cboIdtype;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Button btnVisitHelp;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnok;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnreghelp;
        private System.Windows.Forms.ComboBox cbosex;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Button btnguesthelp;
        private System.Windows.Forms.Button btnreshelp;
        private System.Windows.Forms.TextBox txtReservationNo;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtAddressLine2;
        private System.Windows.Forms.TextBox txtgstno;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TextBox txtage;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.PictureBox picid;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.PictureBox picPhoto;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnguesthistory;
        private System.Windows.Forms.Button btnextrapaxinfo;
        private System.Windows.Forms.ComboBox cborefby;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox cborefname;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btntitle;
        private System.Windows.Forms.Button btncomph;
        private System.Windows.Forms.Button btnrefhelp;
        private System.Windows.Forms.TextBox txtGuestID;
        private System.Windows.Forms.TextBox txtchild;
        private System.Windows.Forms.TextBox txtadult;
        private System.Windows.Forms.ComboBox cbomealplan;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnadd;
        private System.Windows.Forms.ComboBox cbotaxtemplate;
        private System.Windows.Forms.TextBox txtrate;
        private System.Windows.Forms.DataGridView grdrooms;
        private System.Windows.Forms.CheckBox chkinc;
        private System.Windows.Forms.DataGridViewTextBoxColumn gRoomNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn MealPlan;
        private System.Windows.Forms.DataGridViewTextBoxColumn Adult;
        private System.Windows.Forms.DataGridViewTextBoxColumn Child;
        private System.Windows.Forms.DataGridViewTextBoxColumn Rate;
        private System.Windows.Forms.DataGridViewTextBoxColumn TaxTemp;
        private System.Windows.Forms.DataGridViewButtonColumn DeleteRoom;
        private System.Windows.Forms.Panel pnlguest;
        private System.Windows.Forms.Button commands;
        private System.Windows.Forms.TextBox txtsearch;
        private System.Windows.Forms.Label lblcap;
        private System.Windows.Forms.RadioButton optcompany;
        private System.Windows.Forms.RadioButton optphone;
        private System.Windows.Forms.RadioButton optname;
        private System.Windows.Forms.Button commandclose;
        private System.Windows.Forms.DataGridView grdguest;
        /// <summary>
        /// Public, unlike the other controls, so code outside the form can reach the room combo
        /// directly.
        /// </summary>
        public System.Windows.Forms.ComboBox cboroomNo;
        private System.Windows.Forms.Button btncompnew;
        private System.Windows.Forms.DataGridViewTextBoxColumn GuestID;
        private System.Windows.Forms.DataGridViewTextBoxColumn GuestName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Phone;
        private System.Windows.Forms.DataGridViewTextBoxColumn Company;
        private System.Windows.Forms.DataGridViewTextBoxColumn LastVisit;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tariff;
        private System.Windows.Forms.DataGridViewTextBoxColumn GMealPlan;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.ComboBox cboFolio;
        private System.Windows.Forms.ToolTip toolTip1;

        /// <summary>
        /// Each mandatory flag starts false and changes only in frmcheckin_Load when the matching
        /// FO_Config column is non-blank.
        /// </summary>
        bool autoGuestCode = false;
        bool addressmandatory = false; 
        bool citymandatory = false;
        bool statemandatory = false;
        bool countrymandatory = false;
        bool nationalitymandatory = false;
        bool sexmandatory = false;
        bool phonemandatory = false;
        bool emailmandatory = false;
        bool visitpurposemandatory = false;
        bool idmandatory = false;
        bool dobmandatory =false;
        bool dommandatory = false;
        /// <summary>
        /// Public so other code can read or set the room number; btnClear_Click resets it to an
        /// empty string.
        /// </summary>
        public String roomNo = "";
        /// <summary>
        /// Default IDs and text read from FO_Config in frmcheckin_Load and applied again on every
        /// clear; an empty string means no default is applied.
        /// </summary>
        string defaultnationality = "";
        string defaultcountry = "";
        string defaultstate = "";
        string defaultcheckintype = "";
        string defaulttitle = "";
        string defaultmealplan = "";
        string defaulttaxtemplate = "";
        string deptime = "";
        string defaultratetype = "";
        /// <summary>
        /// Per-form room and extra-pax tables built by global helpers when the form is constructed;
        /// btnClear_Click empties their rows along with the global copies.
        /// </summary>
        public System.Data.DataTable dtadroom = global.dtadroom();
        public System.Data.DataTable dtadpax = global.dtadpax();
        /// <summary>
        /// Both flags use "n" as the reset value, which btnClear_Click restores.
        /// </summary>
        public string existing = "n";
        string editmode = "n";
        private System.ComponentModel.IContainer components = null;
        

       

        /// <summary>
        /// Only builds the controls; all database loading waits for frmcheckin_Load.
        /// </summary>
        public frmcheckin()
        {
            InitializeComponent();
        }
        private void bindRoomCombo()
        {

        }

        /// <summary>
        /// Returns "" for null and doubles each single quote so the value stays inside a quoted SQL
        /// literal, e.g. O'Neil becomes O''Neil.
        /// </summary>
        private static string sqltext(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        private void bindCityCombo()
        {

            // Reads the state combo's ID (SelectedValue), not its display text, to filter cities;
            // with no state text it loads every city row (Flag 'T').
            DataSet ds;
                
                    // In frmcheckin_Load this runs before bindStateCombo, so the state filter
                    // applies only if cboState already shows text at that point.
                    if(cboState.Text!="")
                        ds = global.GetDataset("select ID,City from POS_GEOGRAPHY where Flag='T' and State='" + sqltext(cboState.SelectedValue.ToString()) + "' order by city", "Tbl");
                    else
                        ds = global.GetDataset("select ID,City from POS_GEOGRAPHY where Flag='T' order by city", "Tbl");

                    this.cbocity.DataSource = ds.Tables[0];
                    this.cbocity.DisplayMember = "City";
                    this.cbocity.ValueMember = "ID";
                    // Setting the index to -1 after binding leaves no city chosen, so the first
                    // row is not picked by default.
                    this.cbocity.SelectedIndex = -1;
              
        }
        private void bindStateCombo()
        {

            // State, country and nationality share POS_GEOGRAPHY and are told apart by Flag: 'S'
            // for states, 'C' for countries, 'N' for nationalities and 'T' for cities.
            DataSet ds = global.GetDataset("select ID,State from POS_GEOGRAPHY where Flag='S' order by state", "Tbl");

            this.cboState.DataSource = ds.Tables[0];
            this.cboState.DisplayMember = "State";
            this.cboState.ValueMember = "ID";
            this.cboState.SelectedIndex = -1;

        }
        private void bindCountryCombo()
        {

            DataSet ds = global.GetDataset("select ID,Country from POS_GEOGRAPHY where Flag='C' order by Country", "Tbl");

            this.cbocountry.DataSource = ds.Tables[0];
            this.cbocountry.DisplayMember = "Country";
            this.cbocountry.ValueMember = "ID";
            this.cbocountry.SelectedIndex = -1;

        }
        private void bindNationalityCombo()
        {

            DataSet ds = global.GetDataset("select ID,Nationality from POS_GEOGRAPHY where Flag='N' order by Nationality", "Tbl");

            this.cboNationality.DataSource = ds.Tables[0];
            this.cboNationality.DisplayMember = "Nationality";
            this.cboNationality.ValueMember = "ID";
            this.cboNationality.SelectedIndex = -1;

        }
        private void bindSettlementCombo()
        {

            // Only active settlement types are listed, and any type coded 'S' is left out.
            DataSet ds = global.GetDataset("select ID,SETT_DESC from POS_SETTLEMENT_MST where Status='A'  and Sett_Typ<>'S' order by SETT_DESC", "Tbl");

            this.cboSettlement.DataSource = ds.Tables[0];
            this.cboSettlement.DisplayMember = "SETT_DESC";
            this.cboSettlement.ValueMember = "ID";

            // Blanks the displayed text instead of resetting the index; clearfield later also sets
            // SelectedIndex to -1.
            cboSettlement.Text = "";

        }

        /// <summary>
        /// Paints gradient images for the buttons; both bitmaps are sized to btnClose, so buttons
        /// of other sizes get that same image.
        /// </summary>
        private void ColorButton()
        {
            // A single bitmap is built once and assigned to every panel1 button and to the two
            // side buttons, so they all share the same image object.
            Bitmap btnImage1 = new Bitmap(btnClose.Width, btnClose.Height);
            using (Graphics g = Graphics.FromImage(btnImage1))
            {
                Rectangle ButtonImageRectangle = new Rectangle(0, 0, btnImage1.Width, btnImage1.Height);
                using (LinearGradientBrush linearGradientBrush1 = new LinearGradientBrush(ButtonImageRectangle, global.objmain.Get_btnbackcolor1(), global.objmain.Get_btnbackcolor2(), LinearGradientMode.Vertical))
                    g.FillRectangle(linearGradientBrush1, ButtonImageRectangle);
            }
            foreach (Button b in panel1.Controls.OfType<Button>())
            {
                b.BackgroundImage = btnImage1;
                b.ForeColor = global.objmain.Get_btnForecolor();
            }


            btnguesthistory.BackgroundImage = btnImage1;
            btnguesthistory.ForeColor = global.objmain.Get_btnForecolor();

            btnextrapaxinfo.BackgroundImage = btnImage1;
            btnextrapaxinfo.ForeColor = global.objmain.Get_btnForecolor();

            // btnClose gets its own red image last, so if it is among panel1's buttons this image
            // replaces the shared one.
            Bitmap btnImage = new Bitmap(btnClose.Width, btnClose.Height);
            using (Graphics g = Graphics.FromImage(btnImage))
            {
                Rectangle ButtonImageRectangle = new Rectangle(0, 0, btnImage.Width, btnImage.Height);
                using (LinearGradientBrush linearGradientBrush = new LinearGradientBrush(ButtonImageRectangle, Color.Red, Color.DarkRed, LinearGradientMode.Vertical))
                    g.FillRectangle(linearGradientBrush, ButtonImageRectangle);
            }
            btnClose.BackgroundImage = btnImage;
            btnClose.ForeColor = System.Drawing.Color.White; 
        }
        private void fillRegNo()
        {
            // Shows the registration number from FO_Config as the scalar query returns it; called
            // on load and again on each clear.
            txtRegNo.Text = global.ExecuteScalar("Select Reg_No from FO_Config");
        }
        private void bindcompanymaster()
        {
            DataSet ds = global.GetDataset("Select ID,Name from FO_Company_Master where  Status='A' order by Name", "Tbl");
            // Display and value members are set before DataSource here, so the list shows names
            // from the moment it is bound.
            cbocompanyName.DisplayMember = "Name";
            cbocompanyName.ValueMember = "ID";
            cbocompanyName.DataSource = ds.Tables[0];
            this.cbocompanyName.SelectedIndex = -1;
            this.cbocompanyName.Text = "";
            // Reloading the company list also blanks both address lines.
            txtAddressLine1.Text = "";
            txtAddressLine2.Text = "";
        }

        private void bindagentcombo()
        {
            // The agent list uses the Code column, not an ID, as its value.
            DataSet ds = global.GetDataset("Select Code,Name from FO_Agent_MST where  Status='A'", "Tbl");
            cborefname.DisplayMember = "Name";
            cborefname.ValueMember = "Code";
            cborefname.DataSource = ds.Tables[0];
            this.cborefname.SelectedIndex = -1;

        }
        
        
        private void bindtaxstructurecombo()
        {
            // Lists only active tax structures for module 'F'; the default template from FO_Config
            // is later chosen from these rows by ID.
            DataSet ds = global.GetDataset("Select ID,TaxStruName from POS_TAXSTRU where Modules='F' and Status='A' ", "Tbl");
            cbotaxtemplate.DataSource = ds.Tables[0];
            cbotaxtemplate.DisplayMember = "TaxStruName";
            cbotaxtemplate.ValueMember = "ID";
            cbotaxtemplate.SelectedIndex = -1;

        }
        
        private void bindmealplan()
        {
            // Items are appended rather than replaced, so each call adds another set of the four
            // plans.
            this.cbomealplan.Items.Add("EP");
            this.cbomealplan.Items.Add("CP");
            this.cbomealplan.Items.Add("MAP");
            this.cbomealplan.Items.Add("AP");
         }
        
        private void fillgridroom()
        {
           
        }
        
        private void bindfolio()
        {
            // The folio list has no status filter, so every folio row is offered; the Def_Folio
            // default is chosen from it by ID.
            DataSet ds = global.GetDataset("Select ID,Name from FO_Folio_Master", "tbl");

            this.cboFolio.DisplayMember = "Name";
            this.cboFolio.ValueMember = "ID";
            this.cboFolio.DataSource = ds.Tables[0];
            this.cboFolio.SelectedIndex = -1;
        }
        bool reserved = false;
        private void frmcheckin_Load(object sender, EventArgs e)
        {
            // Any exception stops the rest of loading and only shows its message, so later steps
            // such as the defaults are skipped.
            try
            {
                global.setFormLabel(this);
                
                // A new check-in detail object replaces any held in global.CFORM before initcform
                // blanks its fields.
                global.CFORM = new global.cformclass();
                             
                // Every combo is bound before FO_Config is read, because the defaults are applied
                // by SelectedValue and need the bound rows.
                bindtitle();
                bindCityCombo();
                bindStateCombo();
                bindCountryCombo();
                bindSettlementCombo();
                bindcompanymaster();
                bindNationalityCombo();
                bindroomno();
                fillRegNo();
                ColorButton();

                bindtaxstructurecombo();
                bindfolio();
                
                // Fresh global room and pax tables are built for this check-in, separate from the
                // form's own dtadroom and dtadpax fields.
                global.dtaddrooms = global.dtadroom();
                global.dtadpaxes = global.dtadpax();

                DataSet ds1 = global.GetDataset("select * from FO_Config", "conf");
                // Each row overwrites the same fields, so if FO_Config has more than one row the
                // last one wins; with no rows all defaults stay empty and every flag stays false.
                foreach (DataRow dr1 in ds1.Tables[0].Rows)
                {
                    defaultnationality = dr1["Nationality"].ToString();
                    defaultcountry = dr1["Country"].ToString();
                    defaultstate = dr1["State"].ToString();
                    defaultcheckintype = dr1["checkin_Type"].ToString();
                    defaulttitle = dr1["Default_Title"].ToString();
                    defaultmealplan = dr1["Default_MealPlan"].ToString();
                    defaulttaxtemplate = dr1["Tax_Template"].ToString();
                    deptime = dr1["Dep_Time"].ToString();

                    // A non-blank Lock_ArrDep that converts to true disables the arrival date and
                    // time pickers, fixing arrival at the application date set below.
                    if (dr1["Lock_ArrDep"].ToString() != ""){
                        if (Convert.ToBoolean(dr1["Lock_ArrDep"]))
                        {
                            dtparrdate.Enabled = false;
                            dtparrtime.Enabled = false;
                        
                        }
                    }
                     if (dr1["Def_Folio"].ToString() != "")
                    {
                         // Selecting by ID and then copying the item's display text makes the
                         // combo show the folio name rather than its ID.
                         cboFolio.SelectedValue = dr1["Def_Folio"].ToString();
                         cboFolio.Text = cboFolio.GetItemText(cboFolio.SelectedItem);
                    }

                     
                    // A blank column leaves its flag false; a non-blank value goes through
                    // Convert.ToBoolean, so it must be a value that converts to a boolean.
                    if (dr1["Address_Mandatory"].ToString() != "") addressmandatory = Convert.ToBoolean(dr1["Address_Mandatory"]);
                    if (dr1["City_Mandatory"].ToString() != "") citymandatory = Convert.ToBoolean(dr1["City_Mandatory"]);
                    if (dr1["State_Mandatory"].ToString() != "") statemandatory = Convert.ToBoolean(dr1["State_Mandatory"]);
                    if (dr1["Country_Mandatory"].ToString() != "") countrymandatory = Convert.ToBoolean(dr1["Country_Mandatory"]);
                    if (dr1["Nationality_Mandatory"].ToString() != "") nationalitymandatory = Convert.ToBoolean(dr1["Nationality_Mandatory"]);
                    if (dr1["Sex_Mandatory"].ToString() != "") sexmandatory = Convert.ToBoolean(dr1["Sex_Mandatory"]);
                    if (dr1["Phone_Mandatory"].ToString() != "") phonemandatory = Convert.ToBoolean(dr1["Phone_Mandatory"]);
                    if (dr1["Email_Mandatory"].ToString() != "") emailmandatory = Convert.ToBoolean(dr1["Email_Mandatory"]);
                    if (dr1["VisitP_Mandatory"].ToString() != "") visitpurposemandatory = Convert.ToBoolean(dr1["VisitP_Mandatory"]);
                    if (dr1["ID_Mandatory"].ToString() != "") idmandatory = Convert.ToBoolean(dr1["ID_Mandatory"]);
                    if (dr1["DOB_Mandatory"].ToString() != "") dobmandatory = Convert.ToBoolean(dr1["DOB_Mandatory"]);
                    if (dr1["DOM_Mandatory"].ToString() != "") dommandatory = Convert.ToBoolean(dr1["DOM_Mandatory"]);

                    // defaultcheckintype was set from checkin_Type earlier in the loop, and this
                    // line replaces it, so cborefby is filled from Ref_By.
                    defaultcheckintype = dr1["Ref_By"].ToString();
                }

                cborefby.Text = defaultcheckintype;

                bindmealplan();
                bindvisitpurpose();

                // Arrival starts on global.AppDate and departure one day later; if AppDate falls
                // on the last day of a month, departure moves to the first of the next.
                dtparrdate.Value = global.AppDate;
                dtpdepdate.Value = dtparrdate.Value.AddDays(1);
                
                // The configured departure time text is converted and applied only when FO_Config
                // supplies one.
                if (deptime != "") dtpdeptime.Value  = Convert.ToDateTime(deptime); 
                
                  


                // Clears the selection in each bound combo so that only the defaults below end up
                // selected.
                clearfield();
                
                // Title is set by text, while nationality, country and state are set by ID and
                // then shown by name.
                cboTitle.Text = defaulttitle;

                    if (defaultnationality != "")
                    {
                        cboNationality.SelectedValue = defaultnationality;
                        cboNationality.Text = cboNationality.GetItemText(cboNationality.SelectedItem);
                    }
                    if (defaultcountry != "")
                    {
                        cbocountry.SelectedValue = defaultcountry;
                        cbocountry.Text = cbocountry.GetItemText(cbocountry.SelectedItem);
                    }
                    if (defaultstate != "")
                    {
                        cboState.SelectedValue = defaultstate;
                        cboState.Text = cboState.GetItemText(cboState.SelectedItem);
                    }


                    fillgridroom();
                    fetchguestcode();
                    // Blanks every field of the fresh global.CFORM built earlier in this method.
                    initcform();
                    // The tax template default is an ID matched against the rows loaded by
                    // bindtaxstructurecombo.
                    if (defaulttaxtemplate != "")
                    {
                        cbotaxtemplate.SelectedValue = defaulttaxtemplate;
                        cbotaxtemplate.Text = cbotaxtemplate.GetItemText(cbotaxtemplate.SelectedItem);
                    }
                    // The meal plan is set by text, so it takes effect when it matches one of the
                    // four plan items.
                    cbomealplan.Text = defaultmealplan;
                global.ResizeAllMdi(this);
            }
            catch (Exception b)
            {
                MessageBox.Show(b.Message.ToString(), "Error");
            }

        }

        /// <summary>
        /// Only clears the selection in the bound combos; text boxes, grids and shared state are
        /// reset in btnClear_Click.
        /// </summary>
        private void clearfield()
        {

            this.cboTitle.SelectedIndex = -1;
            this.cbocity.SelectedIndex = -1;
            this.cboNationality.SelectedIndex = -1;
            this.cboState.SelectedIndex = -1;
            this.cbocountry.SelectedIndex = -1;
            this.cboSettlement.SelectedIndex = -1;
            this.cbocompanyName.SelectedIndex = -1;
        }

        /// <summary>
        /// Fills the whole client area with a vertical gradient, the 90-degree angle, from the main
        /// form's colours.
        /// </summary>
        private void frmcheckin_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // An empty client rectangle, as when the form is minimized, makes the brush
                // constructor throw; the empty catch then skips painting.
                using (LinearGradientBrush brush = new LinearGradientBrush(this.ClientRectangle,
                        global.objmain.Get_FormBackColor1() , global.objmain.Get_FormBackColor2(), 90.0f))
                {
                    e.Graphics.FillRectangle(brush, this.ClientRectangle);
                }
            }
            catch
            {
            }
        }

        private void bindtitle()
        {
            // Titles are rows of POS_Online_Mst with FLAG 'TL'; btnTitle_Click opens the master
            // for that same flag.
            DataSet ds = global.GetDataset("Select ID,Description from POS_Online_Mst where FLAG='TL'", "Tbl");
            cboTitle.DisplayMember = "Description";
            cboTitle.ValueMember = "ID";
            cboTitle.DataSource = ds.Tables[0];
            // Blanks the shown text after binding; clearfield later sets SelectedIndex to -1.
            cboTitle.Text = "";
        }
        private void btnTitle_Click(object sender, EventArgs e)
        {
            // Opens the title master and rebinds once the call returns, so any new title appears
            // in the list.
            global.objmain.showOnlineMaster("TL");
            bindtitle();
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
           
            Close();
        }

        /// <summary>
        /// Resets the form for a new check-in; the order matters because defaults are applied only
        /// after every field and combo is blanked.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            fillRegNo();
            bindroomno();
            picPhoto.Image = null;
            picid.Image = null;
            txtReservationNo.Text = "";
            txtGuestID.Text = "";
            // A new CFORM object and cleared global tables drop any check-in, room or extra-pax
            // detail entered for the previous guest.
            global.CFORM = new global.cformclass();
                      
            global.dtaddrooms.Rows.Clear();
            global.dtadpaxes.Rows.Clear();

            // Both flags return to "n" so the next save is handled as a new check-in.
            existing = "n";
            editmode = "n";
            cborefby.Text = "";
            cboTitle.Text = "";
            txtguestname.Text = "";
            cbocompanyName.Text = "";
            txtAddressLine1.Text = "";
            txtAddressLine2.Text = "";
            cbocity.Text = "";
            cboState.Text = "";
            cbocountry.Text = "";
            cboNationality.Text = "";
            txtPhone.Text = "";
            txtEmail.Text = "";
            mskdob.Text = "";
            mskdom.Text = "";
            cboIdtype.Text = "";
            txtIDNo.Text = "";
            txtRefNo.Text = "";
            txtDiscAmt.Text = "";
            txtDiscper.Text = "";
            txtAdvance.Text = "";
            cboSettlement.Text = "";
            cboVisitPurpose.Text = "";
            txtAboutCheckin.Text = "";
            roomNo="";

            // Text was blanked above; the index is also set to -1 so no bound row stays selected
            // underneath.
            cboTitle.SelectedIndex = -1;
            cbocity.SelectedIndex = -1;
            cboNationality.SelectedIndex = -1;
            cboState.SelectedIndex = -1;
            cbocountry.SelectedIndex = -1;
            cboSettlement.SelectedIndex = -1;
            cbocompanyName.SelectedIndex = -1;

            // The room grid, the form's own tables and the global tables were all filled
            // separately, so each is cleared on its own.
            grdrooms.Rows.Clear();
            dtadroom.Rows.Clear();
            dtadpax.Rows.Clear();

            // The same defaults as in frmcheckin_Load are applied again, by ID for the geography
            // combos and by text for reference type and title.
            if (defaultnationality != "")
            {
            cboNationality.SelectedValue = defaultnationality;
            cboNationality.Text = cboNationality.GetItemText(cboNationality.SelectedItem);
            }
            if (defaultcountry != "")
            {
            cbocountry.SelectedValue = defaultcountry;
            cbocountry.Text = cbocountry.GetItemText(cbocountry.SelectedItem);
            }
            if (defaultstate != "")
            {
            cboState.SelectedValue = defaultstate;
            cboState.Text = cboState.GetItemText(cboState.SelectedItem);
            }
            cborefby.Text = defaultcheckintype;
            cboTitle.Text = defaulttitle;
            initcform();
            // The departure date is not reset here; only the configured departure time is applied
            // again.
            if (deptime != "") dtpdeptime.Value = Convert.ToDateTime(deptime);
            fetchguestcode();            
            
        }

        private void fetchguestcode()
        {
            if (autoGuestCode)
            {
                
            }
        }

        private void frmcheckin_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the next control in tab order. With no next control,
            // GetNextControl returns null and focus stays where it is.
            if (e.KeyCode == Keys.Return)
            {
                Control c = this.GetNextControl(this.ActiveControl, true);
                if (c != null) c.Focus();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape asks for confirmation and closes only on Yes; No leaves the form open
                // with its data intact.
                DialogResult showMsg;
                showMsg = MessageBox.Show("Sure to Exit", "Exit", MessageBoxButtons.YesNo);
                if (showMsg == DialogResult.Yes)
                    this.Close();
            }
        }

        /// <summary>
        /// Looks up a tax structure ID by its name; with several matches the last row's ID wins,
        /// and with none it returns "".
        /// </summary>
        private string findtaxid(string desc)
        {
            String dbvalue = "";
            DataSet ds = global.GetDataset("select ID from POS_TAXSTRU where TaxStruName='" + sqltext(desc) + "'","tbl");
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                dbvalue = dr["ID"].ToString();
            }

            return dbvalue;               
        }
        /// <summary>
        /// Blanks every string field of the current global.CFORM, so it must run after a new CFORM
        /// has been assigned in load or clear.
        /// </summary>
        private void initcform()
        {
            global.CFORM.nationality = "";
            global.CFORM.arrivedfrom = "";
            global.CFORM.preceedingto = "";
            global.CFORM.passportno = "";
            global.CFORM.stayduration = "";
            global.CFORM.passportno = "";
            global.CFORM.passport_issueplace = "";
            global.CFORM.p_issue_Date = "";
            global.CFORM.p_expiry_Date = "";
            global.CFORM.visa_type = "";
            global.CFORM.visa_reg_no = "";
            global.CFORM.v_issue_place = "";
            global.CFORM.v_issue_Date = "";
            global.CFORM.v_expiry_Date = "";
            
        }

        /// <summary>
        /// Turns a company ID into its name, returning "" when no row matches.
        /// </summary>
        private string findcompname(string compcode)
        {
            String dbvalue = "";
            DataSet ds = global.GetDataset("select Name from FO_Company_Master where ID='"+sqltext(compcode)+"' ", "comp");
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                dbvalue = dr["Name"].ToString();
            }

            return dbvalue;
        }
        private string findcity(string cityid)
        {
            String dbvalue = "";
            // The row is read as "city" while the query selects City; DataRow column lookup is not
            // case-sensitive, so this finds the same column.
            DataSet ds = global.GetDataset("select City from POS_Geography where ID='" + sqltext(cityid) + "' and Flag='T' ", "city");
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                dbvalue = dr["city"].ToString();
            }

            return dbvalue;
        }
        /// <summary>
        /// Turns a nationality ID into its name, limited to Flag 'N' rows so that an ID from
        /// another kind of row does not match; returns "" when none is found.
        /// </summary>
        private string findnationality(string nationalityid)
        {
            String dbvalue = "";
            DataSet ds = global.GetDataset("select Nationality from POS_Geography where ID='" + sqltext(nationalityid) + "' and Flag='N' ", "city");
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                dbvalue = dr["Nationality"].ToString();
            }

            return dbvalue;
        }

        
    }
}

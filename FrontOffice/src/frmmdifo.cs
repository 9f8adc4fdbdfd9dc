/*
 * The main MDI window of the front office module. Its Load handler records the window size and
 * module codes with the shared library object, opens the connection and fills the status labels.
 * It then shows frmStart as a child window and shows the Tally posting item only when FO_Config
 * enables it. Most menu handlers open one form, either as a modal dialog or as an MDI child of
 * this window. Many transaction handlers first check a right through Get_UserRight, and those that
 * change in-house stays reload frmStart's guest list afterwards. The database rebuild runs on a
 * worker thread while the calling thread drives a progress bar until a shared flag turns true.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Security.Cryptography;
using NetErpDll;
using System.Net.Http;
using System.Windows.Forms.VisualStyles;
using System.Net.Http.Headers;

namespace FrontOffice
{
    public partial class frmmdifo : Form
    {
        private int childFormNumber = 0;

        /// <summary>
        /// Shared between updatethread and Progressthread. It is false while a rebuild runs and
        /// true once the worker has finished, which ends the progress loop. It is public, so code
        /// outside this class can also set it.
        /// </summary>
        public bool threadresponse = false;

        /// <summary>
        /// Only builds the designer controls. The connection, status text and start form are set up
        /// later, in the Load handler.
        /// </summary>
        public frmmdifo()
        {
            InitializeComponent();
        }

        private void mnuCompanyMaster_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the company master closes, so no other window here takes
            // input while it is open.
            frmCompanyMaster fb = new frmCompanyMaster();
            fb.ShowDialog();
        }

        private void mnuRoomTypeMaster_Click(object sender, EventArgs e)
        {
            // Opened modally, like the other master forms in this class.
            frmroomtypemaster rm = new frmroomtypemaster();

            rm.ShowDialog();
        }

        private void mnuRoomMaster_Click(object sender, EventArgs e)
        {
            frmRoomMaster rm = new frmRoomMaster();

            rm.ShowDialog();
        }


        private void mnuGuestMaster_Click(object sender, EventArgs e)
        {
            // Opened modally. The guest master is not an MDI child.
            frmGuestMaster grm = new frmGuestMaster();
            grm.ShowDialog();
        }

        private void mnuTransactionHead_Click(object sender, EventArgs e)
        {
            // Opened modally. frmTransactionHeadMaster needs no values from this window before it
            // is shown.
            frmTransactionHeadMaster th = new frmTransactionHeadMaster();
            th.ShowDialog();
        }

        /// <summary>
        /// Closes the shared connection first, then finds this window through Application.OpenForms
        /// by the Name "frmmdifo" that the designer sets, and closes it. The lookup depends on that
        /// Name. Closing raises FormClosed, whose handler calls ConnectionClose a second time.
        /// </summary>
        private void mnuExit_Click(object sender, EventArgs e)
        {
            global.ConnectionClose();
            frmmdifo close = (frmmdifo)Application.OpenForms["frmmdifo"];
            close.Close();
            
        }

        /// <summary>
        /// Runs on the thread that calls it, which is the menu handler's thread. Every 200 ms it
        /// checks threadresponse and advances the progress bar once. When the flag turns true it
        /// cancels the bar. For example, a rebuild that takes two seconds gives about ten
        /// increments.
        /// </summary>
        private void Progressthread()
        {
            while (!threadresponse)
            {
                System.Threading.Thread.Sleep(200);
                global.objmain.incProgressBar();
            }
            global.objmain.CancelProgressBar();
        }

        /// <summary>
        /// Holds any exception raised on the worker thread, so that mnuRebuildDatabase_Click can
        /// rethrow it on its own thread after the progress loop ends. An exception left unhandled
        /// on a plain Thread would end the process instead of reaching the handler's catch.
        /// </summary>
        private Exception rebuilderror = null;

        /// <summary>
        /// The rebuild's worker: creates the common routines through the library, then sets
        /// threadresponse so that Progressthread ends, also when the rebuild fails.
        /// </summary>
        private void updatethread()
        {
            // Cleared at the start, so a failure left from an earlier rebuild is not rethrown
            // after a later rebuild succeeds.
            rebuilderror = null;
            try
            {
                global.objmain.createCommonProcedure();
            }
            catch (Exception ex)
            {
                rebuilderror = ex;
            }
            threadresponse = true;
        }

        /// <summary>
        /// Order matters. The handler shows the bar, resets the flag, starts the worker, waits in
        /// Progressthread, rethrows any worker failure, and only then creates the Pictures folder
        /// and reports success. A failure at any step goes to the catch, which shows its message.
        /// </summary>
        private void mnuRebuildDatabase_Click(object sender, EventArgs e)
        {
            try
            {
                // Lets pending window messages run, such as closing the menu and repainting,
                // before the wait loop below keeps this thread busy.
                Application.DoEvents();
                Application.DoEvents();
                global.objmain.showProgressBar(100);
                // Must be false before the worker starts. If it were still true from an earlier
                // run, Progressthread would return at once, before the rebuild had finished.
                threadresponse = false;
                System.Threading.Thread t =new System.Threading.Thread(new System.Threading.ThreadStart(updatethread));
                // Highest priority lets the worker get CPU time ahead of other threads in the
                // process while this thread sleeps in 200 ms steps.
                t.Priority = System.Threading.ThreadPriority.Highest;
                t.Start();

                // This handler does not return until updatethread has set threadresponse to true.
                Progressthread();
                threadresponse = true;
                // Rethrowing sends the worker's failure to the catch below. The Pictures folder
                // and the completion message are then skipped.
                if (rebuilderror != null)
                    throw rebuilderror;
                Application.DoEvents();

                // The folder path is the server path joined with "/Pictures". It is created only
                // after a rebuild without error, and the existence check leaves an existing folder
                // untouched.
                if (!System.IO.Directory.Exists(global.objmain.Get_ServerPath() + "/Pictures"))
                {
                    System.IO.Directory.CreateDirectory(global.objmain.Get_ServerPath() + "/Pictures");
                }
                MessageBox.Show("Process Completed", "Rebuild Database");
                
                
            }
            catch (Exception mess)
            {
                // Shows only the exception's Message, whether the failure came from the worker or
                // from creating the directory.
                MessageBox.Show(mess.Message.ToString());
            }
        }


        private void mnuconfigsetting_Click(object sender, EventArgs e)
        {
            // The config screen receives the MDI reference that the library object returns, not
            // this instance directly.
            global.objmain.ShowConfig(global.objmain.Get_Mdifo());
        }

        /// <summary>
        /// A failure at any step jumps to the catch, and the steps after it do not run. For
        /// example, if the FO_Config query fails, the Tally Posting item keeps its designer default
        /// and stays visible, and the caption and date label are not filled.
        /// </summary>
        private void frmmdifo_Load(object sender, EventArgs e)
        {
            try
            {
                // Stores this window's current Height and Width with the library object.
                global.objmain.Set_Mdi_Height(this.Height);
                global.objmain.Set_Mdi_width(this.Width);

                // "F" is the same module code that every Get_UserRight call in this class passes
                // as its third argument.
                global.objmain.Set_SubModule("F");

                // Must run before the GetDataset query below, which needs the open connection.
                global.ConnectionOpen();

                toolStripStatusLabel1.Text = "  System Date: " + DateTime.Now.ToString();
                toolStripStatusLabel2.Text = "User ID : " + global.objmain.GetUID();
                Version ver = new Version(Application.ProductVersion);
                toolStripStatusLabel3.Text = "Version : " + ver.Major.ToString() + ":" + ver.Minor.ToString() + ":" + ver.Build.ToString() + ":" + ver.Revision.ToString();

                // frmStart becomes a child of this window. Several handlers below look it up by
                // the name "frmStart" to reload its in-house guest list.
                frmStart lstart = new frmStart();
                lstart.MdiParent = this;
                lstart.Show();


                // Each row with a non-empty Tally_Link overwrites flg, so the last such row
                // decides. With no rows, or only empty values, flg stays false and the Tally
                // Posting item is hidden. A value that Convert.ToBoolean cannot read throws into
                // the catch.
                Boolean flg = false;
                DataSet ds = global.GetDataset("select Tally_Link from FO_Config", "tbl");
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    if (dr["Tally_Link"].ToString() != "")
                        flg = Convert.ToBoolean(dr["Tally_Link"]);
                }
                if (flg == true)
                {
                    tooltallyposting.Visible = true;
                }
                else
                {
                    tooltallyposting.Visible = false;
                }


                global.objmain.Set_OperationType("F");

                // The caption gets the company name and the application date in dd/MMM/yyyy form:
                // a two-digit day, the abbreviated month name in the current culture, and a
                // four-digit year.
                this.Text = this.Text + "(" + global.objmain.getCompName() + ")   Application Date: " + global.AppDate.ToString("dd/MMM/yyyy");

                toolStripStatusLabel5.Text = "Application Running Date : " + global.AppDate.ToString("dd/MMM/yyyy");   
                // Set again here, although the designer already sets Maximized.
                WindowState = FormWindowState.Maximized;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error");
            }
        }

        private void mnudaybookentry_Click(object sender, EventArgs e)
        {
            // Passes this window to the library's daybook screen.
            global.objmain.showDaybook(this);
        }

        private void geographyMasterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The geography, unit and settlement masters are shown by the library object. No form
            // is created in this class for them.
            global.objmain.showGeography();
        }

        private void uOMMasterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            global.objmain.showUnitofMeasurement();
        }

        private void mnuTaxMaster_Click(object sender, EventArgs e)
        {

        }

        private void settlementDaybookMasterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            global.objmain.showSettlementMaster();
        }

    

     

     
        /// <summary>
        /// Users whose GetUserAdmin value matches the fixed admin string skip the check. Everyone
        /// else needs the "CI" right for module "F" and level "AD". Without it, a message appears
        /// and the method returns before any form is created. The check-in form opens as a
        /// non-modal MDI child, so repeated clicks can open several.
        /// </summary>
        private void mnuCheckin_Click(object sender, EventArgs e)
        {
            if (global.objmain.GetUserAdmin() == "ASAPPOS" )
            {
            }
            else
            {
                if (!global.objmain.Get_UserRight(global.objmain.GetUID(), "CI", "F", "AD"))
                {
                    MessageBox.Show("Not Authorized", "Permission");

                    return;

                }
            }

            frmcheckin cin = new frmcheckin();

            cin.MdiParent = this;
            cin.Show();
        }

        /// <summary>
        /// Same pattern as check-in, using right code "CO". The check-out form is also a non-modal
        /// MDI child.
        /// </summary>
        private void mnucheckout_Click(object sender, EventArgs e)
        {
            if (global.objmain.GetUserAdmin() == "ASAPPOS")
            {
            }
            else
            {
                if (!global.objmain.Get_UserRight(global.objmain.GetUID(), "CO", "F", "AD"))
                {
                    MessageBox.Show("Not Authorized", "Permission");

                    return;

                }
            }

            frmcheckout cout = new frmcheckout();

            cout.MdiParent = this;
            cout.Show();
        }

    

     

   

     

      
        private void mnutaxMaster_Click_1(object sender, EventArgs e)
        {
            // The tax code master is shown by the library, with no module argument. The tax
            // template master below passes "F".
            global.objmain.ShowTaxCodeMaster();

        }

        private void mnuBillTypeMaster_Click(object sender, EventArgs e)
        {

        }

     
  
   
          private void mnuagentmaster_Click(object sender, EventArgs e)
        {
            // Opens the OTA/travel agent master modally.
            frmagentmaster rm = new frmagentmaster();

            rm.ShowDialog();
        }

          /// <summary>
          /// Guarded by right "RE". Receipt and paidout entry share frmReceiptPayment and differ
          /// only in which tab is removed.
          /// </summary>
          private void mnuReceiptEntry_Click(object sender, EventArgs e)
          {

              if (global.objmain.GetUserAdmin() == "ASAPPOS")
              {
              }
              else
              {
                  if (!global.objmain.Get_UserRight(global.objmain.GetUID(), "RE", "F", "AD"))
                  {
                      MessageBox.Show("Not Authorized", "Permission");

                      return;

                  }
              }
              
              
              frmReceiptPayment rm = new frmReceiptPayment();
              
              rm.Text = "Receipt Entry";
                // Removing index 1 leaves the first tab. The paidout handler removes index 0 and
                // keeps the second tab. For example, tabs [A, B] become [A] here and [B] there.
                // The form must have at least two tabs, or RemoveAt(1) throws
                // ArgumentOutOfRangeException.
                rm.tabControl1.TabPages.RemoveAt(1);

              rm.ShowDialog();
          }

          private void mnuchangedate_Click(object sender, EventArgs e)
          {
              // Opens the date change screen modally.
              frmchangedate rm = new frmchangedate();

              rm.ShowDialog();
          }

          private void summaryToolStripMenuItem_Click(object sender, EventArgs e)
          {
              // Opens the same posting summary form that mnuTransactionPosting_Click opens.
              frmTransactionPostingSummary rp = new frmTransactionPostingSummary();

              rp.ShowDialog();
          }

          private void mnublockroom_Click(object sender, EventArgs e)
          {
              // Room blocking and cleaning screens both open modally.
              frmRoomBlock rm = new frmRoomBlock();
              rm.ShowDialog();
          }

          private void mnuhousekeepingoperation_Click(object sender, EventArgs e)
          {
              frmHouseKeepingOperation rm = new frmHouseKeepingOperation();
              rm.ShowDialog();
          }

          private void detailToolStripMenuItem_Click(object sender, EventArgs e)
          {
              // Opens the posting detail as a non-modal MDI child. detailToolStripMenuItem_Click_1
              // opens the same form modally.
              frmTransactionPostingDetail rm = new frmTransactionPostingDetail();

              rm.MdiParent = this;

              rm.Show();
          }

          private void mnuReservation_Click(object sender, EventArgs e)
          {
              // Reservation needs no right check here and opens as a non-modal MDI child.
              frmReservation res = new frmReservation();

              res.MdiParent = this;
              res.Show();
          }

          private void toolexit_Click(object sender, EventArgs e)
          {
              this.Close();
          }

          private void toolReservation_Click(object sender, EventArgs e)
          {
              frmReservation res = new frmReservation();

              res.MdiParent = this;
              res.Show();
          }

          private void toolcheckin_Click(object sender, EventArgs e)
          {
              // The same check as mnuCheckin_Click, written as one condition. Short-circuit
              // evaluation means Get_UserRight is not called for the admin user.
              if (global.objmain.GetUserAdmin() != "ASAPPOS" && !global.objmain.Get_UserRight(global.objmain.GetUID(), "CI", "F", "AD"))
              {
                  MessageBox.Show("Not Authorized", "Permission");
                  return;
              }
              frmcheckin cin = new frmcheckin();

              cin.MdiParent = this;
              cin.Show();
          }

          private void toolcheckout_Click(object sender, EventArgs e)
          {
              // The same combined check as above, using right code "CO".
              if (global.objmain.GetUserAdmin() != "ASAPPOS" && !global.objmain.Get_UserRight(global.objmain.GetUID(), "CO", "F", "AD"))
              {
                  MessageBox.Show("Not Authorized", "Permission");
                  return;
              }
              frmcheckout cout = new frmcheckout();

              cout.MdiParent = this;
              cout.Show();
          }


          private void billReprintToolStripMenuItem_Click(object sender, EventArgs e)
          {
              frmbillreprint br = new frmbillreprint();
              br.ShowDialog();
          }

          private void inhouseGuestDetailToolStripMenuItem_Click(object sender, EventArgs e)
          {
              // The room explorer opens as a non-modal MDI child, so it stays open beside other
              // work.
              frmRoomExplorer rm = new frmRoomExplorer();

              rm.MdiParent = this;
              rm.Show();
          }

          private void transferRoomToolStripMenuItem_Click(object sender, EventArgs e)
          {

              // Guarded by right "TR". The guest list reload after the dialog runs only when the
              // check passes, because a refusal returns first.
              if (global.objmain.GetUserAdmin() == "ASAPPOS")
              {
              }
              else
              {
                  if (!global.objmain.Get_UserRight(global.objmain.GetUID(), "TR", "F", "AD"))
                  {
                      MessageBox.Show("Not Authorized", "Permission");

                      return;

                  }
              }
            
            
              frmtransferroom rm = new frmtransferroom();
              rm.ShowDialog();

              // After the modal transfer dialog closes, the in-house guest list on frmStart is
              // reloaded because the transfer can change it. The cast gives null if frmStart has
              // been closed, and then there is no list to reload.
              frmStart st = (frmStart)Application.OpenForms["frmStart"];
              if (st != null) st.fillcheckinguest();
          }

          private void checkinCheckoutChecklistToolStripMenuItem_Click(object sender, EventArgs e)
          {
              // Report forms in this class open modally with no values set beforehand, unless they
              // share frmmiscreport through global.reportflag.
              FrontOffice.Report.frmcheckincheckoutreport rp = new FrontOffice.Report.frmcheckincheckoutreport();
              rp.ShowDialog();
          }

          private void roomSplitToolStripMenuItem_Click(object sender, EventArgs e)
          {

              // Guarded by right "GC". After the modal split dialog closes, frmStart's guest list
              // is reloaded if that form is still open.
              if (global.objmain.GetUserAdmin() == "ASAPPOS")
              {
              }
              else
              {
                  if (!global.objmain.Get_UserRight(global.objmain.GetUID(), "GC", "F", "AD"))
                  {
                      MessageBox.Show("Not Authorized", "Permission");

                      return;

                  }
              }
            
            
              frmRoomSplit rm = new frmRoomSplit();
              rm.ShowDialog();

              frmStart st = (frmStart)Application.OpenForms["frmStart"];
              if (st != null) st.fillcheckinguest();
          }

          private void nightAuditReportToolStripMenuItem_Click(object sender, EventArgs e)
          {
              FrontOffice.Report.frmNightAuditReport rm = new FrontOffice.Report.frmNightAuditReport();
              rm.ShowDialog();
          }

          private void policeRegisterToolStripMenuItem_Click(object sender, EventArgs e)
          {
              FrontOffice.Report.frmPoliceRegister rm = new FrontOffice.Report.frmPoliceRegister();
              rm.ShowDialog();
          }

          private void cancelledReceiptReportToolStripMenuItem_Click(object sender, EventArgs e)
          {
              // frmmiscreport serves several reports, and the code in global.reportflag tells them
              // apart. The flag is set before the form is created. It stays set after the dialog
              // closes until another handler overwrites it. Here "CR" is the cancelled receipt
              // report, and it is unrelated to the "CR" right code used for group room checkout.
              global.reportflag ="CR";
              FrontOffice.Report.frmmiscreport rm = new FrontOffice.Report.frmmiscreport();
              rm.ShowDialog();
          }

          private void cancelledTransactionReportToolStripMenuItem_Click(object sender, EventArgs e)
          {
              // "CT" selects the cancelled transaction report in the shared form.
              global.reportflag = "CT";
              FrontOffice.Report.frmmiscreport rm = new FrontOffice.Report.frmmiscreport();
              rm.ShowDialog();
          }

          private void transactionModificationReportToolStripMenuItem_Click(object sender, EventArgs e)
          {
              // "TM" selects the transaction modification report.
              global.reportflag = "TM";
              FrontOffice.Report.frmmiscreport rm = new FrontOffice.Report.frmmiscreport();
              rm.ShowDialog();
          }

          private void receiptModificationReportToolStripMenuItem_Click(object sender, EventArgs e)
          {
              // "RM" is the same code toolreceiptmodificationreport_Click sets, so both handlers
              // open the same report.
              global.reportflag = "RM";
              FrontOffice.Report.frmmiscreport rm = new FrontOffice.Report.frmmiscreport();
              rm.ShowDialog();
          }

          private void transferredRoomReportToolStripMenuItem_Click(object sender, EventArgs e)
          {
              // "TR" here is a report flag for transferred rooms. It is separate from the "TR"
              // right code that guards the room transfer.
              global.reportflag = "TR";
              FrontOffice.Report.frmmiscreport rm = new FrontOffice.Report.frmmiscreport();
              rm.ShowDialog();
          }

          private void receiptReportToolStripMenuItem_Click(object sender, EventArgs e)
          {
              // "RR" selects the receipt report in the shared form.
              global.reportflag = "RR";
              FrontOffice.Report.frmmiscreport rm = new FrontOffice.Report.frmmiscreport();
              rm.ShowDialog();
          }

          private void transactionChecklistToolStripMenuItem_Click(object sender, EventArgs e)
          {
             

          }

          private void gstReportToolStripMenuItem_Click(object sender, EventArgs e)
          {
              // The GST and bill register reports have their own forms and need no flag.
              FrontOffice.Report.frmgstreport rm = new FrontOffice.Report.frmgstreport();
              rm.ShowDialog();
          }

          private void billRegisterToolStripMenuItem_Click(object sender, EventArgs e)
          {
              FrontOffice.Report.frmbillRegister rm = new FrontOffice.Report.frmbillRegister();
              rm.ShowDialog();
          }

          private void mnuTransactionPosting_Click(object sender, EventArgs e)
          {
              // Transaction posting opens its summary screen modally and needs no right check.
              frmTransactionPostingSummary rp = new frmTransactionPostingSummary();

              rp.ShowDialog();
          }

          private void guestSearchToolStripMenuItem_Click(object sender, EventArgs e)
          {
              // The guest explorer opens as a non-modal MDI child.
              frmGuestExplorer wp = new frmGuestExplorer();

              wp.MdiParent = this;
              wp.Show();
          }

          private void statisticsToolStripMenuItem_Click(object sender, EventArgs e)
          {
              // The statistics handlers both open frmstatistics modally.
              frmstatistics rp = new frmstatistics();

              rp.ShowDialog();
          }

          private void toolstatics_Click(object sender, EventArgs e)
          {
              frmstatistics rp = new frmstatistics();

              rp.ShowDialog();
          }

          private void roomOccupancyAnalysisToolStripMenuItem_Click(object sender, EventArgs e)
          {
              FrontOffice.Report.frmRoomOcupancy rp = new FrontOffice.Report.frmRoomOcupancy();

              rp.ShowDialog();
          }

          private void reservationChartToolStripMenuItem_Click(object sender, EventArgs e)
          {
              // The reservation explorer opens as a non-modal MDI child.
              frmReservationExplorer cse = new frmReservationExplorer();

              cse.MdiParent = this;
              cse.Show();
          }

          private void toolcancelcheckin_Click(object sender, EventArgs e)
          {
              // Guarded by right "CN". Cancelling a check-in can change the in-house list, so
              // frmStart reloads it after the dialog closes.
              if (global.objmain.GetUserAdmin() == "ASAPPOS")
              {
              }
              else
              {
                  if (!global.objmain.Get_UserRight(global.objmain.GetUID(), "CN", "F", "AD"))
                  {
                      MessageBox.Show("Not Authorized", "Permission");

                      return;

                  }
              }
            
              
              
              frmcancelcheckin rm = new frmcancelcheckin();

              rm.ShowDialog();

              frmStart st = (frmStart)Application.OpenForms["frmStart"];
              if (st != null) st.fillcheckinguest();
              
          }

          private void mergeCheckinToolStripMenuItem_Click(object sender, EventArgs e)
          {

              // Guarded by right "MC". The guest list is reloaded after the merge dialog closes.
              if (global.objmain.GetUserAdmin() == "ASAPPOS")
              {
              }
              else
              {
                  if (!global.objmain.Get_UserRight(global.objmain.GetUID(), "MC", "F", "AD"))
                  {
                      MessageBox.Show("Not Authorized", "Permission");

                      return;

                  }
              }
            
                        
            frmmergecheckin rm = new frmmergecheckin();
            rm.ShowDialog();
            
            frmStart st = (frmStart)Application.OpenForms["frmStart"];
            if (st != null) st.fillcheckinguest();
         
          }

          private void checkoutSingleRoomFromGroupCheckinToolStripMenuItem_Click(object sender, EventArgs e)
          {
              // Guarded by right "CR". The guest list is reloaded after the single-room checkout
              // dialog closes.
              if (global.objmain.GetUserAdmin() == "ASAPPOS")
              {
              }
              else
              {
                  if (!global.objmain.Get_UserRight(global.objmain.GetUID(), "CR", "F", "AD"))
                  {
                      MessageBox.Show("Not Authorized", "Permission");

                      return;

                  }
              }
            
            
            frmcheckoutsingleroom rm = new frmcheckoutsingleroom();
            rm.ShowDialog();

            frmStart st = (frmStart)Application.OpenForms["frmStart"];
            if (st != null) st.fillcheckinguest();
 
          }

          private void undoCheckoutToolStripMenuItem_Click(object sender, EventArgs e)
          {

              // Guarded by right "UC". After undo checkout, frmStart reloads its in-house list if
              // it is still open.
              if (global.objmain.GetUserAdmin() == "ASAPPOS")
              {
              }
              else
              {
                  if (!global.objmain.Get_UserRight(global.objmain.GetUID(), "UC", "F", "AD"))
                  {
                      MessageBox.Show("Not Authorized", "Permission");

                      return;

                  }
              }
            
            
              frmundocheckout rm = new frmundocheckout();
              rm.ShowDialog();

              frmStart st = (frmStart)Application.OpenForms["frmStart"];
              if (st != null) st.fillcheckinguest();
          }

          /// <summary>
          /// Returns the company Name for an ID, or "" when compid is empty or no row matches. With
          /// several matches the last row wins. Single quotes are doubled before the ID goes into
          /// the SQL text, so "O'B" becomes 'O''B'. A null compid passes the empty check and is
          /// queried as ''.
          /// </summary>
          private string findcompany(string compid)
          {
              string tvar = "";
              if (compid != "")
              {
                  DataSet ds = global.GetDataset("select Name from FO_Company_Master where ID='" + (compid ?? "").Replace("'", "''") + "'", "tbl");
                  foreach (DataRow dr in ds.Tables[0].Rows)
                  {
                      tvar = dr["Name"].ToString();
                  }
              }
              return tvar;
          }

          /// <summary>
          /// Returns the guest name and sets nationality from the joined geography row. The guest
          /// must have Flag 'F' and a nationality that matches a geography ID. When nothing
          /// matches, both results are "". The out value is set to "" first, because C# requires it
          /// to be assigned on every path.
          /// </summary>
          private string findguest(string compid,out string nationality)
          {
              string tvar = "";
              nationality = "";
              if (compid != "")
              {
                  DataSet ds = global.GetDataset("select GuestName,b.nationality from POS_Guest a,POS_geography b where a.nationality=b.ID and a.ID='" + (compid ?? "").Replace("'", "''") + "' and a.Flag='F'", "tbl");
                  foreach (DataRow dr in ds.Tables[0].Rows)
                  {
                      tvar = dr["GuestName"].ToString();
                      nationality = dr["nationality"].ToString();
                  }
              }
              return tvar;
          }

          private void roomStatusReportToolStripMenuItem_Click(object sender, EventArgs e)
          {
              FrontOffice.Report.frmRoomStatusReport rm = new FrontOffice.Report.frmRoomStatusReport();
              rm.ShowDialog();
          }

          private void inhouseGuestReportToolStripMenuItem_Click(object sender, EventArgs e)
          {
              FrontOffice.Report.frmInhouseGuestReport rm = new FrontOffice.Report.frmInhouseGuestReport();
              rm.ShowDialog();
          }

          private void companyWiseSaleReportToolStripMenuItem_Click(object sender, EventArgs e)
          {
              FrontOffice.Report.frmCompanywiseSale rm = new FrontOffice.Report.frmCompanywiseSale();
              rm.ShowDialog();
          }

          private void totalCollectionReportToolStripMenuItem_Click(object sender, EventArgs e)
          {
              FrontOffice.Report.frmtotalcollectionreport rp = new FrontOffice.Report.frmtotalcollectionreport();
              rp.ShowDialog();
          }

          private void blockedRoomReportToolStripMenuItem_Click(object sender, EventArgs e)
          {

          }

          private void tariffDifferenceReportToolStripMenuItem_Click(object sender, EventArgs e)
          {
              // "TD" selects the tariff difference report in the shared form.
              global.reportflag = "TD";
              FrontOffice.Report.frmmiscreport rm = new FrontOffice.Report.frmmiscreport();
              rm.ShowDialog();
          }

          private void summaryToolStripMenuItem_Click_1(object sender, EventArgs e)
          {
              frmTransactionPostingSummary rp = new frmTransactionPostingSummary();

              rp.ShowDialog();
          }

          private void detailToolStripMenuItem_Click_1(object sender, EventArgs e)
          {
              frmTransactionPostingDetail rm = new frmTransactionPostingDetail();

              rm.ShowDialog();
          }

          private void checkInPrintToolStripMenuItem_Click(object sender, EventArgs e)
          {
              FrontOffice.Report.frmcheckinprint rm = new FrontOffice.Report.frmcheckinprint();

              rm.ShowDialog();
          }

          private void reservationRegisterToolStripMenuItem_Click(object sender, EventArgs e)
          {
              FrontOffice.Report.frmregistrationregister rm = new FrontOffice.Report.frmregistrationregister();
              rm.ShowDialog();
          }

          private void tooltransactionchecklist_Click(object sender, EventArgs e)
          {
              // "TC" selects the transaction checklist, and "TDS" below selects its detailed
              // version.
              global.reportflag ="TC";
              FrontOffice.Report.frmmiscreport rm = new FrontOffice.Report.frmmiscreport();
              rm.ShowDialog();
          }

          private void tooltransactionchecklistdetail_Click(object sender, EventArgs e)
          {
              global.reportflag = "TDS";
              FrontOffice.Report.frmmiscreport rm = new FrontOffice.Report.frmmiscreport();
              rm.ShowDialog();
          }

          private void receiptReprintToolStripMenuItem_Click(object sender, EventArgs e)
          {
              FrontOffice.Report.frmreceiptreprint rm = new FrontOffice.Report.frmreceiptreprint();
              rm.ShowDialog();
          }

          private void detailedTransactionReprintToolStripMenuItem_Click(object sender, EventArgs e)
          {
              FrontOffice.Report.frmtransctionreprint rm = new FrontOffice.Report.frmtransctionreprint();
              rm.ShowDialog();
          }

          private void tooltransfertransaction_Click(object sender, EventArgs e)
          {

              // Guarded by right "TT". Unlike the room changes above, no guest list reload follows
              // this dialog.
              if (global.objmain.GetUserAdmin() == "ASAPPOS")
              {
              }
              else
              {
                  if (!global.objmain.Get_UserRight(global.objmain.GetUID(), "TT", "F", "AD"))
                  {
                      MessageBox.Show("Not Authorized", "Permission");

                      return;

                  }
              }
            
            
              frmTransferTransaction rm = new frmTransferTransaction();
              rm.ShowDialog();
          }

          private void tooloperationlog_Click(object sender, EventArgs e)
          {
              FrontOffice.Report.frmOperationLog rm = new FrontOffice.Report.frmOperationLog();
              rm.ShowDialog();
          }

          private void pendingBillReportToolStripMenuItem_Click(object sender, EventArgs e)
          {
              // "PB" selects the pending bill report in the shared form.
              global.reportflag="PB";
              FrontOffice.Report.frmmiscreport rm = new FrontOffice.Report.frmmiscreport();
              rm.ShowDialog();
          }

          private void saleReportToolStripMenuItem_Click(object sender, EventArgs e)
          {
              FrontOffice.Report.Frmsalereport rm = new FrontOffice.Report.Frmsalereport();
              rm.ShowDialog();
          }

          private void billWiseTaxCollectionReportToolStripMenuItem_Click(object sender, EventArgs e)
          {
              FrontOffice.Report.frmbillwisetaxcollectionreport rm = new FrontOffice.Report.frmbillwisetaxcollectionreport();
              rm.ShowDialog();
          }

          private void periodicCheckinCheckoutReportToolStripMenuItem_Click(object sender, EventArgs e)
          {
              FrontOffice.Report.frmperiodiccheckincheckout rm = new FrontOffice.Report.frmperiodiccheckincheckout();
              rm.ShowDialog();
          }

          private void toolproperty_Click(object sender, EventArgs e)
          {
          }

          private void tooluser_Click(object sender, EventArgs e)
          {
          }

       
          private void taxTemplateMasterToolStripMenuItem_Click(object sender, EventArgs e)
          {
              // The tax structure master is shown by the library with module code "F".
              global.objmain.ShowTaxStructureMaster("F");
          }

          private void toolpaidout_Click(object sender, EventArgs e)
          {


              // Guarded by right "PE". It opens the shared receipt form with the first tab
              // removed, leaving only the paidout tab.
              if (global.objmain.GetUserAdmin() == "ASAPPOS")
              {
              }
              else
              {
                  if (!global.objmain.Get_UserRight(global.objmain.GetUID(), "PE", "F", "AD"))
                  {
                      MessageBox.Show("Not Authorized", "Permission");

                      return;

                  }
              }
              
             
              
              frmReceiptPayment rm = new frmReceiptPayment();

              rm.Text = "Paidout Entry";
                rm.tabControl1.TabPages.RemoveAt(0);

              rm.ShowDialog();
          }

          private void tooluserrole_Click(object sender, EventArgs e)
          {


              // User roles are open only to the admin user. There is no Get_UserRight fallback, so
              // every other user gets the refusal message.
              if (global.objmain.GetUserAdmin() == "ASAPPOS")
              {
                  frmuserrole rm = new frmuserrole();
                  rm.ShowDialog();
              }
              else
              {
                  MessageBox.Show("Not Authorized", "User Right");
              }
          }

          private void checkinupdate_Click(object sender, EventArgs e)
          {

              // Guarded by right "CE". The guest list is reloaded after the check-in modification
              // dialog closes.
              if (global.objmain.GetUserAdmin() == "ASAPPOS")
              {
              }
              else
              {
                  if (!global.objmain.Get_UserRight(global.objmain.GetUID(), "CE", "F", "AD"))
                  {
                      MessageBox.Show("Not Authorized", "Permission");

                      return;

                  }
              }
              
              frmcheckinguestUpdate rm = new frmcheckinguestUpdate();
              rm.ShowDialog();

              frmStart st = (frmStart)Application.OpenForms["frmStart"];
              if (st != null) st.fillcheckinguest();
          }

          private void statusStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
          {

          }

        private void taxTemplateSettingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the tax template setting screen modally. This form is created in this class
            // and not through the library object.
            frmtaxtemplatesetting rm = new frmtaxtemplatesetting();
            rm.ShowDialog();
            
        }

    

      

        

     

        private void guestReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrontOffice.Report.frmCustomerReport rm = new FrontOffice.Report.frmCustomerReport();
            rm.ShowDialog();
        }

        private void toolroomchart_Click(object sender, EventArgs e)
        {
            // Opens the room chart modally, unlike the other View items, which open as MDI
            // children.
            frmRoomChart rm = new frmRoomChart();
            rm.ShowDialog();
        }

        private void toolcformprint_Click(object sender, EventArgs e)
        {
            FrontOffice.Report.frmForeinerPrint rm = new FrontOffice.Report.frmForeinerPrint();
            rm.ShowDialog();
        }

        private void dailyPostingReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrontOffice.Report.frmdayendpostingreport rm = new FrontOffice.Report.frmdayendpostingreport();
            rm.ShowDialog();
        }

        private void toolhousekeepingreport_Click(object sender, EventArgs e)
        {
            FrontOffice.Report.frmHouseKeepingReport rm = new FrontOffice.Report.frmHouseKeepingReport();
            rm.ShowDialog();
        }

        private void toolcancelledcheckin_Click(object sender, EventArgs e)
        {
            // This report form lives in the FrontOffice.Report.Report namespace, not
            // FrontOffice.Report.
            FrontOffice.Report.Report.frmcancelledcheckin rm = new FrontOffice.Report.Report.frmcancelledcheckin();
            rm.ShowDialog();
        }

        private void toolBillModify_Click(object sender, EventArgs e)
        {

            // Guarded by right "EC". The checkout bill edit opens as a non-modal MDI child.
            if (global.objmain.GetUserAdmin() == "ASAPPOS")
            {
            }
            else
            {
                if (!global.objmain.Get_UserRight(global.objmain.GetUID(), "EC", "F", "AD"))
                {
                    MessageBox.Show("Not Authorized", "Permission");

                    return;

                }
            } 

          

            frmcheckoutEdit cout = new frmcheckoutEdit();
            cout.MdiParent = this;
            cout.Show();
        }

        private void toolotatravelagentwisesale_Click(object sender, EventArgs e)
        {
            FrontOffice.Report.frmTravelAgentWise rm = new FrontOffice.Report.frmTravelAgentWise();
            rm.ShowDialog();
        }

        private void toolreceiptmodificationreport_Click(object sender, EventArgs e)
        {
            // Sets the same "RM" code as receiptModificationReportToolStripMenuItem_Click.
            global.reportflag = "RM";
            FrontOffice.Report.frmmiscreport rm = new FrontOffice.Report.frmmiscreport();
            rm.ShowDialog();
        }

        private void tooltallyposting_Click(object sender, EventArgs e)
        {
            // This item is reachable only when the Load handler found Tally_Link true in
            // FO_Config.
            frmTallyDataPosting rm = new frmTallyDataPosting();
            rm.ShowDialog();
        }

     
        private void frmmdifo_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closes the shared connection whenever the main window closes, including after
            // mnuExit_Click has already closed it.
            global.ConnectionClose();
            this.Close();
        }

        private void toolbillsettlement_Click(object sender, EventArgs e)
        {
            // Bill settlement opens modally and has no right check.
            frmBillSettlement rm = new frmBillSettlement();
            rm.ShowDialog();
        }

        private void toolSplitMerge_Click(object sender, EventArgs e)
        {
            // The designer keeps this menu item hidden. The handler opens frmSplitMerge modally.
            frmSplitMerge rm = new frmSplitMerge();
            rm.ShowDialog();
        }

        private void toolcompanyReceipt_Click(object sender, EventArgs e)
        {
            // The Company Receipt item opens frmGuestReceipt.
            frmGuestReceipt rm = new frmGuestReceipt();
            rm.ShowDialog();
        }

        private void toolCompanyWiseReceiptLedger_Click(object sender, EventArgs e)
        {
            // Opens the company-wise receipt/payment ledger report modally.
            FrontOffice.Report.frmCompanyWiseRceiptLedger rm = new FrontOffice.Report.frmCompanyWiseRceiptLedger();
            rm.ShowDialog();
        }

        private void tooltransactionprint_Click(object sender, EventArgs e)
        {
            FrontOffice.Report.frmTransactionPrint rm = new FrontOffice.Report.frmTransactionPrint();
            rm.ShowDialog();
        }

        private void toolfolio_Click(object sender, EventArgs e)
        {
            // Folio master and folio update both open modally.
            FrmFolioMaster rm = new FrmFolioMaster();
            rm.ShowDialog();
        }

        private void updateFolioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmUpdateFolio rm = new frmUpdateFolio();
            rm.ShowDialog();
        }

        private void toolLaundrySales_Click(object sender, EventArgs e)
        {
            FrontOffice.Report.frmLaundrySalesReport rm = new FrontOffice.Report.frmLaundrySalesReport();
            rm.ShowDialog();
        }

        private void toolReservationPrint_Click(object sender, EventArgs e)
        {
            // Opens the reservation print form modally. It sits under Document Print with the
            // other reprint forms.
            FrontOffice.Report.FrmReservationPrint rm = new FrontOffice.Report.FrmReservationPrint();
            rm.ShowDialog();
        }
    }
}

namespace FrontOffice
{
    partial class frmReceiptPayment
    {
        private System.ComponentModel.IContainer components = null;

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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabReceipt = new System.Windows.Forms.TabPage();
            this.tabPaidout = new System.Windows.Forms.TabPage();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabReceipt);
            this.tabControl1.Controls.Add(this.tabPaidout);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.TabIndex = 0;
            // 
            // tabReceipt
            // 
            this.tabReceipt.Name = "tabReceipt";
            this.tabReceipt.Text = "Receipt";
            // 
            // tabPaidout
            // 
            this.tabPaidout.Name = "tabPaidout";
            this.tabPaidout.Text = "Paidout";
            // 
            // frmReceiptPayment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 420);
            this.Controls.Add(this.tabControl1);
            this.Name = "frmReceiptPayment";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Receipt / Paidout Entry";
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabReceipt;
        private System.Windows.Forms.TabPage tabPaidout;
    }
}

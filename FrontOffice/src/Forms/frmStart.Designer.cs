namespace FrontOffice
{
    partial class frmStart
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
            this.lblCaption = new System.Windows.Forms.Label();
            this.grdguest = new System.Windows.Forms.DataGridView();
            this.RoomNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RegNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GuestName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Arrival = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grdguest)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCaption
            // 
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCaption.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(520, 24);
            this.lblCaption.Text = "In-House Guests";
            // 
            // grdguest
            // 
            this.grdguest.AllowUserToAddRows = false;
            this.grdguest.AllowUserToDeleteRows = false;
            this.grdguest.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.RoomNo,
            this.RegNo,
            this.GuestName,
            this.Arrival});
            this.grdguest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdguest.Name = "grdguest";
            this.grdguest.ReadOnly = true;
            this.grdguest.TabIndex = 0;
            // 
            // RoomNo
            // 
            this.RoomNo.HeaderText = "Room";
            this.RoomNo.Name = "RoomNo";
            this.RoomNo.Width = 70;
            // 
            // RegNo
            // 
            this.RegNo.HeaderText = "Reg No";
            this.RegNo.Name = "RegNo";
            // 
            // GuestName
            // 
            this.GuestName.HeaderText = "Guest Name";
            this.GuestName.Name = "GuestName";
            this.GuestName.Width = 200;
            // 
            // Arrival
            // 
            this.Arrival.HeaderText = "Arrival";
            this.Arrival.Name = "Arrival";
            // 
            // frmStart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 320);
            this.Controls.Add(this.grdguest);
            this.Controls.Add(this.lblCaption);
            this.Name = "frmStart";
            this.Text = "Front Office";
            this.Load += new System.EventHandler(this.frmStart_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdguest)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lblCaption;
        public System.Windows.Forms.DataGridView grdguest;
        private System.Windows.Forms.DataGridViewTextBoxColumn RoomNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn RegNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn GuestName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Arrival;
    }
}

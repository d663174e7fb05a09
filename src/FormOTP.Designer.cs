namespace WindowsFormsApplication_AirSet
{
    partial class FormOTP
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox gb_OTP;
        private System.Windows.Forms.Label lab_THigh;
        private System.Windows.Forms.NumericUpDown nud_THigh;
        private System.Windows.Forms.Label lab_TLow;
        private System.Windows.Forms.NumericUpDown nud_TLow;
        private System.Windows.Forms.Label lab_Dim;
        private System.Windows.Forms.NumericUpDown nud_Dim;
        private System.Windows.Forms.Label lab_OTPStatus;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gb_OTP = new System.Windows.Forms.GroupBox();
            this.lab_THigh = new System.Windows.Forms.Label();
            this.nud_THigh = new System.Windows.Forms.NumericUpDown();
            this.lab_TLow = new System.Windows.Forms.Label();
            this.nud_TLow = new System.Windows.Forms.NumericUpDown();
            this.lab_Dim = new System.Windows.Forms.Label();
            this.nud_Dim = new System.Windows.Forms.NumericUpDown();
            this.lab_OTPStatus = new System.Windows.Forms.Label();
            this.gb_OTP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_THigh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_TLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Dim)).BeginInit();
            this.SuspendLayout();
            // 
            // gb_OTP
            // 
            this.gb_OTP.Controls.Add(this.lab_THigh);
            this.gb_OTP.Controls.Add(this.nud_THigh);
            this.gb_OTP.Controls.Add(this.lab_TLow);
            this.gb_OTP.Controls.Add(this.nud_TLow);
            this.gb_OTP.Controls.Add(this.lab_Dim);
            this.gb_OTP.Controls.Add(this.nud_Dim);
            this.gb_OTP.Controls.Add(this.lab_OTPStatus);
            this.gb_OTP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_OTP.Name = "gb_OTP";
            this.gb_OTP.TabIndex = 0;
            this.gb_OTP.TabStop = false;
            this.gb_OTP.Text = "Thermal Protection";
            // 
            // lab_THigh
            // 
            this.lab_THigh.AutoSize = true;
            this.lab_THigh.Location = new System.Drawing.Point(15, 34);
            this.lab_THigh.Name = "lab_THigh";
            this.lab_THigh.TabIndex = 0;
            this.lab_THigh.Text = "High temperature:";
            // 
            // nud_THigh
            // 
            this.nud_THigh.Location = new System.Drawing.Point(240, 30);
            this.nud_THigh.Maximum = new decimal(new int[] { 1600, 0, 0, 0 });
            this.nud_THigh.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nud_THigh.Name = "nud_THigh";
            this.nud_THigh.Size = new System.Drawing.Size(90, 25);
            this.nud_THigh.TabIndex = 1;
            this.nud_THigh.Value = new decimal(new int[] { 1600, 0, 0, 0 });
            // 
            // lab_TLow
            // 
            this.lab_TLow.AutoSize = true;
            this.lab_TLow.Location = new System.Drawing.Point(15, 72);
            this.lab_TLow.Name = "lab_TLow";
            this.lab_TLow.TabIndex = 2;
            this.lab_TLow.Text = "Low temperature:";
            // 
            // nud_TLow
            // 
            this.nud_TLow.Location = new System.Drawing.Point(240, 68);
            this.nud_TLow.Maximum = new decimal(new int[] { 1600, 0, 0, 0 });
            this.nud_TLow.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nud_TLow.Name = "nud_TLow";
            this.nud_TLow.Size = new System.Drawing.Size(90, 25);
            this.nud_TLow.TabIndex = 3;
            this.nud_TLow.Value = new decimal(new int[] { 1600, 0, 0, 0 });
            // 
            // lab_Dim
            // 
            this.lab_Dim.AutoSize = true;
            this.lab_Dim.Location = new System.Drawing.Point(15, 110);
            this.lab_Dim.Name = "lab_Dim";
            this.lab_Dim.TabIndex = 4;
            this.lab_Dim.Text = "Dimming (%, 100 = off):";
            // 
            // nud_Dim
            // 
            this.nud_Dim.Location = new System.Drawing.Point(240, 106);
            this.nud_Dim.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nud_Dim.Name = "nud_Dim";
            this.nud_Dim.Size = new System.Drawing.Size(90, 25);
            this.nud_Dim.TabIndex = 5;
            this.nud_Dim.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // lab_OTPStatus
            // 
            this.lab_OTPStatus.AutoSize = true;
            this.lab_OTPStatus.Location = new System.Drawing.Point(15, 156);
            this.lab_OTPStatus.Name = "lab_OTPStatus";
            this.lab_OTPStatus.TabIndex = 6;
            // 
            // FormOTP
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(820, 300);
            this.Controls.Add(this.gb_OTP);
            this.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormOTP";
            this.Text = "FormOTP";
            this.gb_OTP.ResumeLayout(false);
            this.gb_OTP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_THigh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_TLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Dim)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

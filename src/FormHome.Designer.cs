namespace WindowsFormsApplication_AirSet
{
    partial class FormHome
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lab_DrvModel;
        private System.Windows.Forms.TextBox tb_DrvModel;
        private System.Windows.Forms.Label lab_FwRev;
        private System.Windows.Forms.TextBox tb_FwRev;
        private System.Windows.Forms.Label lab_IoutRang;
        private System.Windows.Forms.TextBox tb_IoutRang;
        private System.Windows.Forms.Label lab_IoutRead;
        private System.Windows.Forms.TextBox tb_IoutRead;
        private System.Windows.Forms.Label lab_IoutSet;
        private System.Windows.Forms.NumericUpDown nud_IoutSet;
        private System.Windows.Forms.GroupBox gb_DimMode;
        private System.Windows.Forms.RadioButton rb_Ana9;
        private System.Windows.Forms.RadioButton rb_Ana10;
        private System.Windows.Forms.RadioButton rb_Pwm;
        private System.Windows.Forms.RadioButton rb_Tmr;
        private System.Windows.Forms.Label lab_DimOff_L;
        private System.Windows.Forms.NumericUpDown nud_DimOff_L;
        private System.Windows.Forms.Label lab_DimOff_H;
        private System.Windows.Forms.NumericUpDown nud_DimOff_H;
        private System.Windows.Forms.CheckBox chk_CLOEna;
        private System.Windows.Forms.CheckBox chk_LampOTPEna;
        private System.Windows.Forms.Label Flag_OK;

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
            this.lab_DrvModel = new System.Windows.Forms.Label();
            this.tb_DrvModel = new System.Windows.Forms.TextBox();
            this.lab_FwRev = new System.Windows.Forms.Label();
            this.tb_FwRev = new System.Windows.Forms.TextBox();
            this.lab_IoutRang = new System.Windows.Forms.Label();
            this.tb_IoutRang = new System.Windows.Forms.TextBox();
            this.lab_IoutRead = new System.Windows.Forms.Label();
            this.tb_IoutRead = new System.Windows.Forms.TextBox();
            this.lab_IoutSet = new System.Windows.Forms.Label();
            this.nud_IoutSet = new System.Windows.Forms.NumericUpDown();
            this.gb_DimMode = new System.Windows.Forms.GroupBox();
            this.rb_Ana9 = new System.Windows.Forms.RadioButton();
            this.rb_Ana10 = new System.Windows.Forms.RadioButton();
            this.rb_Pwm = new System.Windows.Forms.RadioButton();
            this.rb_Tmr = new System.Windows.Forms.RadioButton();
            this.lab_DimOff_L = new System.Windows.Forms.Label();
            this.nud_DimOff_L = new System.Windows.Forms.NumericUpDown();
            this.lab_DimOff_H = new System.Windows.Forms.Label();
            this.nud_DimOff_H = new System.Windows.Forms.NumericUpDown();
            this.chk_CLOEna = new System.Windows.Forms.CheckBox();
            this.chk_LampOTPEna = new System.Windows.Forms.CheckBox();
            this.Flag_OK = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nud_IoutSet)).BeginInit();
            this.gb_DimMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_DimOff_L)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_DimOff_H)).BeginInit();
            this.SuspendLayout();
            // 
            // lab_DrvModel
            // 
            this.lab_DrvModel.AutoSize = true;
            this.lab_DrvModel.Location = new System.Drawing.Point(10, 14);
            this.lab_DrvModel.Name = "lab_DrvModel";
            this.lab_DrvModel.TabIndex = 0;
            this.lab_DrvModel.Text = "Driver model:";
            // 
            // tb_DrvModel
            // 
            this.tb_DrvModel.Location = new System.Drawing.Point(170, 10);
            this.tb_DrvModel.Name = "tb_DrvModel";
            this.tb_DrvModel.ReadOnly = true;
            this.tb_DrvModel.Size = new System.Drawing.Size(230, 25);
            this.tb_DrvModel.TabIndex = 1;
            // 
            // lab_FwRev
            // 
            this.lab_FwRev.AutoSize = true;
            this.lab_FwRev.Location = new System.Drawing.Point(10, 48);
            this.lab_FwRev.Name = "lab_FwRev";
            this.lab_FwRev.TabIndex = 2;
            this.lab_FwRev.Text = "Firmware:";
            // 
            // tb_FwRev
            // 
            this.tb_FwRev.Location = new System.Drawing.Point(170, 44);
            this.tb_FwRev.Name = "tb_FwRev";
            this.tb_FwRev.ReadOnly = true;
            this.tb_FwRev.Size = new System.Drawing.Size(110, 25);
            this.tb_FwRev.TabIndex = 3;
            // 
            // lab_IoutRang
            // 
            this.lab_IoutRang.AutoSize = true;
            this.lab_IoutRang.Location = new System.Drawing.Point(10, 82);
            this.lab_IoutRang.Name = "lab_IoutRang";
            this.lab_IoutRang.TabIndex = 4;
            this.lab_IoutRang.Text = "Current range (mA):";
            // 
            // tb_IoutRang
            // 
            this.tb_IoutRang.Location = new System.Drawing.Point(170, 78);
            this.tb_IoutRang.Name = "tb_IoutRang";
            this.tb_IoutRang.ReadOnly = true;
            this.tb_IoutRang.Size = new System.Drawing.Size(110, 25);
            this.tb_IoutRang.TabIndex = 5;
            // 
            // lab_IoutRead
            // 
            this.lab_IoutRead.AutoSize = true;
            this.lab_IoutRead.Location = new System.Drawing.Point(10, 116);
            this.lab_IoutRead.Name = "lab_IoutRead";
            this.lab_IoutRead.TabIndex = 6;
            this.lab_IoutRead.Text = "Current read (mA):";
            // 
            // tb_IoutRead
            // 
            this.tb_IoutRead.Location = new System.Drawing.Point(170, 112);
            this.tb_IoutRead.Name = "tb_IoutRead";
            this.tb_IoutRead.ReadOnly = true;
            this.tb_IoutRead.Size = new System.Drawing.Size(110, 25);
            this.tb_IoutRead.TabIndex = 7;
            // 
            // lab_IoutSet
            // 
            this.lab_IoutSet.AutoSize = true;
            this.lab_IoutSet.Location = new System.Drawing.Point(10, 150);
            this.lab_IoutSet.Name = "lab_IoutSet";
            this.lab_IoutSet.TabIndex = 8;
            this.lab_IoutSet.Text = "Current set (mA):";
            // 
            // nud_IoutSet
            // 
            this.nud_IoutSet.Location = new System.Drawing.Point(170, 146);
            this.nud_IoutSet.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nud_IoutSet.Name = "nud_IoutSet";
            this.nud_IoutSet.Size = new System.Drawing.Size(110, 25);
            this.nud_IoutSet.TabIndex = 9;
            // 
            // gb_DimMode
            // 
            this.gb_DimMode.Controls.Add(this.rb_Ana9);
            this.gb_DimMode.Controls.Add(this.rb_Ana10);
            this.gb_DimMode.Controls.Add(this.rb_Pwm);
            this.gb_DimMode.Controls.Add(this.rb_Tmr);
            this.gb_DimMode.Location = new System.Drawing.Point(420, 4);
            this.gb_DimMode.Name = "gb_DimMode";
            this.gb_DimMode.Size = new System.Drawing.Size(390, 64);
            this.gb_DimMode.TabIndex = 10;
            this.gb_DimMode.TabStop = false;
            this.gb_DimMode.Text = "Dimming mode";
            // 
            // rb_Ana9
            // 
            this.rb_Ana9.AutoSize = true;
            this.rb_Ana9.Checked = true;
            this.rb_Ana9.Location = new System.Drawing.Point(10, 28);
            this.rb_Ana9.Name = "rb_Ana9";
            this.rb_Ana9.Size = new System.Drawing.Size(80, 24);
            this.rb_Ana9.TabIndex = 0;
            this.rb_Ana9.TabStop = true;
            this.rb_Ana9.Text = "0-9V";
            // 
            // rb_Ana10
            // 
            this.rb_Ana10.AutoSize = true;
            this.rb_Ana10.Location = new System.Drawing.Point(100, 28);
            this.rb_Ana10.Name = "rb_Ana10";
            this.rb_Ana10.Size = new System.Drawing.Size(80, 24);
            this.rb_Ana10.TabIndex = 1;
            this.rb_Ana10.Text = "0-10V";
            // 
            // rb_Pwm
            // 
            this.rb_Pwm.AutoSize = true;
            this.rb_Pwm.Location = new System.Drawing.Point(190, 28);
            this.rb_Pwm.Name = "rb_Pwm";
            this.rb_Pwm.Size = new System.Drawing.Size(80, 24);
            this.rb_Pwm.TabIndex = 2;
            this.rb_Pwm.Text = "PWM";
            // 
            // rb_Tmr
            // 
            this.rb_Tmr.AutoSize = true;
            this.rb_Tmr.Location = new System.Drawing.Point(280, 28);
            this.rb_Tmr.Name = "rb_Tmr";
            this.rb_Tmr.Size = new System.Drawing.Size(80, 24);
            this.rb_Tmr.TabIndex = 3;
            this.rb_Tmr.Text = "Timer";
            // 
            // lab_DimOff_L
            // 
            this.lab_DimOff_L.AutoSize = true;
            this.lab_DimOff_L.Location = new System.Drawing.Point(420, 82);
            this.lab_DimOff_L.Name = "lab_DimOff_L";
            this.lab_DimOff_L.TabIndex = 11;
            this.lab_DimOff_L.Text = "Dim-off low (V):";
            // 
            // nud_DimOff_L
            // 
            this.nud_DimOff_L.DecimalPlaces = 2;
            this.nud_DimOff_L.Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            this.nud_DimOff_L.Location = new System.Drawing.Point(570, 78);
            this.nud_DimOff_L.Maximum = new decimal(new int[] { 65535, 0, 0, 131072 });
            this.nud_DimOff_L.Name = "nud_DimOff_L";
            this.nud_DimOff_L.Size = new System.Drawing.Size(80, 25);
            this.nud_DimOff_L.TabIndex = 12;
            // 
            // lab_DimOff_H
            // 
            this.lab_DimOff_H.AutoSize = true;
            this.lab_DimOff_H.Location = new System.Drawing.Point(420, 116);
            this.lab_DimOff_H.Name = "lab_DimOff_H";
            this.lab_DimOff_H.TabIndex = 13;
            this.lab_DimOff_H.Text = "Dim-off high (V):";
            // 
            // nud_DimOff_H
            // 
            this.nud_DimOff_H.DecimalPlaces = 2;
            this.nud_DimOff_H.Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            this.nud_DimOff_H.Location = new System.Drawing.Point(570, 112);
            this.nud_DimOff_H.Maximum = new decimal(new int[] { 65535, 0, 0, 131072 });
            this.nud_DimOff_H.Name = "nud_DimOff_H";
            this.nud_DimOff_H.Size = new System.Drawing.Size(80, 25);
            this.nud_DimOff_H.TabIndex = 14;
            // 
            // chk_CLOEna
            // 
            this.chk_CLOEna.AutoSize = true;
            this.chk_CLOEna.Location = new System.Drawing.Point(420, 148);
            this.chk_CLOEna.Name = "chk_CLOEna";
            this.chk_CLOEna.Size = new System.Drawing.Size(170, 24);
            this.chk_CLOEna.TabIndex = 15;
            this.chk_CLOEna.Text = "Constant lumen";
            // 
            // chk_LampOTPEna
            // 
            this.chk_LampOTPEna.AutoSize = true;
            this.chk_LampOTPEna.Location = new System.Drawing.Point(600, 148);
            this.chk_LampOTPEna.Name = "chk_LampOTPEna";
            this.chk_LampOTPEna.Size = new System.Drawing.Size(190, 24);
            this.chk_LampOTPEna.TabIndex = 16;
            this.chk_LampOTPEna.Text = "Thermal protection";
            // 
            // Flag_OK
            // 
            this.Flag_OK.AutoSize = true;
            this.Flag_OK.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Flag_OK.ForeColor = System.Drawing.Color.Green;
            this.Flag_OK.Location = new System.Drawing.Point(720, 86);
            this.Flag_OK.Name = "Flag_OK";
            this.Flag_OK.TabIndex = 17;
            this.Flag_OK.Text = "OK";
            this.Flag_OK.Visible = false;
            // 
            // FormHome
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(820, 520);
            this.Controls.Add(this.lab_DrvModel);
            this.Controls.Add(this.tb_DrvModel);
            this.Controls.Add(this.lab_FwRev);
            this.Controls.Add(this.tb_FwRev);
            this.Controls.Add(this.lab_IoutRang);
            this.Controls.Add(this.tb_IoutRang);
            this.Controls.Add(this.lab_IoutRead);
            this.Controls.Add(this.tb_IoutRead);
            this.Controls.Add(this.lab_IoutSet);
            this.Controls.Add(this.nud_IoutSet);
            this.Controls.Add(this.gb_DimMode);
            this.Controls.Add(this.lab_DimOff_L);
            this.Controls.Add(this.nud_DimOff_L);
            this.Controls.Add(this.lab_DimOff_H);
            this.Controls.Add(this.nud_DimOff_H);
            this.Controls.Add(this.chk_CLOEna);
            this.Controls.Add(this.chk_LampOTPEna);
            this.Controls.Add(this.Flag_OK);
            this.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormHome";
            this.Text = "FormHome";
            ((System.ComponentModel.ISupportInitialize)(this.nud_IoutSet)).EndInit();
            this.gb_DimMode.ResumeLayout(false);
            this.gb_DimMode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_DimOff_L)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_DimOff_H)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

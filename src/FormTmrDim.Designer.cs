namespace WindowsFormsApplication_AirSet
{
    partial class FormTmrDim
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox gb_Tmr;
        private System.Windows.Forms.Label lab_Mode;
        private System.Windows.Forms.ComboBox cb_Mode;
        private System.Windows.Forms.Label lab_Lev;
        private System.Windows.Forms.Label lab_Tim;
        private System.Windows.Forms.Label lab_Slew;
        private System.Windows.Forms.NumericUpDown nud_Slew;
        private System.Windows.Forms.Label lab_MidNight;
        private System.Windows.Forms.NumericUpDown nud_MidNight;
        private System.Windows.Forms.CheckBox chk_PwrOn;
        private System.Windows.Forms.NumericUpDown nud_PwrOn;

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
            this.gb_Tmr = new System.Windows.Forms.GroupBox();
            this.lab_Mode = new System.Windows.Forms.Label();
            this.cb_Mode = new System.Windows.Forms.ComboBox();
            this.lab_Lev = new System.Windows.Forms.Label();
            this.lab_Tim = new System.Windows.Forms.Label();
            this.lab_Slew = new System.Windows.Forms.Label();
            this.nud_Slew = new System.Windows.Forms.NumericUpDown();
            this.lab_MidNight = new System.Windows.Forms.Label();
            this.nud_MidNight = new System.Windows.Forms.NumericUpDown();
            this.chk_PwrOn = new System.Windows.Forms.CheckBox();
            this.nud_PwrOn = new System.Windows.Forms.NumericUpDown();
            this.gb_Tmr.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Slew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_MidNight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_PwrOn)).BeginInit();
            this.SuspendLayout();
            // 
            // gb_Tmr
            // 
            this.gb_Tmr.Controls.Add(this.lab_Mode);
            this.gb_Tmr.Controls.Add(this.cb_Mode);
            this.gb_Tmr.Controls.Add(this.lab_Lev);
            this.gb_Tmr.Controls.Add(this.lab_Tim);
            this.gb_Tmr.Controls.Add(this.lab_Slew);
            this.gb_Tmr.Controls.Add(this.nud_Slew);
            this.gb_Tmr.Controls.Add(this.lab_MidNight);
            this.gb_Tmr.Controls.Add(this.nud_MidNight);
            this.gb_Tmr.Controls.Add(this.chk_PwrOn);
            this.gb_Tmr.Controls.Add(this.nud_PwrOn);
            this.gb_Tmr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Tmr.Name = "gb_Tmr";
            this.gb_Tmr.TabIndex = 0;
            this.gb_Tmr.TabStop = false;
            this.gb_Tmr.Text = "Time Dimming";
            // 
            // lab_Mode
            // 
            this.lab_Mode.AutoSize = true;
            this.lab_Mode.Location = new System.Drawing.Point(15, 34);
            this.lab_Mode.Name = "lab_Mode";
            this.lab_Mode.TabIndex = 0;
            this.lab_Mode.Text = "Timer mode:";
            // 
            // cb_Mode
            // 
            this.cb_Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Mode.Location = new System.Drawing.Point(190, 30);
            this.cb_Mode.Name = "cb_Mode";
            this.cb_Mode.Size = new System.Drawing.Size(290, 26);
            this.cb_Mode.TabIndex = 1;
            // 
            // lab_Lev
            // 
            this.lab_Lev.AutoSize = true;
            this.lab_Lev.Location = new System.Drawing.Point(15, 78);
            this.lab_Lev.Name = "lab_Lev";
            this.lab_Lev.TabIndex = 2;
            this.lab_Lev.Text = "Levels (%):";
            // 
            // lab_Tim
            // 
            this.lab_Tim.AutoSize = true;
            this.lab_Tim.Location = new System.Drawing.Point(15, 116);
            this.lab_Tim.Name = "lab_Tim";
            this.lab_Tim.TabIndex = 3;
            this.lab_Tim.Text = "Times:";
            // 
            // lab_Slew
            // 
            this.lab_Slew.AutoSize = true;
            this.lab_Slew.Location = new System.Drawing.Point(15, 160);
            this.lab_Slew.Name = "lab_Slew";
            this.lab_Slew.TabIndex = 4;
            this.lab_Slew.Text = "Slew rate:";
            // 
            // nud_Slew
            // 
            this.nud_Slew.Location = new System.Drawing.Point(190, 156);
            this.nud_Slew.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nud_Slew.Name = "nud_Slew";
            this.nud_Slew.Size = new System.Drawing.Size(90, 25);
            this.nud_Slew.TabIndex = 5;
            // 
            // lab_MidNight
            // 
            this.lab_MidNight.AutoSize = true;
            this.lab_MidNight.Location = new System.Drawing.Point(300, 160);
            this.lab_MidNight.Name = "lab_MidNight";
            this.lab_MidNight.TabIndex = 6;
            this.lab_MidNight.Text = "Midnight:";
            // 
            // nud_MidNight
            // 
            this.nud_MidNight.Location = new System.Drawing.Point(390, 156);
            this.nud_MidNight.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nud_MidNight.Name = "nud_MidNight";
            this.nud_MidNight.Size = new System.Drawing.Size(90, 25);
            this.nud_MidNight.TabIndex = 7;
            // 
            // chk_PwrOn
            // 
            this.chk_PwrOn.AutoSize = true;
            this.chk_PwrOn.Location = new System.Drawing.Point(15, 196);
            this.chk_PwrOn.Name = "chk_PwrOn";
            this.chk_PwrOn.Size = new System.Drawing.Size(170, 24);
            this.chk_PwrOn.TabIndex = 8;
            this.chk_PwrOn.Text = "Power-on time (h)";
            // 
            // nud_PwrOn
            // 
            this.nud_PwrOn.DecimalPlaces = 1;
            this.nud_PwrOn.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
            this.nud_PwrOn.Location = new System.Drawing.Point(190, 194);
            this.nud_PwrOn.Maximum = new decimal(new int[] { 1275, 0, 0, 65536 });
            this.nud_PwrOn.Name = "nud_PwrOn";
            this.nud_PwrOn.Size = new System.Drawing.Size(90, 25);
            this.nud_PwrOn.TabIndex = 9;
            // 
            // FormTmrDim
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(820, 300);
            this.Controls.Add(this.gb_Tmr);
            this.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormTmrDim";
            this.Text = "FormTmrDim";
            this.gb_Tmr.ResumeLayout(false);
            this.gb_Tmr.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Slew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_MidNight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_PwrOn)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

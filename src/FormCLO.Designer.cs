namespace WindowsFormsApplication_AirSet
{
    partial class FormCLO
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox gb_CLO;
        private System.Windows.Forms.Label lab_Lev1;
        private System.Windows.Forms.Label lab_Tim1;
        private System.Windows.Forms.Label lab_Lev2;
        private System.Windows.Forms.Label lab_Tim2;
        private System.Windows.Forms.Label lab_TotalHours;
        private System.Windows.Forms.Label lab_Hours;
        private System.Windows.Forms.CheckBox chk_TmrReset;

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
            this.gb_CLO = new System.Windows.Forms.GroupBox();
            this.lab_Lev1 = new System.Windows.Forms.Label();
            this.lab_Tim1 = new System.Windows.Forms.Label();
            this.lab_Lev2 = new System.Windows.Forms.Label();
            this.lab_Tim2 = new System.Windows.Forms.Label();
            this.lab_TotalHours = new System.Windows.Forms.Label();
            this.lab_Hours = new System.Windows.Forms.Label();
            this.chk_TmrReset = new System.Windows.Forms.CheckBox();
            this.gb_CLO.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_CLO
            // 
            this.gb_CLO.Controls.Add(this.lab_Lev1);
            this.gb_CLO.Controls.Add(this.lab_Tim1);
            this.gb_CLO.Controls.Add(this.lab_Lev2);
            this.gb_CLO.Controls.Add(this.lab_Tim2);
            this.gb_CLO.Controls.Add(this.lab_TotalHours);
            this.gb_CLO.Controls.Add(this.lab_Hours);
            this.gb_CLO.Controls.Add(this.chk_TmrReset);
            this.gb_CLO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_CLO.Name = "gb_CLO";
            this.gb_CLO.TabIndex = 0;
            this.gb_CLO.TabStop = false;
            this.gb_CLO.Text = "Constant Lumen";
            // 
            // lab_Lev1
            // 
            this.lab_Lev1.AutoSize = true;
            this.lab_Lev1.Location = new System.Drawing.Point(15, 34);
            this.lab_Lev1.Name = "lab_Lev1";
            this.lab_Lev1.TabIndex = 0;
            this.lab_Lev1.Text = "Levels 1-7 (%):";
            // 
            // lab_Tim1
            // 
            this.lab_Tim1.AutoSize = true;
            this.lab_Tim1.Location = new System.Drawing.Point(15, 70);
            this.lab_Tim1.Name = "lab_Tim1";
            this.lab_Tim1.TabIndex = 1;
            this.lab_Tim1.Text = "Times 1-7 (kh):";
            // 
            // lab_Lev2
            // 
            this.lab_Lev2.AutoSize = true;
            this.lab_Lev2.Location = new System.Drawing.Point(15, 116);
            this.lab_Lev2.Name = "lab_Lev2";
            this.lab_Lev2.TabIndex = 2;
            this.lab_Lev2.Text = "Levels 8-14 (%):";
            // 
            // lab_Tim2
            // 
            this.lab_Tim2.AutoSize = true;
            this.lab_Tim2.Location = new System.Drawing.Point(15, 152);
            this.lab_Tim2.Name = "lab_Tim2";
            this.lab_Tim2.TabIndex = 3;
            this.lab_Tim2.Text = "Times 8-14 (kh):";
            // 
            // lab_TotalHours
            // 
            this.lab_TotalHours.AutoSize = true;
            this.lab_TotalHours.Location = new System.Drawing.Point(15, 198);
            this.lab_TotalHours.Name = "lab_TotalHours";
            this.lab_TotalHours.TabIndex = 4;
            this.lab_TotalHours.Text = "Total hours:";
            // 
            // lab_Hours
            // 
            this.lab_Hours.AutoSize = true;
            this.lab_Hours.Location = new System.Drawing.Point(170, 198);
            this.lab_Hours.Name = "lab_Hours";
            this.lab_Hours.TabIndex = 5;
            // 
            // chk_TmrReset
            // 
            this.chk_TmrReset.AutoSize = true;
            this.chk_TmrReset.Location = new System.Drawing.Point(15, 232);
            this.chk_TmrReset.Name = "chk_TmrReset";
            this.chk_TmrReset.Size = new System.Drawing.Size(200, 24);
            this.chk_TmrReset.TabIndex = 6;
            this.chk_TmrReset.Text = "Reset run hours";
            // 
            // FormCLO
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(820, 300);
            this.Controls.Add(this.gb_CLO);
            this.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormCLO";
            this.Text = "FormCLO";
            this.gb_CLO.ResumeLayout(false);
            this.gb_CLO.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

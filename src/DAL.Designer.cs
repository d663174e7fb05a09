namespace WindowsFormsApplication_AirSet
{
    partial class DAL
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lab_ShortAddr;
        private System.Windows.Forms.NumericUpDown nud_ShortAddr;
        private System.Windows.Forms.Label lab_DimmCurve;
        private System.Windows.Forms.NumericUpDown nud_DimmCurve;
        private System.Windows.Forms.Label lab_PowerOnLevel;
        private System.Windows.Forms.NumericUpDown nud_PowerOnLevel;
        private System.Windows.Forms.Label lab_SystemFailureLevel;
        private System.Windows.Forms.NumericUpDown nud_SystemFailureLevel;
        private System.Windows.Forms.Label lab_MinimumLevel;
        private System.Windows.Forms.NumericUpDown nud_MinimumLevel;
        private System.Windows.Forms.Label lab_MaximumLevel;
        private System.Windows.Forms.NumericUpDown nud_MaximumLevel;
        private System.Windows.Forms.Label lab_FadeRate;
        private System.Windows.Forms.NumericUpDown nud_FadeRate;
        private System.Windows.Forms.Label lab_FadeTime;
        private System.Windows.Forms.NumericUpDown nud_FadeTime;
        private System.Windows.Forms.Label lab_ExtFadeTimeBase;
        private System.Windows.Forms.NumericUpDown nud_ExtFadeTimeBase;
        private System.Windows.Forms.Label lab_ExtFadeTimeMult;
        private System.Windows.Forms.NumericUpDown nud_ExtFadeTimeMult;
        private System.Windows.Forms.Label lab_EOF;
        private System.Windows.Forms.NumericUpDown nud_EOF;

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
            this.lab_ShortAddr = new System.Windows.Forms.Label();
            this.nud_ShortAddr = new System.Windows.Forms.NumericUpDown();
            this.lab_DimmCurve = new System.Windows.Forms.Label();
            this.nud_DimmCurve = new System.Windows.Forms.NumericUpDown();
            this.lab_PowerOnLevel = new System.Windows.Forms.Label();
            this.nud_PowerOnLevel = new System.Windows.Forms.NumericUpDown();
            this.lab_SystemFailureLevel = new System.Windows.Forms.Label();
            this.nud_SystemFailureLevel = new System.Windows.Forms.NumericUpDown();
            this.lab_MinimumLevel = new System.Windows.Forms.Label();
            this.nud_MinimumLevel = new System.Windows.Forms.NumericUpDown();
            this.lab_MaximumLevel = new System.Windows.Forms.Label();
            this.nud_MaximumLevel = new System.Windows.Forms.NumericUpDown();
            this.lab_FadeRate = new System.Windows.Forms.Label();
            this.nud_FadeRate = new System.Windows.Forms.NumericUpDown();
            this.lab_FadeTime = new System.Windows.Forms.Label();
            this.nud_FadeTime = new System.Windows.Forms.NumericUpDown();
            this.lab_ExtFadeTimeBase = new System.Windows.Forms.Label();
            this.nud_ExtFadeTimeBase = new System.Windows.Forms.NumericUpDown();
            this.lab_ExtFadeTimeMult = new System.Windows.Forms.Label();
            this.nud_ExtFadeTimeMult = new System.Windows.Forms.NumericUpDown();
            this.lab_EOF = new System.Windows.Forms.Label();
            this.nud_EOF = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nud_ShortAddr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_DimmCurve)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_PowerOnLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_SystemFailureLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_MinimumLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_MaximumLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_FadeRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_FadeTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_ExtFadeTimeBase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_ExtFadeTimeMult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_EOF)).BeginInit();
            this.SuspendLayout();
            // 
            // lab_ShortAddr
            // 
            this.lab_ShortAddr.AutoSize = true;
            this.lab_ShortAddr.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_ShortAddr.Location = new System.Drawing.Point(10, 14);
            this.lab_ShortAddr.Name = "lab_ShortAddr";
            this.lab_ShortAddr.TabIndex = 0;
            this.lab_ShortAddr.Text = "Short address";
            // 
            // nud_ShortAddr
            // 
            this.nud_ShortAddr.Location = new System.Drawing.Point(160, 12);
            this.nud_ShortAddr.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nud_ShortAddr.Name = "nud_ShortAddr";
            this.nud_ShortAddr.Size = new System.Drawing.Size(100, 21);
            this.nud_ShortAddr.TabIndex = 1;
            // 
            // lab_DimmCurve
            // 
            this.lab_DimmCurve.AutoSize = true;
            this.lab_DimmCurve.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_DimmCurve.Location = new System.Drawing.Point(10, 48);
            this.lab_DimmCurve.Name = "lab_DimmCurve";
            this.lab_DimmCurve.TabIndex = 2;
            this.lab_DimmCurve.Text = "Dimming curve";
            // 
            // nud_DimmCurve
            // 
            this.nud_DimmCurve.Location = new System.Drawing.Point(160, 46);
            this.nud_DimmCurve.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nud_DimmCurve.Name = "nud_DimmCurve";
            this.nud_DimmCurve.Size = new System.Drawing.Size(100, 21);
            this.nud_DimmCurve.TabIndex = 3;
            // 
            // lab_PowerOnLevel
            // 
            this.lab_PowerOnLevel.AutoSize = true;
            this.lab_PowerOnLevel.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_PowerOnLevel.Location = new System.Drawing.Point(10, 82);
            this.lab_PowerOnLevel.Name = "lab_PowerOnLevel";
            this.lab_PowerOnLevel.TabIndex = 4;
            this.lab_PowerOnLevel.Text = "Power-on level";
            // 
            // nud_PowerOnLevel
            // 
            this.nud_PowerOnLevel.Location = new System.Drawing.Point(160, 80);
            this.nud_PowerOnLevel.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nud_PowerOnLevel.Name = "nud_PowerOnLevel";
            this.nud_PowerOnLevel.Size = new System.Drawing.Size(100, 21);
            this.nud_PowerOnLevel.TabIndex = 5;
            // 
            // lab_SystemFailureLevel
            // 
            this.lab_SystemFailureLevel.AutoSize = true;
            this.lab_SystemFailureLevel.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_SystemFailureLevel.Location = new System.Drawing.Point(10, 116);
            this.lab_SystemFailureLevel.Name = "lab_SystemFailureLevel";
            this.lab_SystemFailureLevel.TabIndex = 6;
            this.lab_SystemFailureLevel.Text = "System failure level";
            // 
            // nud_SystemFailureLevel
            // 
            this.nud_SystemFailureLevel.Location = new System.Drawing.Point(160, 114);
            this.nud_SystemFailureLevel.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nud_SystemFailureLevel.Name = "nud_SystemFailureLevel";
            this.nud_SystemFailureLevel.Size = new System.Drawing.Size(100, 21);
            this.nud_SystemFailureLevel.TabIndex = 7;
            // 
            // lab_MinimumLevel
            // 
            this.lab_MinimumLevel.AutoSize = true;
            this.lab_MinimumLevel.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_MinimumLevel.Location = new System.Drawing.Point(282, 14);
            this.lab_MinimumLevel.Name = "lab_MinimumLevel";
            this.lab_MinimumLevel.TabIndex = 8;
            this.lab_MinimumLevel.Text = "Minimum level";
            // 
            // nud_MinimumLevel
            // 
            this.nud_MinimumLevel.Location = new System.Drawing.Point(432, 12);
            this.nud_MinimumLevel.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nud_MinimumLevel.Name = "nud_MinimumLevel";
            this.nud_MinimumLevel.Size = new System.Drawing.Size(100, 21);
            this.nud_MinimumLevel.TabIndex = 9;
            // 
            // lab_MaximumLevel
            // 
            this.lab_MaximumLevel.AutoSize = true;
            this.lab_MaximumLevel.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_MaximumLevel.Location = new System.Drawing.Point(282, 48);
            this.lab_MaximumLevel.Name = "lab_MaximumLevel";
            this.lab_MaximumLevel.TabIndex = 10;
            this.lab_MaximumLevel.Text = "Maximum level";
            // 
            // nud_MaximumLevel
            // 
            this.nud_MaximumLevel.Location = new System.Drawing.Point(432, 46);
            this.nud_MaximumLevel.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nud_MaximumLevel.Name = "nud_MaximumLevel";
            this.nud_MaximumLevel.Size = new System.Drawing.Size(100, 21);
            this.nud_MaximumLevel.TabIndex = 11;
            // 
            // lab_FadeRate
            // 
            this.lab_FadeRate.AutoSize = true;
            this.lab_FadeRate.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_FadeRate.Location = new System.Drawing.Point(282, 82);
            this.lab_FadeRate.Name = "lab_FadeRate";
            this.lab_FadeRate.TabIndex = 12;
            this.lab_FadeRate.Text = "Fade rate";
            // 
            // nud_FadeRate
            // 
            this.nud_FadeRate.Location = new System.Drawing.Point(432, 80);
            this.nud_FadeRate.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nud_FadeRate.Name = "nud_FadeRate";
            this.nud_FadeRate.Size = new System.Drawing.Size(100, 21);
            this.nud_FadeRate.TabIndex = 13;
            // 
            // lab_FadeTime
            // 
            this.lab_FadeTime.AutoSize = true;
            this.lab_FadeTime.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_FadeTime.Location = new System.Drawing.Point(282, 116);
            this.lab_FadeTime.Name = "lab_FadeTime";
            this.lab_FadeTime.TabIndex = 14;
            this.lab_FadeTime.Text = "Fade time";
            // 
            // nud_FadeTime
            // 
            this.nud_FadeTime.Location = new System.Drawing.Point(432, 114);
            this.nud_FadeTime.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nud_FadeTime.Name = "nud_FadeTime";
            this.nud_FadeTime.Size = new System.Drawing.Size(100, 21);
            this.nud_FadeTime.TabIndex = 15;
            // 
            // lab_ExtFadeTimeBase
            // 
            this.lab_ExtFadeTimeBase.AutoSize = true;
            this.lab_ExtFadeTimeBase.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_ExtFadeTimeBase.Location = new System.Drawing.Point(554, 14);
            this.lab_ExtFadeTimeBase.Name = "lab_ExtFadeTimeBase";
            this.lab_ExtFadeTimeBase.TabIndex = 16;
            this.lab_ExtFadeTimeBase.Text = "Ext. fade time base";
            // 
            // nud_ExtFadeTimeBase
            // 
            this.nud_ExtFadeTimeBase.Location = new System.Drawing.Point(704, 12);
            this.nud_ExtFadeTimeBase.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nud_ExtFadeTimeBase.Name = "nud_ExtFadeTimeBase";
            this.nud_ExtFadeTimeBase.Size = new System.Drawing.Size(100, 21);
            this.nud_ExtFadeTimeBase.TabIndex = 17;
            this.nud_ExtFadeTimeBase.Enabled = false;
            // 
            // lab_ExtFadeTimeMult
            // 
            this.lab_ExtFadeTimeMult.AutoSize = true;
            this.lab_ExtFadeTimeMult.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_ExtFadeTimeMult.Location = new System.Drawing.Point(554, 48);
            this.lab_ExtFadeTimeMult.Name = "lab_ExtFadeTimeMult";
            this.lab_ExtFadeTimeMult.TabIndex = 18;
            this.lab_ExtFadeTimeMult.Text = "Ext. fade time mult.";
            // 
            // nud_ExtFadeTimeMult
            // 
            this.nud_ExtFadeTimeMult.Location = new System.Drawing.Point(704, 46);
            this.nud_ExtFadeTimeMult.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nud_ExtFadeTimeMult.Name = "nud_ExtFadeTimeMult";
            this.nud_ExtFadeTimeMult.Size = new System.Drawing.Size(100, 21);
            this.nud_ExtFadeTimeMult.TabIndex = 19;
            this.nud_ExtFadeTimeMult.Enabled = false;
            // 
            // lab_EOF
            // 
            this.lab_EOF.AutoSize = true;
            this.lab_EOF.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_EOF.Location = new System.Drawing.Point(554, 82);
            this.lab_EOF.Name = "lab_EOF";
            this.lab_EOF.TabIndex = 20;
            this.lab_EOF.Text = "EOF";
            // 
            // nud_EOF
            // 
            this.nud_EOF.Location = new System.Drawing.Point(704, 80);
            this.nud_EOF.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nud_EOF.Name = "nud_EOF";
            this.nud_EOF.Size = new System.Drawing.Size(100, 21);
            this.nud_EOF.TabIndex = 21;
            // 
            // DAL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(820, 250);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DAL";
            this.Text = "DAL";
            this.Controls.Add(this.lab_ShortAddr);
            this.Controls.Add(this.nud_ShortAddr);
            this.Controls.Add(this.lab_DimmCurve);
            this.Controls.Add(this.nud_DimmCurve);
            this.Controls.Add(this.lab_PowerOnLevel);
            this.Controls.Add(this.nud_PowerOnLevel);
            this.Controls.Add(this.lab_SystemFailureLevel);
            this.Controls.Add(this.nud_SystemFailureLevel);
            this.Controls.Add(this.lab_MinimumLevel);
            this.Controls.Add(this.nud_MinimumLevel);
            this.Controls.Add(this.lab_MaximumLevel);
            this.Controls.Add(this.nud_MaximumLevel);
            this.Controls.Add(this.lab_FadeRate);
            this.Controls.Add(this.nud_FadeRate);
            this.Controls.Add(this.lab_FadeTime);
            this.Controls.Add(this.nud_FadeTime);
            this.Controls.Add(this.lab_ExtFadeTimeBase);
            this.Controls.Add(this.nud_ExtFadeTimeBase);
            this.Controls.Add(this.lab_ExtFadeTimeMult);
            this.Controls.Add(this.nud_ExtFadeTimeMult);
            this.Controls.Add(this.lab_EOF);
            this.Controls.Add(this.nud_EOF);
            ((System.ComponentModel.ISupportInitialize)(this.nud_ShortAddr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_DimmCurve)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_PowerOnLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_SystemFailureLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_MinimumLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_MaximumLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_FadeRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_FadeTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_ExtFadeTimeBase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_ExtFadeTimeMult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_EOF)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

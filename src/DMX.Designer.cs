namespace WindowsFormsApplication_AirSet
{
    partial class DMX
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lab_ShortAddr;
        private System.Windows.Forms.NumericUpDown nud_ShortAddr;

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
            ((System.ComponentModel.ISupportInitialize)(this.nud_ShortAddr)).BeginInit();
            this.SuspendLayout();
            // 
            // lab_ShortAddr
            // 
            this.lab_ShortAddr.AutoSize = true;
            this.lab_ShortAddr.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_ShortAddr.Location = new System.Drawing.Point(10, 14);
            this.lab_ShortAddr.Name = "lab_ShortAddr";
            this.lab_ShortAddr.TabIndex = 0;
            this.lab_ShortAddr.Text = "DMX address";
            // 
            // nud_ShortAddr
            // 
            this.nud_ShortAddr.Location = new System.Drawing.Point(160, 12);
            this.nud_ShortAddr.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nud_ShortAddr.Name = "nud_ShortAddr";
            this.nud_ShortAddr.Size = new System.Drawing.Size(100, 21);
            this.nud_ShortAddr.TabIndex = 1;
            // 
            // DMX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(820, 250);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DMX";
            this.Text = "DMX";
            this.Controls.Add(this.lab_ShortAddr);
            this.Controls.Add(this.nud_ShortAddr);
            ((System.ComponentModel.ISupportInitialize)(this.nud_ShortAddr)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

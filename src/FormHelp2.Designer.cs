namespace WindowsFormsApplication_AirSet
{
    partial class FormHelp2
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lab_Mode;
        private System.Windows.Forms.Button bt_NfcGen2;
        private System.Windows.Forms.Button bt_NfcGen1;
        private System.Windows.Forms.Button bt_Cable;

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
            this.lab_Mode = new System.Windows.Forms.Label();
            this.bt_NfcGen2 = new System.Windows.Forms.Button();
            this.bt_NfcGen1 = new System.Windows.Forms.Button();
            this.bt_Cable = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lab_Mode
            // 
            this.lab_Mode.AutoSize = true;
            this.lab_Mode.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_Mode.Location = new System.Drawing.Point(20, 18);
            this.lab_Mode.Name = "lab_Mode";
            this.lab_Mode.TabIndex = 0;
            this.lab_Mode.Text = "Select the programmer:";
            // 
            // bt_NfcGen2
            // 
            this.bt_NfcGen2.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.bt_NfcGen2.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_NfcGen2.Location = new System.Drawing.Point(20, 55);
            this.bt_NfcGen2.Name = "bt_NfcGen2";
            this.bt_NfcGen2.Size = new System.Drawing.Size(110, 50);
            this.bt_NfcGen2.TabIndex = 1;
            this.bt_NfcGen2.Text = "NFC Gen2";
            this.bt_NfcGen2.UseVisualStyleBackColor = true;
            // 
            // bt_NfcGen1
            // 
            this.bt_NfcGen1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bt_NfcGen1.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_NfcGen1.Location = new System.Drawing.Point(145, 55);
            this.bt_NfcGen1.Name = "bt_NfcGen1";
            this.bt_NfcGen1.Size = new System.Drawing.Size(110, 50);
            this.bt_NfcGen1.TabIndex = 2;
            this.bt_NfcGen1.Text = "NFC Gen1";
            this.bt_NfcGen1.UseVisualStyleBackColor = true;
            // 
            // bt_Cable
            // 
            this.bt_Cable.DialogResult = System.Windows.Forms.DialogResult.No;
            this.bt_Cable.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_Cable.Location = new System.Drawing.Point(270, 55);
            this.bt_Cable.Name = "bt_Cable";
            this.bt_Cable.Size = new System.Drawing.Size(110, 50);
            this.bt_Cable.TabIndex = 3;
            this.bt_Cable.Text = "Cable";
            this.bt_Cable.UseVisualStyleBackColor = true;
            // 
            // FormHelp2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(400, 125);
            this.Controls.Add(this.lab_Mode);
            this.Controls.Add(this.bt_NfcGen2);
            this.Controls.Add(this.bt_NfcGen1);
            this.Controls.Add(this.bt_Cable);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormHelp2";
            this.ShowInTaskbar = false;
            this.Text = "Programmer";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

namespace WindowsFormsApplication_AirSet
{
    partial class FormHelp
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lab_Help;
        private System.Windows.Forms.Button bt_Close;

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
            this.lab_Help = new System.Windows.Forms.Label();
            this.bt_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lab_Help
            // 
            this.lab_Help.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_Help.Location = new System.Drawing.Point(20, 15);
            this.lab_Help.Name = "lab_Help";
            this.lab_Help.Size = new System.Drawing.Size(520, 300);
            this.lab_Help.TabIndex = 0;
            this.lab_Help.Text = "1. Mode: at start choose the programmer: NFC Gen2 (programmer on a serial port, then pick its port), " +
    "NFC Gen1 (NFC reader) or Cable. The PRG TYP and Cable buttons bring the choice back.\r\n\r\n" +
    "2. Read: put the driver on the programmer and click Read; its settings are shown. In NFC mode a second click stops reading.\r\n\r\n" +
    "3. Set the values on the main page and on the pages below it (Time Dimming, Constant Lumen, Thermal Protection, DALI2, D4i, DMX RDM).\r\n\r\n" +
    "4. Write: writes the settings shown to the driver. In NFC mode it goes on with the next driver until stopped; " +
    "the counter shows how many drivers are set.\r\n\r\n" +
    "5. Stop: ends a running NFC read or write.\r\n\r\n" +
    "6. Load / Save: takes the settings from a file / keeps them in a file.\r\n\r\n" +
    "7. Sync: stores the settings in the NFC Gen2 programmer under a profile name.";
            // 
            // bt_Close
            // 
            this.bt_Close.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bt_Close.Location = new System.Drawing.Point(465, 325);
            this.bt_Close.Name = "bt_Close";
            this.bt_Close.Size = new System.Drawing.Size(75, 25);
            this.bt_Close.TabIndex = 1;
            this.bt_Close.Text = "Close";
            this.bt_Close.UseVisualStyleBackColor = true;
            // 
            // FormHelp
            // 
            this.AcceptButton = this.bt_Close;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.bt_Close;
            this.ClientSize = new System.Drawing.Size(560, 365);
            this.Controls.Add(this.lab_Help);
            this.Controls.Add(this.bt_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormHelp";
            this.ShowInTaskbar = false;
            this.Text = "Help";
            this.ResumeLayout(false);

        }

        #endregion
    }
}

namespace WindowsFormsApplication_AirSet
{
    partial class D4i
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lab_GTIN;
        private System.Windows.Forms.NumericUpDown nud_GTIN;
        private System.Windows.Forms.Label lab_ID_Number;
        private System.Windows.Forms.NumericUpDown nud_ID_Number;
        private System.Windows.Forms.Label lab_Rated_Life;
        private System.Windows.Forms.NumericUpDown nud_Rated_Life;
        private System.Windows.Forms.Label lab_Rated_Temp;
        private System.Windows.Forms.NumericUpDown nud_Rated_Temp;
        private System.Windows.Forms.Label lab_Man_YY;
        private System.Windows.Forms.NumericUpDown nud_Man_YY;
        private System.Windows.Forms.Label lab_Man_WW;
        private System.Windows.Forms.NumericUpDown nud_Man_WW;
        private System.Windows.Forms.Label lab_InputPwr;
        private System.Windows.Forms.NumericUpDown nud_InputPwr;
        private System.Windows.Forms.Label lab_InputPwrMin;
        private System.Windows.Forms.NumericUpDown nud_InputPwrMin;
        private System.Windows.Forms.Label lab_AcVoltMin;
        private System.Windows.Forms.NumericUpDown nud_AcVoltMin;
        private System.Windows.Forms.Label lab_AcVoltMax;
        private System.Windows.Forms.NumericUpDown nud_AcVoltMax;
        private System.Windows.Forms.Label lab_LightOutput;
        private System.Windows.Forms.NumericUpDown nud_LightOutput;
        private System.Windows.Forms.Label lab_CRI;
        private System.Windows.Forms.NumericUpDown nud_CRI;
        private System.Windows.Forms.Label lab_CCT;
        private System.Windows.Forms.NumericUpDown nud_CCT;
        private System.Windows.Forms.Label lab_DisTyp;
        private System.Windows.Forms.NumericUpDown nud_DisTyp;
        private System.Windows.Forms.Label lab_Color;
        private System.Windows.Forms.TextBox tb_Color;
        private System.Windows.Forms.Label lab_Rated_Starts;
        private System.Windows.Forms.NumericUpDown nud_Rated_Starts;
        private System.Windows.Forms.Label lab_BPS_Sta;
        private System.Windows.Forms.NumericUpDown nud_BPS_Sta;
        private System.Windows.Forms.Label lab_ID_String;
        private System.Windows.Forms.TextBox tb_ID_String;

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
            this.lab_GTIN = new System.Windows.Forms.Label();
            this.nud_GTIN = new System.Windows.Forms.NumericUpDown();
            this.lab_ID_Number = new System.Windows.Forms.Label();
            this.nud_ID_Number = new System.Windows.Forms.NumericUpDown();
            this.lab_Rated_Life = new System.Windows.Forms.Label();
            this.nud_Rated_Life = new System.Windows.Forms.NumericUpDown();
            this.lab_Rated_Temp = new System.Windows.Forms.Label();
            this.nud_Rated_Temp = new System.Windows.Forms.NumericUpDown();
            this.lab_Man_YY = new System.Windows.Forms.Label();
            this.nud_Man_YY = new System.Windows.Forms.NumericUpDown();
            this.lab_Man_WW = new System.Windows.Forms.Label();
            this.nud_Man_WW = new System.Windows.Forms.NumericUpDown();
            this.lab_InputPwr = new System.Windows.Forms.Label();
            this.nud_InputPwr = new System.Windows.Forms.NumericUpDown();
            this.lab_InputPwrMin = new System.Windows.Forms.Label();
            this.nud_InputPwrMin = new System.Windows.Forms.NumericUpDown();
            this.lab_AcVoltMin = new System.Windows.Forms.Label();
            this.nud_AcVoltMin = new System.Windows.Forms.NumericUpDown();
            this.lab_AcVoltMax = new System.Windows.Forms.Label();
            this.nud_AcVoltMax = new System.Windows.Forms.NumericUpDown();
            this.lab_LightOutput = new System.Windows.Forms.Label();
            this.nud_LightOutput = new System.Windows.Forms.NumericUpDown();
            this.lab_CRI = new System.Windows.Forms.Label();
            this.nud_CRI = new System.Windows.Forms.NumericUpDown();
            this.lab_CCT = new System.Windows.Forms.Label();
            this.nud_CCT = new System.Windows.Forms.NumericUpDown();
            this.lab_DisTyp = new System.Windows.Forms.Label();
            this.nud_DisTyp = new System.Windows.Forms.NumericUpDown();
            this.lab_Color = new System.Windows.Forms.Label();
            this.tb_Color = new System.Windows.Forms.TextBox();
            this.lab_Rated_Starts = new System.Windows.Forms.Label();
            this.nud_Rated_Starts = new System.Windows.Forms.NumericUpDown();
            this.lab_BPS_Sta = new System.Windows.Forms.Label();
            this.nud_BPS_Sta = new System.Windows.Forms.NumericUpDown();
            this.lab_ID_String = new System.Windows.Forms.Label();
            this.tb_ID_String = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.nud_GTIN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_ID_Number)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Rated_Life)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Rated_Temp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Man_YY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Man_WW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_InputPwr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_InputPwrMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_AcVoltMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_AcVoltMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_LightOutput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_CRI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_CCT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_DisTyp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Rated_Starts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_BPS_Sta)).BeginInit();
            this.SuspendLayout();
            // 
            // lab_GTIN
            // 
            this.lab_GTIN.AutoSize = true;
            this.lab_GTIN.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_GTIN.Location = new System.Drawing.Point(10, 14);
            this.lab_GTIN.Name = "lab_GTIN";
            this.lab_GTIN.TabIndex = 0;
            this.lab_GTIN.Text = "GTIN";
            // 
            // nud_GTIN
            // 
            this.nud_GTIN.Location = new System.Drawing.Point(135, 12);
            this.nud_GTIN.Maximum = new decimal(new int[] {
            -1,
            -1,
            0,
            0});
            this.nud_GTIN.Name = "nud_GTIN";
            this.nud_GTIN.Size = new System.Drawing.Size(135, 21);
            this.nud_GTIN.TabIndex = 1;
            // 
            // lab_ID_Number
            // 
            this.lab_ID_Number.AutoSize = true;
            this.lab_ID_Number.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_ID_Number.Location = new System.Drawing.Point(10, 48);
            this.lab_ID_Number.Name = "lab_ID_Number";
            this.lab_ID_Number.TabIndex = 2;
            this.lab_ID_Number.Text = "ID number";
            // 
            // nud_ID_Number
            // 
            this.nud_ID_Number.Location = new System.Drawing.Point(135, 46);
            this.nud_ID_Number.Maximum = new decimal(new int[] {
            -1,
            -1,
            0,
            0});
            this.nud_ID_Number.Name = "nud_ID_Number";
            this.nud_ID_Number.Size = new System.Drawing.Size(135, 21);
            this.nud_ID_Number.TabIndex = 3;
            // 
            // lab_Rated_Life
            // 
            this.lab_Rated_Life.AutoSize = true;
            this.lab_Rated_Life.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_Rated_Life.Location = new System.Drawing.Point(10, 82);
            this.lab_Rated_Life.Name = "lab_Rated_Life";
            this.lab_Rated_Life.TabIndex = 4;
            this.lab_Rated_Life.Text = "Rated life";
            // 
            // nud_Rated_Life
            // 
            this.nud_Rated_Life.Location = new System.Drawing.Point(135, 80);
            this.nud_Rated_Life.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nud_Rated_Life.Name = "nud_Rated_Life";
            this.nud_Rated_Life.Size = new System.Drawing.Size(135, 21);
            this.nud_Rated_Life.TabIndex = 5;
            // 
            // lab_Rated_Temp
            // 
            this.lab_Rated_Temp.AutoSize = true;
            this.lab_Rated_Temp.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_Rated_Temp.Location = new System.Drawing.Point(10, 116);
            this.lab_Rated_Temp.Name = "lab_Rated_Temp";
            this.lab_Rated_Temp.TabIndex = 6;
            this.lab_Rated_Temp.Text = "Rated temperature";
            // 
            // nud_Rated_Temp
            // 
            this.nud_Rated_Temp.Location = new System.Drawing.Point(135, 114);
            this.nud_Rated_Temp.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nud_Rated_Temp.Name = "nud_Rated_Temp";
            this.nud_Rated_Temp.Size = new System.Drawing.Size(135, 21);
            this.nud_Rated_Temp.TabIndex = 7;
            // 
            // lab_Man_YY
            // 
            this.lab_Man_YY.AutoSize = true;
            this.lab_Man_YY.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_Man_YY.Location = new System.Drawing.Point(10, 150);
            this.lab_Man_YY.Name = "lab_Man_YY";
            this.lab_Man_YY.TabIndex = 8;
            this.lab_Man_YY.Text = "Manufacture year";
            // 
            // nud_Man_YY
            // 
            this.nud_Man_YY.Location = new System.Drawing.Point(135, 148);
            this.nud_Man_YY.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nud_Man_YY.Name = "nud_Man_YY";
            this.nud_Man_YY.Size = new System.Drawing.Size(135, 21);
            this.nud_Man_YY.TabIndex = 9;
            // 
            // lab_Man_WW
            // 
            this.lab_Man_WW.AutoSize = true;
            this.lab_Man_WW.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_Man_WW.Location = new System.Drawing.Point(10, 184);
            this.lab_Man_WW.Name = "lab_Man_WW";
            this.lab_Man_WW.TabIndex = 10;
            this.lab_Man_WW.Text = "Manufacture week";
            // 
            // nud_Man_WW
            // 
            this.nud_Man_WW.Location = new System.Drawing.Point(135, 182);
            this.nud_Man_WW.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nud_Man_WW.Name = "nud_Man_WW";
            this.nud_Man_WW.Size = new System.Drawing.Size(135, 21);
            this.nud_Man_WW.TabIndex = 11;
            // 
            // lab_InputPwr
            // 
            this.lab_InputPwr.AutoSize = true;
            this.lab_InputPwr.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_InputPwr.Location = new System.Drawing.Point(282, 14);
            this.lab_InputPwr.Name = "lab_InputPwr";
            this.lab_InputPwr.TabIndex = 12;
            this.lab_InputPwr.Text = "Input power";
            // 
            // nud_InputPwr
            // 
            this.nud_InputPwr.Location = new System.Drawing.Point(407, 12);
            this.nud_InputPwr.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nud_InputPwr.Name = "nud_InputPwr";
            this.nud_InputPwr.Size = new System.Drawing.Size(135, 21);
            this.nud_InputPwr.TabIndex = 13;
            // 
            // lab_InputPwrMin
            // 
            this.lab_InputPwrMin.AutoSize = true;
            this.lab_InputPwrMin.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_InputPwrMin.Location = new System.Drawing.Point(282, 48);
            this.lab_InputPwrMin.Name = "lab_InputPwrMin";
            this.lab_InputPwrMin.TabIndex = 14;
            this.lab_InputPwrMin.Text = "Input power min.";
            // 
            // nud_InputPwrMin
            // 
            this.nud_InputPwrMin.Location = new System.Drawing.Point(407, 46);
            this.nud_InputPwrMin.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nud_InputPwrMin.Name = "nud_InputPwrMin";
            this.nud_InputPwrMin.Size = new System.Drawing.Size(135, 21);
            this.nud_InputPwrMin.TabIndex = 15;
            // 
            // lab_AcVoltMin
            // 
            this.lab_AcVoltMin.AutoSize = true;
            this.lab_AcVoltMin.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_AcVoltMin.Location = new System.Drawing.Point(282, 82);
            this.lab_AcVoltMin.Name = "lab_AcVoltMin";
            this.lab_AcVoltMin.TabIndex = 16;
            this.lab_AcVoltMin.Text = "AC voltage min.";
            // 
            // nud_AcVoltMin
            // 
            this.nud_AcVoltMin.Location = new System.Drawing.Point(407, 80);
            this.nud_AcVoltMin.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nud_AcVoltMin.Name = "nud_AcVoltMin";
            this.nud_AcVoltMin.Size = new System.Drawing.Size(135, 21);
            this.nud_AcVoltMin.TabIndex = 17;
            // 
            // lab_AcVoltMax
            // 
            this.lab_AcVoltMax.AutoSize = true;
            this.lab_AcVoltMax.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_AcVoltMax.Location = new System.Drawing.Point(282, 116);
            this.lab_AcVoltMax.Name = "lab_AcVoltMax";
            this.lab_AcVoltMax.TabIndex = 18;
            this.lab_AcVoltMax.Text = "AC voltage max.";
            // 
            // nud_AcVoltMax
            // 
            this.nud_AcVoltMax.Location = new System.Drawing.Point(407, 114);
            this.nud_AcVoltMax.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nud_AcVoltMax.Name = "nud_AcVoltMax";
            this.nud_AcVoltMax.Size = new System.Drawing.Size(135, 21);
            this.nud_AcVoltMax.TabIndex = 19;
            // 
            // lab_LightOutput
            // 
            this.lab_LightOutput.AutoSize = true;
            this.lab_LightOutput.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_LightOutput.Location = new System.Drawing.Point(282, 150);
            this.lab_LightOutput.Name = "lab_LightOutput";
            this.lab_LightOutput.TabIndex = 20;
            this.lab_LightOutput.Text = "Light output";
            // 
            // nud_LightOutput
            // 
            this.nud_LightOutput.Location = new System.Drawing.Point(407, 148);
            this.nud_LightOutput.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.nud_LightOutput.Name = "nud_LightOutput";
            this.nud_LightOutput.Size = new System.Drawing.Size(135, 21);
            this.nud_LightOutput.TabIndex = 21;
            // 
            // lab_CRI
            // 
            this.lab_CRI.AutoSize = true;
            this.lab_CRI.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_CRI.Location = new System.Drawing.Point(282, 184);
            this.lab_CRI.Name = "lab_CRI";
            this.lab_CRI.TabIndex = 22;
            this.lab_CRI.Text = "CRI";
            // 
            // nud_CRI
            // 
            this.nud_CRI.Location = new System.Drawing.Point(407, 182);
            this.nud_CRI.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nud_CRI.Name = "nud_CRI";
            this.nud_CRI.Size = new System.Drawing.Size(135, 21);
            this.nud_CRI.TabIndex = 23;
            // 
            // lab_CCT
            // 
            this.lab_CCT.AutoSize = true;
            this.lab_CCT.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_CCT.Location = new System.Drawing.Point(554, 14);
            this.lab_CCT.Name = "lab_CCT";
            this.lab_CCT.TabIndex = 24;
            this.lab_CCT.Text = "CCT";
            // 
            // nud_CCT
            // 
            this.nud_CCT.Location = new System.Drawing.Point(679, 12);
            this.nud_CCT.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nud_CCT.Name = "nud_CCT";
            this.nud_CCT.Size = new System.Drawing.Size(135, 21);
            this.nud_CCT.TabIndex = 25;
            // 
            // lab_DisTyp
            // 
            this.lab_DisTyp.AutoSize = true;
            this.lab_DisTyp.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_DisTyp.Location = new System.Drawing.Point(554, 48);
            this.lab_DisTyp.Name = "lab_DisTyp";
            this.lab_DisTyp.TabIndex = 26;
            this.lab_DisTyp.Text = "Distribution type";
            // 
            // nud_DisTyp
            // 
            this.nud_DisTyp.Location = new System.Drawing.Point(679, 46);
            this.nud_DisTyp.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nud_DisTyp.Name = "nud_DisTyp";
            this.nud_DisTyp.Size = new System.Drawing.Size(135, 21);
            this.nud_DisTyp.TabIndex = 27;
            // 
            // lab_Color
            // 
            this.lab_Color.AutoSize = true;
            this.lab_Color.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_Color.Location = new System.Drawing.Point(554, 82);
            this.lab_Color.Name = "lab_Color";
            this.lab_Color.TabIndex = 28;
            this.lab_Color.Text = "Colour";
            // 
            // tb_Color
            // 
            this.tb_Color.Location = new System.Drawing.Point(679, 80);
            this.tb_Color.Name = "tb_Color";
            this.tb_Color.Size = new System.Drawing.Size(135, 21);
            this.tb_Color.TabIndex = 29;
            // 
            // lab_Rated_Starts
            // 
            this.lab_Rated_Starts.AutoSize = true;
            this.lab_Rated_Starts.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_Rated_Starts.Location = new System.Drawing.Point(554, 116);
            this.lab_Rated_Starts.Name = "lab_Rated_Starts";
            this.lab_Rated_Starts.TabIndex = 30;
            this.lab_Rated_Starts.Text = "Rated starts";
            // 
            // nud_Rated_Starts
            // 
            this.nud_Rated_Starts.Location = new System.Drawing.Point(679, 114);
            this.nud_Rated_Starts.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nud_Rated_Starts.Name = "nud_Rated_Starts";
            this.nud_Rated_Starts.Size = new System.Drawing.Size(135, 21);
            this.nud_Rated_Starts.TabIndex = 31;
            // 
            // lab_BPS_Sta
            // 
            this.lab_BPS_Sta.AutoSize = true;
            this.lab_BPS_Sta.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_BPS_Sta.Location = new System.Drawing.Point(554, 150);
            this.lab_BPS_Sta.Name = "lab_BPS_Sta";
            this.lab_BPS_Sta.TabIndex = 32;
            this.lab_BPS_Sta.Text = "BPS status";
            // 
            // nud_BPS_Sta
            // 
            this.nud_BPS_Sta.Location = new System.Drawing.Point(679, 148);
            this.nud_BPS_Sta.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nud_BPS_Sta.Name = "nud_BPS_Sta";
            this.nud_BPS_Sta.Size = new System.Drawing.Size(135, 21);
            this.nud_BPS_Sta.TabIndex = 33;
            // 
            // lab_ID_String
            // 
            this.lab_ID_String.AutoSize = true;
            this.lab_ID_String.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_ID_String.Location = new System.Drawing.Point(10, 218);
            this.lab_ID_String.Name = "lab_ID_String";
            this.lab_ID_String.TabIndex = 34;
            this.lab_ID_String.Text = "ID string";
            // 
            // tb_ID_String
            // 
            this.tb_ID_String.Location = new System.Drawing.Point(135, 216);
            this.tb_ID_String.Name = "tb_ID_String";
            this.tb_ID_String.Size = new System.Drawing.Size(669, 21);
            this.tb_ID_String.TabIndex = 35;
            this.tb_ID_String.TextChanged += new System.EventHandler(this.tb_ID_String_TextChanged);
            // 
            // D4i
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(820, 250);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "D4i";
            this.Text = "D4i";
            this.Controls.Add(this.lab_GTIN);
            this.Controls.Add(this.nud_GTIN);
            this.Controls.Add(this.lab_ID_Number);
            this.Controls.Add(this.nud_ID_Number);
            this.Controls.Add(this.lab_Rated_Life);
            this.Controls.Add(this.nud_Rated_Life);
            this.Controls.Add(this.lab_Rated_Temp);
            this.Controls.Add(this.nud_Rated_Temp);
            this.Controls.Add(this.lab_Man_YY);
            this.Controls.Add(this.nud_Man_YY);
            this.Controls.Add(this.lab_Man_WW);
            this.Controls.Add(this.nud_Man_WW);
            this.Controls.Add(this.lab_InputPwr);
            this.Controls.Add(this.nud_InputPwr);
            this.Controls.Add(this.lab_InputPwrMin);
            this.Controls.Add(this.nud_InputPwrMin);
            this.Controls.Add(this.lab_AcVoltMin);
            this.Controls.Add(this.nud_AcVoltMin);
            this.Controls.Add(this.lab_AcVoltMax);
            this.Controls.Add(this.nud_AcVoltMax);
            this.Controls.Add(this.lab_LightOutput);
            this.Controls.Add(this.nud_LightOutput);
            this.Controls.Add(this.lab_CRI);
            this.Controls.Add(this.nud_CRI);
            this.Controls.Add(this.lab_CCT);
            this.Controls.Add(this.nud_CCT);
            this.Controls.Add(this.lab_DisTyp);
            this.Controls.Add(this.nud_DisTyp);
            this.Controls.Add(this.lab_Color);
            this.Controls.Add(this.tb_Color);
            this.Controls.Add(this.lab_Rated_Starts);
            this.Controls.Add(this.nud_Rated_Starts);
            this.Controls.Add(this.lab_BPS_Sta);
            this.Controls.Add(this.nud_BPS_Sta);
            this.Controls.Add(this.lab_ID_String);
            this.Controls.Add(this.tb_ID_String);
            ((System.ComponentModel.ISupportInitialize)(this.nud_GTIN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_ID_Number)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Rated_Life)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Rated_Temp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Man_YY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Man_WW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_InputPwr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_InputPwrMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_AcVoltMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_AcVoltMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_LightOutput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_CRI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_CCT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_DisTyp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Rated_Starts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_BPS_Sta)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

namespace GalneZo
{
    partial class MainForm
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
            this.components = new System.ComponentModel.Container();
            this.btn_Start = new System.Windows.Forms.Button();
            this.btn_Stop = new System.Windows.Forms.Button();
            this.btn_Property = new System.Windows.Forms.Button();
            this.btn_LogSave = new System.Windows.Forms.Button();
            this.dgv_Data = new System.Windows.Forms.DataGridView();
            this.col_Time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Temperature = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Humidity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Rainfall = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_WindSpeed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Direction = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Gust = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_UVI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Light = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Pascal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tb_Log = new System.Windows.Forms.RichTextBox();
            this.SaveDialog = new System.Windows.Forms.SaveFileDialog();
            this.tm_Read = new System.Windows.Forms.Timer(this.components);
            this.tm_Cycle = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Data)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_Start
            // 
            this.btn_Start.Location = new System.Drawing.Point(12, 12);
            this.btn_Start.Name = "btn_Start";
            this.btn_Start.Size = new System.Drawing.Size(100, 28);
            this.btn_Start.TabIndex = 0;
            this.btn_Start.Text = "受信開始";
            this.btn_Start.UseVisualStyleBackColor = true;
            this.btn_Start.Click += new System.EventHandler(this.btn_Start_Click);
            // 
            // btn_Stop
            // 
            this.btn_Stop.Enabled = false;
            this.btn_Stop.Location = new System.Drawing.Point(118, 12);
            this.btn_Stop.Name = "btn_Stop";
            this.btn_Stop.Size = new System.Drawing.Size(100, 28);
            this.btn_Stop.TabIndex = 1;
            this.btn_Stop.Text = "受信停止";
            this.btn_Stop.UseVisualStyleBackColor = true;
            this.btn_Stop.Click += new System.EventHandler(this.btn_Stop_Click);
            // 
            // btn_Property
            // 
            this.btn_Property.Location = new System.Drawing.Point(224, 12);
            this.btn_Property.Name = "btn_Property";
            this.btn_Property.Size = new System.Drawing.Size(100, 28);
            this.btn_Property.TabIndex = 2;
            this.btn_Property.Text = "設定";
            this.btn_Property.UseVisualStyleBackColor = true;
            this.btn_Property.Click += new System.EventHandler(this.btn_Property_Click);
            // 
            // btn_LogSave
            // 
            this.btn_LogSave.Location = new System.Drawing.Point(330, 12);
            this.btn_LogSave.Name = "btn_LogSave";
            this.btn_LogSave.Size = new System.Drawing.Size(100, 28);
            this.btn_LogSave.TabIndex = 3;
            this.btn_LogSave.Text = "ログ保存";
            this.btn_LogSave.UseVisualStyleBackColor = true;
            this.btn_LogSave.Click += new System.EventHandler(this.btn_LogSave_Click);
            // 
            // dgv_Data
            // 
            this.dgv_Data.AllowUserToAddRows = false;
            this.dgv_Data.AllowUserToDeleteRows = false;
            this.dgv_Data.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_Data.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgv_Data.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_Time,
            this.col_Temperature,
            this.col_Humidity,
            this.col_Rainfall,
            this.col_WindSpeed,
            this.col_Direction,
            this.col_Gust,
            this.col_UVI,
            this.col_Light,
            this.col_Pascal});
            this.dgv_Data.Location = new System.Drawing.Point(12, 50);
            this.dgv_Data.Name = "dgv_Data";
            this.dgv_Data.ReadOnly = true;
            this.dgv_Data.RowHeadersVisible = false;
            this.dgv_Data.Size = new System.Drawing.Size(876, 90);
            this.dgv_Data.TabIndex = 4;
            // 
            // col_Time
            // 
            this.col_Time.HeaderText = "受信時刻";
            this.col_Time.Name = "col_Time";
            this.col_Time.ReadOnly = true;
            // 
            // col_Temperature
            // 
            this.col_Temperature.HeaderText = "温度(℃)";
            this.col_Temperature.Name = "col_Temperature";
            this.col_Temperature.ReadOnly = true;
            // 
            // col_Humidity
            // 
            this.col_Humidity.HeaderText = "湿度(%)";
            this.col_Humidity.Name = "col_Humidity";
            this.col_Humidity.ReadOnly = true;
            // 
            // col_Rainfall
            // 
            this.col_Rainfall.HeaderText = "雨量(mm)";
            this.col_Rainfall.Name = "col_Rainfall";
            this.col_Rainfall.ReadOnly = true;
            // 
            // col_WindSpeed
            // 
            this.col_WindSpeed.HeaderText = "風速(m/s)";
            this.col_WindSpeed.Name = "col_WindSpeed";
            this.col_WindSpeed.ReadOnly = true;
            // 
            // col_Direction
            // 
            this.col_Direction.HeaderText = "風向(°)";
            this.col_Direction.Name = "col_Direction";
            this.col_Direction.ReadOnly = true;
            // 
            // col_Gust
            // 
            this.col_Gust.HeaderText = "最大瞬間風速(m/s)";
            this.col_Gust.Name = "col_Gust";
            this.col_Gust.ReadOnly = true;
            // 
            // col_UVI
            // 
            this.col_UVI.HeaderText = "紫外線量";
            this.col_UVI.Name = "col_UVI";
            this.col_UVI.ReadOnly = true;
            // 
            // col_Light
            // 
            this.col_Light.HeaderText = "照度(lux)";
            this.col_Light.Name = "col_Light";
            this.col_Light.ReadOnly = true;
            // 
            // col_Pascal
            // 
            this.col_Pascal.HeaderText = "気圧(hPa)";
            this.col_Pascal.Name = "col_Pascal";
            this.col_Pascal.ReadOnly = true;
            // 
            // tb_Log
            // 
            this.tb_Log.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_Log.Location = new System.Drawing.Point(12, 150);
            this.tb_Log.Name = "tb_Log";
            this.tb_Log.ReadOnly = true;
            this.tb_Log.Size = new System.Drawing.Size(876, 318);
            this.tb_Log.TabIndex = 5;
            this.tb_Log.Text = "";
            // 
            // tm_Read
            // 
            this.tm_Read.Tick += new System.EventHandler(this.tm_Read_Tick);
            // 
            // tm_Cycle
            // 
            this.tm_Cycle.Tick += new System.EventHandler(this.tm_Cycle_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 480);
            this.Controls.Add(this.tb_Log);
            this.Controls.Add(this.dgv_Data);
            this.Controls.Add(this.btn_LogSave);
            this.Controls.Add(this.btn_Property);
            this.Controls.Add(this.btn_Stop);
            this.Controls.Add(this.btn_Start);
            this.Name = "MainForm";
            this.Text = "GalneZo";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Data)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btn_Start;
        private System.Windows.Forms.Button btn_Stop;
        private System.Windows.Forms.Button btn_Property;
        private System.Windows.Forms.Button btn_LogSave;
        private System.Windows.Forms.DataGridView dgv_Data;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Time;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Temperature;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Humidity;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Rainfall;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_WindSpeed;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Direction;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Gust;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_UVI;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Light;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Pascal;
        private System.Windows.Forms.RichTextBox tb_Log;
        private System.Windows.Forms.SaveFileDialog SaveDialog;
        private System.Windows.Forms.Timer tm_Read;
        private System.Windows.Forms.Timer tm_Cycle;
    }
}

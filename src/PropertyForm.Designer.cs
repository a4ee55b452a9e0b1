namespace GalneZo
{
    partial class PropertyForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertyForm));
            this.tb_MaxPascal = new System.Windows.Forms.TextBox();
            this.tb_MiniPascal = new System.Windows.Forms.TextBox();
            this.l_PascalLimit = new System.Windows.Forms.Label();
            this.l_pascal = new System.Windows.Forms.Label();
            this.tb_MaxLight = new System.Windows.Forms.TextBox();
            this.tb_MaxUVI = new System.Windows.Forms.TextBox();
            this.tb_MaxRainfall = new System.Windows.Forms.TextBox();
            this.tb_MaxGust = new System.Windows.Forms.TextBox();
            this.tb_MaxWindSpeed = new System.Windows.Forms.TextBox();
            this.tb_MaxHumidity = new System.Windows.Forms.TextBox();
            this.tb_MaxTemperature = new System.Windows.Forms.TextBox();
            this.l_Max = new System.Windows.Forms.Label();
            this.l_LightLimit = new System.Windows.Forms.Label();
            this.l_UVILimit = new System.Windows.Forms.Label();
            this.l_RainfallLimit = new System.Windows.Forms.Label();
            this.l_GustLimit = new System.Windows.Forms.Label();
            this.l_WindSpeedLimit = new System.Windows.Forms.Label();
            this.l_HumidityLimit = new System.Windows.Forms.Label();
            this.l_TemperatureLimit = new System.Windows.Forms.Label();
            this.tb_MiniLight = new System.Windows.Forms.TextBox();
            this.tb_MiniUVI = new System.Windows.Forms.TextBox();
            this.tb_MiniHumidity = new System.Windows.Forms.TextBox();
            this.tb_MiniTemperature = new System.Windows.Forms.TextBox();
            this.l_Mini = new System.Windows.Forms.Label();
            this.l_Light = new System.Windows.Forms.Label();
            this.l_UVI = new System.Windows.Forms.Label();
            this.l_Rainfall = new System.Windows.Forms.Label();
            this.l_Gust = new System.Windows.Forms.Label();
            this.l_Temperature = new System.Windows.Forms.Label();
            this.l_WindSpeed = new System.Windows.Forms.Label();
            this.l_Humidity = new System.Windows.Forms.Label();
            this.g_Coneect = new System.Windows.Forms.GroupBox();
            this.btn_InitData = new System.Windows.Forms.Button();
            this.l_CautionsOne = new System.Windows.Forms.Label();
            this.l_defdatabits = new System.Windows.Forms.Label();
            this.l_defhandshake = new System.Windows.Forms.Label();
            this.l_defstopbits = new System.Windows.Forms.Label();
            this.l_defparity = new System.Windows.Forms.Label();
            this.l_defbps = new System.Windows.Forms.Label();
            this.cb_DataBits = new System.Windows.Forms.ComboBox();
            this.cb_Handshake = new System.Windows.Forms.ComboBox();
            this.cb_StopBits = new System.Windows.Forms.ComboBox();
            this.cb_Parity = new System.Windows.Forms.ComboBox();
            this.cb_Bps = new System.Windows.Forms.ComboBox();
            this.cb_ComPort = new System.Windows.Forms.ComboBox();
            this.l_Handshake = new System.Windows.Forms.Label();
            this.l_StopBits = new System.Windows.Forms.Label();
            this.l_Parity = new System.Windows.Forms.Label();
            this.l_DataBits = new System.Windows.Forms.Label();
            this.l_Bps = new System.Windows.Forms.Label();
            this.l_ComPort = new System.Windows.Forms.Label();
            this.tab_Property = new System.Windows.Forms.TabControl();
            this.Connect = new System.Windows.Forms.TabPage();
            this.gb_slt15XX = new System.Windows.Forms.GroupBox();
            this.cb_selecttype = new System.Windows.Forms.ComboBox();
            this.l_type = new System.Windows.Forms.Label();
            this.CSVFileArea = new System.Windows.Forms.TabPage();
            this.gb_CSVFileArea = new System.Windows.Forms.GroupBox();
            this.cb_MakeCSV = new System.Windows.Forms.CheckBox();
            this.btn_PathDefault = new System.Windows.Forms.Button();
            this.tb_AreaSelect = new System.Windows.Forms.TextBox();
            this.btn_ChangeArea = new System.Windows.Forms.Button();
            this.l_FileName = new System.Windows.Forms.Label();
            this.g_DataCycle = new System.Windows.Forms.GroupBox();
            this.rb_Hour = new System.Windows.Forms.RadioButton();
            this.rb_Minute = new System.Windows.Forms.RadioButton();
            this.rb_Receive = new System.Windows.Forms.RadioButton();
            this.UsefulRange = new System.Windows.Forms.TabPage();
            this.g_UsefulRange = new System.Windows.Forms.GroupBox();
            this.tb_MiniRainfall = new System.Windows.Forms.TextBox();
            this.tb_MiniWindSpeed = new System.Windows.Forms.TextBox();
            this.tb_MiniGust = new System.Windows.Forms.TextBox();
            this.btn_PropertySave = new System.Windows.Forms.Button();
            this.SelectDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.g_Coneect.SuspendLayout();
            this.tab_Property.SuspendLayout();
            this.Connect.SuspendLayout();
            this.gb_slt15XX.SuspendLayout();
            this.CSVFileArea.SuspendLayout();
            this.gb_CSVFileArea.SuspendLayout();
            this.g_DataCycle.SuspendLayout();
            this.UsefulRange.SuspendLayout();
            this.g_UsefulRange.SuspendLayout();
            this.SuspendLayout();
            // 
            // tb_MaxPascal
            // 
            resources.ApplyResources(this.tb_MaxPascal, "tb_MaxPascal");
            this.tb_MaxPascal.Name = "tb_MaxPascal";
            this.tb_MaxPascal.ShortcutsEnabled = false;
            this.tb_MaxPascal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_MaxPascal_KeyPress);
            // 
            // tb_MiniPascal
            // 
            resources.ApplyResources(this.tb_MiniPascal, "tb_MiniPascal");
            this.tb_MiniPascal.Name = "tb_MiniPascal";
            this.tb_MiniPascal.ShortcutsEnabled = false;
            this.tb_MiniPascal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_MiniPascal_KeyPress);
            // 
            // l_PascalLimit
            // 
            resources.ApplyResources(this.l_PascalLimit, "l_PascalLimit");
            this.l_PascalLimit.Name = "l_PascalLimit";
            // 
            // l_pascal
            // 
            resources.ApplyResources(this.l_pascal, "l_pascal");
            this.l_pascal.Name = "l_pascal";
            // 
            // tb_MaxLight
            // 
            resources.ApplyResources(this.tb_MaxLight, "tb_MaxLight");
            this.tb_MaxLight.Name = "tb_MaxLight";
            this.tb_MaxLight.ShortcutsEnabled = false;
            this.tb_MaxLight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_MaxLight_KeyPress);
            // 
            // tb_MaxUVI
            // 
            resources.ApplyResources(this.tb_MaxUVI, "tb_MaxUVI");
            this.tb_MaxUVI.Name = "tb_MaxUVI";
            this.tb_MaxUVI.ShortcutsEnabled = false;
            this.tb_MaxUVI.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_MaxUVI_KeyPress);
            // 
            // tb_MaxRainfall
            // 
            resources.ApplyResources(this.tb_MaxRainfall, "tb_MaxRainfall");
            this.tb_MaxRainfall.Name = "tb_MaxRainfall";
            this.tb_MaxRainfall.ShortcutsEnabled = false;
            this.tb_MaxRainfall.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_MaxRainfall_KeyPress);
            // 
            // tb_MaxGust
            // 
            resources.ApplyResources(this.tb_MaxGust, "tb_MaxGust");
            this.tb_MaxGust.Name = "tb_MaxGust";
            this.tb_MaxGust.ShortcutsEnabled = false;
            this.tb_MaxGust.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_MaxGust_KeyPress);
            // 
            // tb_MaxWindSpeed
            // 
            resources.ApplyResources(this.tb_MaxWindSpeed, "tb_MaxWindSpeed");
            this.tb_MaxWindSpeed.Name = "tb_MaxWindSpeed";
            this.tb_MaxWindSpeed.ShortcutsEnabled = false;
            this.tb_MaxWindSpeed.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_MaxWindSpeed_KeyPress);
            // 
            // tb_MaxHumidity
            // 
            resources.ApplyResources(this.tb_MaxHumidity, "tb_MaxHumidity");
            this.tb_MaxHumidity.Name = "tb_MaxHumidity";
            this.tb_MaxHumidity.ShortcutsEnabled = false;
            this.tb_MaxHumidity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_MaxHumidity_KeyPress);
            // 
            // tb_MaxTemperature
            // 
            resources.ApplyResources(this.tb_MaxTemperature, "tb_MaxTemperature");
            this.tb_MaxTemperature.Name = "tb_MaxTemperature";
            this.tb_MaxTemperature.ShortcutsEnabled = false;
            this.tb_MaxTemperature.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_MaxTemperature_KeyPress);
            // 
            // l_Max
            // 
            resources.ApplyResources(this.l_Max, "l_Max");
            this.l_Max.Name = "l_Max";
            // 
            // l_LightLimit
            // 
            resources.ApplyResources(this.l_LightLimit, "l_LightLimit");
            this.l_LightLimit.Name = "l_LightLimit";
            // 
            // l_UVILimit
            // 
            resources.ApplyResources(this.l_UVILimit, "l_UVILimit");
            this.l_UVILimit.Name = "l_UVILimit";
            // 
            // l_RainfallLimit
            // 
            resources.ApplyResources(this.l_RainfallLimit, "l_RainfallLimit");
            this.l_RainfallLimit.Name = "l_RainfallLimit";
            // 
            // l_GustLimit
            // 
            resources.ApplyResources(this.l_GustLimit, "l_GustLimit");
            this.l_GustLimit.Name = "l_GustLimit";
            // 
            // l_WindSpeedLimit
            // 
            resources.ApplyResources(this.l_WindSpeedLimit, "l_WindSpeedLimit");
            this.l_WindSpeedLimit.Name = "l_WindSpeedLimit";
            // 
            // l_HumidityLimit
            // 
            resources.ApplyResources(this.l_HumidityLimit, "l_HumidityLimit");
            this.l_HumidityLimit.Name = "l_HumidityLimit";
            // 
            // l_TemperatureLimit
            // 
            resources.ApplyResources(this.l_TemperatureLimit, "l_TemperatureLimit");
            this.l_TemperatureLimit.Name = "l_TemperatureLimit";
            // 
            // tb_MiniLight
            // 
            resources.ApplyResources(this.tb_MiniLight, "tb_MiniLight");
            this.tb_MiniLight.Name = "tb_MiniLight";
            this.tb_MiniLight.ShortcutsEnabled = false;
            this.tb_MiniLight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_MiniLight_KeyPress);
            // 
            // tb_MiniUVI
            // 
            resources.ApplyResources(this.tb_MiniUVI, "tb_MiniUVI");
            this.tb_MiniUVI.Name = "tb_MiniUVI";
            this.tb_MiniUVI.ShortcutsEnabled = false;
            this.tb_MiniUVI.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_MiniUVI_KeyPress);
            // 
            // tb_MiniHumidity
            // 
            resources.ApplyResources(this.tb_MiniHumidity, "tb_MiniHumidity");
            this.tb_MiniHumidity.Name = "tb_MiniHumidity";
            this.tb_MiniHumidity.ShortcutsEnabled = false;
            this.tb_MiniHumidity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_MiniHumidity_KeyPress);
            // 
            // tb_MiniTemperature
            // 
            resources.ApplyResources(this.tb_MiniTemperature, "tb_MiniTemperature");
            this.tb_MiniTemperature.Name = "tb_MiniTemperature";
            this.tb_MiniTemperature.ShortcutsEnabled = false;
            this.tb_MiniTemperature.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_MiniTemperature_KeyPress);
            // 
            // l_Mini
            // 
            resources.ApplyResources(this.l_Mini, "l_Mini");
            this.l_Mini.Name = "l_Mini";
            // 
            // l_Light
            // 
            resources.ApplyResources(this.l_Light, "l_Light");
            this.l_Light.Name = "l_Light";
            // 
            // l_UVI
            // 
            resources.ApplyResources(this.l_UVI, "l_UVI");
            this.l_UVI.Name = "l_UVI";
            // 
            // l_Rainfall
            // 
            resources.ApplyResources(this.l_Rainfall, "l_Rainfall");
            this.l_Rainfall.Name = "l_Rainfall";
            // 
            // l_Gust
            // 
            resources.ApplyResources(this.l_Gust, "l_Gust");
            this.l_Gust.Name = "l_Gust";
            // 
            // l_Temperature
            // 
            resources.ApplyResources(this.l_Temperature, "l_Temperature");
            this.l_Temperature.Name = "l_Temperature";
            // 
            // l_WindSpeed
            // 
            resources.ApplyResources(this.l_WindSpeed, "l_WindSpeed");
            this.l_WindSpeed.Name = "l_WindSpeed";
            // 
            // l_Humidity
            // 
            resources.ApplyResources(this.l_Humidity, "l_Humidity");
            this.l_Humidity.Name = "l_Humidity";
            // 
            // g_Coneect
            // 
            this.g_Coneect.Controls.Add(this.btn_InitData);
            this.g_Coneect.Controls.Add(this.l_CautionsOne);
            this.g_Coneect.Controls.Add(this.l_defdatabits);
            this.g_Coneect.Controls.Add(this.l_defhandshake);
            this.g_Coneect.Controls.Add(this.l_defstopbits);
            this.g_Coneect.Controls.Add(this.l_defparity);
            this.g_Coneect.Controls.Add(this.l_defbps);
            this.g_Coneect.Controls.Add(this.cb_DataBits);
            this.g_Coneect.Controls.Add(this.cb_Handshake);
            this.g_Coneect.Controls.Add(this.cb_StopBits);
            this.g_Coneect.Controls.Add(this.cb_Parity);
            this.g_Coneect.Controls.Add(this.cb_Bps);
            this.g_Coneect.Controls.Add(this.cb_ComPort);
            this.g_Coneect.Controls.Add(this.l_Handshake);
            this.g_Coneect.Controls.Add(this.l_StopBits);
            this.g_Coneect.Controls.Add(this.l_Parity);
            this.g_Coneect.Controls.Add(this.l_DataBits);
            this.g_Coneect.Controls.Add(this.l_Bps);
            this.g_Coneect.Controls.Add(this.l_ComPort);
            resources.ApplyResources(this.g_Coneect, "g_Coneect");
            this.g_Coneect.Name = "g_Coneect";
            this.g_Coneect.TabStop = false;
            // 
            // btn_InitData
            // 
            resources.ApplyResources(this.btn_InitData, "btn_InitData");
            this.btn_InitData.Name = "btn_InitData";
            this.btn_InitData.UseVisualStyleBackColor = true;
            this.btn_InitData.Click += new System.EventHandler(this.btn_InitData_Click);
            // 
            // l_CautionsOne
            // 
            resources.ApplyResources(this.l_CautionsOne, "l_CautionsOne");
            this.l_CautionsOne.Name = "l_CautionsOne";
            // 
            // l_defdatabits
            // 
            resources.ApplyResources(this.l_defdatabits, "l_defdatabits");
            this.l_defdatabits.Name = "l_defdatabits";
            // 
            // l_defhandshake
            // 
            resources.ApplyResources(this.l_defhandshake, "l_defhandshake");
            this.l_defhandshake.Name = "l_defhandshake";
            // 
            // l_defstopbits
            // 
            resources.ApplyResources(this.l_defstopbits, "l_defstopbits");
            this.l_defstopbits.Name = "l_defstopbits";
            // 
            // l_defparity
            // 
            resources.ApplyResources(this.l_defparity, "l_defparity");
            this.l_defparity.Name = "l_defparity";
            // 
            // l_defbps
            // 
            resources.ApplyResources(this.l_defbps, "l_defbps");
            this.l_defbps.Name = "l_defbps";
            // 
            // cb_DataBits
            // 
            this.cb_DataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_DataBits.FormattingEnabled = true;
            this.cb_DataBits.Items.AddRange(new object[] {
            resources.GetString("cb_DataBits.Items"),
            resources.GetString("cb_DataBits.Items1")});
            resources.ApplyResources(this.cb_DataBits, "cb_DataBits");
            this.cb_DataBits.Name = "cb_DataBits";
            // 
            // cb_Handshake
            // 
            this.cb_Handshake.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Handshake.FormattingEnabled = true;
            this.cb_Handshake.Items.AddRange(new object[] {
            resources.GetString("cb_Handshake.Items"),
            resources.GetString("cb_Handshake.Items1"),
            resources.GetString("cb_Handshake.Items2")});
            resources.ApplyResources(this.cb_Handshake, "cb_Handshake");
            this.cb_Handshake.Name = "cb_Handshake";
            this.cb_Handshake.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cb_Handshake_KeyPress);
            // 
            // cb_StopBits
            // 
            this.cb_StopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_StopBits.FormattingEnabled = true;
            this.cb_StopBits.Items.AddRange(new object[] {
            resources.GetString("cb_StopBits.Items"),
            resources.GetString("cb_StopBits.Items1")});
            resources.ApplyResources(this.cb_StopBits, "cb_StopBits");
            this.cb_StopBits.Name = "cb_StopBits";
            this.cb_StopBits.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cb_StopBits_KeyPress);
            // 
            // cb_Parity
            // 
            this.cb_Parity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Parity.FormattingEnabled = true;
            this.cb_Parity.Items.AddRange(new object[] {
            resources.GetString("cb_Parity.Items"),
            resources.GetString("cb_Parity.Items1"),
            resources.GetString("cb_Parity.Items2")});
            resources.ApplyResources(this.cb_Parity, "cb_Parity");
            this.cb_Parity.Name = "cb_Parity";
            this.cb_Parity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cb_Parity_KeyPress);
            // 
            // cb_Bps
            // 
            this.cb_Bps.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Bps.FormattingEnabled = true;
            this.cb_Bps.Items.AddRange(new object[] {
            resources.GetString("cb_Bps.Items"),
            resources.GetString("cb_Bps.Items1"),
            resources.GetString("cb_Bps.Items2"),
            resources.GetString("cb_Bps.Items3")});
            resources.ApplyResources(this.cb_Bps, "cb_Bps");
            this.cb_Bps.Name = "cb_Bps";
            this.cb_Bps.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cb_Bps_KeyPress);
            // 
            // cb_ComPort
            // 
            this.cb_ComPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_ComPort.FormattingEnabled = true;
            resources.ApplyResources(this.cb_ComPort, "cb_ComPort");
            this.cb_ComPort.Name = "cb_ComPort";
            this.cb_ComPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cb_ComPort_KeyPress);
            // 
            // l_Handshake
            // 
            resources.ApplyResources(this.l_Handshake, "l_Handshake");
            this.l_Handshake.Name = "l_Handshake";
            // 
            // l_StopBits
            // 
            resources.ApplyResources(this.l_StopBits, "l_StopBits");
            this.l_StopBits.Name = "l_StopBits";
            // 
            // l_Parity
            // 
            resources.ApplyResources(this.l_Parity, "l_Parity");
            this.l_Parity.Name = "l_Parity";
            // 
            // l_DataBits
            // 
            resources.ApplyResources(this.l_DataBits, "l_DataBits");
            this.l_DataBits.Name = "l_DataBits";
            // 
            // l_Bps
            // 
            resources.ApplyResources(this.l_Bps, "l_Bps");
            this.l_Bps.Name = "l_Bps";
            // 
            // l_ComPort
            // 
            resources.ApplyResources(this.l_ComPort, "l_ComPort");
            this.l_ComPort.Name = "l_ComPort";
            // 
            // tab_Property
            // 
            this.tab_Property.Controls.Add(this.Connect);
            this.tab_Property.Controls.Add(this.CSVFileArea);
            this.tab_Property.Controls.Add(this.UsefulRange);
            resources.ApplyResources(this.tab_Property, "tab_Property");
            this.tab_Property.Name = "tab_Property";
            this.tab_Property.SelectedIndex = 0;
            // 
            // Connect
            // 
            this.Connect.Controls.Add(this.gb_slt15XX);
            this.Connect.Controls.Add(this.g_Coneect);
            resources.ApplyResources(this.Connect, "Connect");
            this.Connect.Name = "Connect";
            this.Connect.UseVisualStyleBackColor = true;
            // 
            // gb_slt15XX
            // 
            this.gb_slt15XX.Controls.Add(this.cb_selecttype);
            this.gb_slt15XX.Controls.Add(this.l_type);
            resources.ApplyResources(this.gb_slt15XX, "gb_slt15XX");
            this.gb_slt15XX.Name = "gb_slt15XX";
            this.gb_slt15XX.TabStop = false;
            // 
            // cb_selecttype
            // 
            this.cb_selecttype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_selecttype.FormattingEnabled = true;
            this.cb_selecttype.Items.AddRange(new object[] {
            resources.GetString("cb_selecttype.Items"),
            resources.GetString("cb_selecttype.Items1"),
            resources.GetString("cb_selecttype.Items2")});
            resources.ApplyResources(this.cb_selecttype, "cb_selecttype");
            this.cb_selecttype.Name = "cb_selecttype";
            this.cb_selecttype.Tag = "25";
            this.cb_selecttype.SelectedIndexChanged += new System.EventHandler(this.cb_selecttype_SelectedIndexChanged);
            // 
            // l_type
            // 
            resources.ApplyResources(this.l_type, "l_type");
            this.l_type.Name = "l_type";
            // 
            // CSVFileArea
            // 
            this.CSVFileArea.Controls.Add(this.gb_CSVFileArea);
            this.CSVFileArea.Controls.Add(this.g_DataCycle);
            resources.ApplyResources(this.CSVFileArea, "CSVFileArea");
            this.CSVFileArea.Name = "CSVFileArea";
            this.CSVFileArea.UseVisualStyleBackColor = true;
            // 
            // gb_CSVFileArea
            // 
            this.gb_CSVFileArea.Controls.Add(this.cb_MakeCSV);
            this.gb_CSVFileArea.Controls.Add(this.btn_PathDefault);
            this.gb_CSVFileArea.Controls.Add(this.tb_AreaSelect);
            this.gb_CSVFileArea.Controls.Add(this.btn_ChangeArea);
            this.gb_CSVFileArea.Controls.Add(this.l_FileName);
            resources.ApplyResources(this.gb_CSVFileArea, "gb_CSVFileArea");
            this.gb_CSVFileArea.Name = "gb_CSVFileArea";
            this.gb_CSVFileArea.TabStop = false;
            // 
            // cb_MakeCSV
            // 
            resources.ApplyResources(this.cb_MakeCSV, "cb_MakeCSV");
            this.cb_MakeCSV.Checked = true;
            this.cb_MakeCSV.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_MakeCSV.Name = "cb_MakeCSV";
            this.cb_MakeCSV.UseVisualStyleBackColor = true;
            this.cb_MakeCSV.CheckedChanged += new System.EventHandler(this.cb_MakeCSV_CheckedChanged);
            // 
            // btn_PathDefault
            // 
            resources.ApplyResources(this.btn_PathDefault, "btn_PathDefault");
            this.btn_PathDefault.Name = "btn_PathDefault";
            this.btn_PathDefault.UseVisualStyleBackColor = true;
            this.btn_PathDefault.Click += new System.EventHandler(this.btn_PathDefault_Click);
            // 
            // tb_AreaSelect
            // 
            resources.ApplyResources(this.tb_AreaSelect, "tb_AreaSelect");
            this.tb_AreaSelect.Name = "tb_AreaSelect";
            this.tb_AreaSelect.ReadOnly = true;
            this.tb_AreaSelect.ShortcutsEnabled = false;
            // 
            // btn_ChangeArea
            // 
            resources.ApplyResources(this.btn_ChangeArea, "btn_ChangeArea");
            this.btn_ChangeArea.Name = "btn_ChangeArea";
            this.btn_ChangeArea.UseVisualStyleBackColor = true;
            this.btn_ChangeArea.Click += new System.EventHandler(this.btn_ChangeArea_Click);
            // 
            // l_FileName
            // 
            resources.ApplyResources(this.l_FileName, "l_FileName");
            this.l_FileName.Name = "l_FileName";
            // 
            // g_DataCycle
            // 
            this.g_DataCycle.Controls.Add(this.rb_Hour);
            this.g_DataCycle.Controls.Add(this.rb_Minute);
            this.g_DataCycle.Controls.Add(this.rb_Receive);
            resources.ApplyResources(this.g_DataCycle, "g_DataCycle");
            this.g_DataCycle.Name = "g_DataCycle";
            this.g_DataCycle.TabStop = false;
            // 
            // rb_Hour
            // 
            resources.ApplyResources(this.rb_Hour, "rb_Hour");
            this.rb_Hour.Checked = true;
            this.rb_Hour.Name = "rb_Hour";
            this.rb_Hour.TabStop = true;
            this.rb_Hour.UseVisualStyleBackColor = true;
            // 
            // rb_Minute
            // 
            resources.ApplyResources(this.rb_Minute, "rb_Minute");
            this.rb_Minute.Name = "rb_Minute";
            this.rb_Minute.UseVisualStyleBackColor = true;
            // 
            // rb_Receive
            // 
            resources.ApplyResources(this.rb_Receive, "rb_Receive");
            this.rb_Receive.Name = "rb_Receive";
            this.rb_Receive.UseVisualStyleBackColor = true;
            // 
            // UsefulRange
            // 
            this.UsefulRange.Controls.Add(this.g_UsefulRange);
            resources.ApplyResources(this.UsefulRange, "UsefulRange");
            this.UsefulRange.Name = "UsefulRange";
            this.UsefulRange.UseVisualStyleBackColor = true;
            // 
            // g_UsefulRange
            // 
            this.g_UsefulRange.Controls.Add(this.tb_MiniRainfall);
            this.g_UsefulRange.Controls.Add(this.l_Mini);
            this.g_UsefulRange.Controls.Add(this.tb_MaxPascal);
            this.g_UsefulRange.Controls.Add(this.l_Humidity);
            this.g_UsefulRange.Controls.Add(this.tb_MiniPascal);
            this.g_UsefulRange.Controls.Add(this.l_WindSpeed);
            this.g_UsefulRange.Controls.Add(this.l_PascalLimit);
            this.g_UsefulRange.Controls.Add(this.l_Temperature);
            this.g_UsefulRange.Controls.Add(this.l_pascal);
            this.g_UsefulRange.Controls.Add(this.l_Gust);
            this.g_UsefulRange.Controls.Add(this.tb_MaxLight);
            this.g_UsefulRange.Controls.Add(this.l_Rainfall);
            this.g_UsefulRange.Controls.Add(this.tb_MaxUVI);
            this.g_UsefulRange.Controls.Add(this.l_UVI);
            this.g_UsefulRange.Controls.Add(this.tb_MaxRainfall);
            this.g_UsefulRange.Controls.Add(this.l_Light);
            this.g_UsefulRange.Controls.Add(this.tb_MaxGust);
            this.g_UsefulRange.Controls.Add(this.tb_MiniTemperature);
            this.g_UsefulRange.Controls.Add(this.tb_MaxWindSpeed);
            this.g_UsefulRange.Controls.Add(this.tb_MiniHumidity);
            this.g_UsefulRange.Controls.Add(this.tb_MaxHumidity);
            this.g_UsefulRange.Controls.Add(this.tb_MiniWindSpeed);
            this.g_UsefulRange.Controls.Add(this.tb_MaxTemperature);
            this.g_UsefulRange.Controls.Add(this.tb_MiniGust);
            this.g_UsefulRange.Controls.Add(this.l_Max);
            this.g_UsefulRange.Controls.Add(this.tb_MiniUVI);
            this.g_UsefulRange.Controls.Add(this.l_LightLimit);
            this.g_UsefulRange.Controls.Add(this.tb_MiniLight);
            this.g_UsefulRange.Controls.Add(this.l_UVILimit);
            this.g_UsefulRange.Controls.Add(this.l_TemperatureLimit);
            this.g_UsefulRange.Controls.Add(this.l_RainfallLimit);
            this.g_UsefulRange.Controls.Add(this.l_HumidityLimit);
            this.g_UsefulRange.Controls.Add(this.l_GustLimit);
            this.g_UsefulRange.Controls.Add(this.l_WindSpeedLimit);
            resources.ApplyResources(this.g_UsefulRange, "g_UsefulRange");
            this.g_UsefulRange.Name = "g_UsefulRange";
            this.g_UsefulRange.TabStop = false;
            // 
            // tb_MiniRainfall
            // 
            resources.ApplyResources(this.tb_MiniRainfall, "tb_MiniRainfall");
            this.tb_MiniRainfall.Name = "tb_MiniRainfall";
            this.tb_MiniRainfall.ShortcutsEnabled = false;
            this.tb_MiniRainfall.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_MiniRainfall_KeyPress);
            // 
            // tb_MiniWindSpeed
            // 
            resources.ApplyResources(this.tb_MiniWindSpeed, "tb_MiniWindSpeed");
            this.tb_MiniWindSpeed.Name = "tb_MiniWindSpeed";
            this.tb_MiniWindSpeed.ShortcutsEnabled = false;
            this.tb_MiniWindSpeed.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_MiniWindSpeed_KeyPress);
            // 
            // tb_MiniGust
            // 
            resources.ApplyResources(this.tb_MiniGust, "tb_MiniGust");
            this.tb_MiniGust.Name = "tb_MiniGust";
            this.tb_MiniGust.ShortcutsEnabled = false;
            this.tb_MiniGust.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_MiniGust_KeyPress);
            // 
            // btn_PropertySave
            // 
            resources.ApplyResources(this.btn_PropertySave, "btn_PropertySave");
            this.btn_PropertySave.Name = "btn_PropertySave";
            this.btn_PropertySave.UseVisualStyleBackColor = true;
            this.btn_PropertySave.Click += new System.EventHandler(this.btn_PropertySave_Click);
            // 
            // btn_Cancel
            // 
            resources.ApplyResources(this.btn_Cancel, "btn_Cancel");
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // PropertyForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_PropertySave);
            this.Controls.Add(this.tab_Property);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PropertyForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PropertyForm_FormClosing);
            this.Load += new System.EventHandler(this.Property_Load);
            this.g_Coneect.ResumeLayout(false);
            this.g_Coneect.PerformLayout();
            this.tab_Property.ResumeLayout(false);
            this.Connect.ResumeLayout(false);
            this.gb_slt15XX.ResumeLayout(false);
            this.gb_slt15XX.PerformLayout();
            this.CSVFileArea.ResumeLayout(false);
            this.gb_CSVFileArea.ResumeLayout(false);
            this.gb_CSVFileArea.PerformLayout();
            this.g_DataCycle.ResumeLayout(false);
            this.g_DataCycle.PerformLayout();
            this.UsefulRange.ResumeLayout(false);
            this.g_UsefulRange.ResumeLayout(false);
            this.g_UsefulRange.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label l_Gust;
        private System.Windows.Forms.Label l_Temperature;
        private System.Windows.Forms.Label l_WindSpeed;
        private System.Windows.Forms.Label l_Humidity;
        private System.Windows.Forms.Label l_Light;
        private System.Windows.Forms.Label l_UVI;
        private System.Windows.Forms.Label l_Rainfall;
        private System.Windows.Forms.Label l_Mini;
        private System.Windows.Forms.GroupBox g_Coneect;
        private System.Windows.Forms.ComboBox cb_Parity;
        private System.Windows.Forms.ComboBox cb_Bps;
        private System.Windows.Forms.ComboBox cb_ComPort;
        private System.Windows.Forms.Label l_Handshake;
        private System.Windows.Forms.Label l_StopBits;
        private System.Windows.Forms.Label l_Parity;
        private System.Windows.Forms.Label l_DataBits;
        private System.Windows.Forms.Label l_Bps;
        private System.Windows.Forms.Label l_ComPort;
        private System.Windows.Forms.ComboBox cb_StopBits;
        private System.Windows.Forms.TabControl tab_Property;
        private System.Windows.Forms.TabPage UsefulRange;
        private System.Windows.Forms.TabPage Connect;
        private System.Windows.Forms.Button btn_PropertySave;
        private System.Windows.Forms.Label l_LightLimit;
        private System.Windows.Forms.Label l_UVILimit;
        private System.Windows.Forms.Label l_RainfallLimit;
        private System.Windows.Forms.Label l_GustLimit;
        private System.Windows.Forms.Label l_WindSpeedLimit;
        private System.Windows.Forms.Label l_HumidityLimit;
        private System.Windows.Forms.Label l_TemperatureLimit;
        private System.Windows.Forms.ComboBox cb_Handshake;
        private System.Windows.Forms.Label l_Max;
        private System.Windows.Forms.TabPage CSVFileArea;
        private System.Windows.Forms.GroupBox g_DataCycle;
        private System.Windows.Forms.RadioButton rb_Hour;
        private System.Windows.Forms.RadioButton rb_Minute;
        private System.Windows.Forms.RadioButton rb_Receive;
        private System.Windows.Forms.GroupBox gb_CSVFileArea;
        private System.Windows.Forms.Button btn_ChangeArea;
        private System.Windows.Forms.Label l_FileName;
        private System.Windows.Forms.TextBox tb_AreaSelect;
        private System.Windows.Forms.FolderBrowserDialog SelectDialog;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_PathDefault;
        private System.Windows.Forms.CheckBox cb_MakeCSV;
        private System.Windows.Forms.ComboBox cb_DataBits;
        private System.Windows.Forms.Label l_defdatabits;
        private System.Windows.Forms.Label l_defhandshake;
        private System.Windows.Forms.Label l_defstopbits;
        private System.Windows.Forms.Label l_defparity;
        private System.Windows.Forms.Label l_defbps;
        private System.Windows.Forms.Label l_CautionsOne;
        private System.Windows.Forms.Button btn_InitData;
        private System.Windows.Forms.Label l_PascalLimit;
        private System.Windows.Forms.Label l_pascal;
        private System.Windows.Forms.GroupBox gb_slt15XX;
        private System.Windows.Forms.ComboBox cb_selecttype;
        private System.Windows.Forms.Label l_type;
        private System.Windows.Forms.TextBox tb_MaxPascal;
        private System.Windows.Forms.TextBox tb_MiniPascal;
        private System.Windows.Forms.TextBox tb_MaxLight;
        private System.Windows.Forms.TextBox tb_MaxUVI;
        private System.Windows.Forms.TextBox tb_MaxRainfall;
        private System.Windows.Forms.TextBox tb_MaxGust;
        private System.Windows.Forms.TextBox tb_MaxWindSpeed;
        private System.Windows.Forms.TextBox tb_MaxHumidity;
        private System.Windows.Forms.TextBox tb_MaxTemperature;
        private System.Windows.Forms.TextBox tb_MiniLight;
        private System.Windows.Forms.TextBox tb_MiniUVI;
        private System.Windows.Forms.TextBox tb_MiniHumidity;
        private System.Windows.Forms.TextBox tb_MiniTemperature;
        private System.Windows.Forms.GroupBox g_UsefulRange;
        private System.Windows.Forms.TextBox tb_MiniGust;
        private System.Windows.Forms.TextBox tb_MiniWindSpeed;
        private System.Windows.Forms.TextBox tb_MiniRainfall;
    }
}

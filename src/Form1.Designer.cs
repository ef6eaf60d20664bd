namespace LORLANO
{
    partial class Form1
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.comports = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.ConnectButton = new System.Windows.Forms.Button();
            this.AlarmInfo = new System.Windows.Forms.Label();
            this.ComRcvTimer = new System.Windows.Forms.Timer(this.components);
            this.ConnectTimer = new System.Windows.Forms.Timer(this.components);
            this.SetTimeButton = new System.Windows.Forms.Button();
            this.MainTabControl = new System.Windows.Forms.TabControl();
            this.MOAtabPage = new System.Windows.Forms.TabPage();
            this.MOAExportButton = new System.Windows.Forms.Button();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.dataSet1 = new System.Data.DataSet();
            this.MOAdataTable = new System.Data.DataTable();
            this.SNO = new System.Data.DataColumn();
            this.TestDT = new System.Data.DataColumn();
            this.TestMod = new System.Data.DataColumn();
            this.HestVol = new System.Data.DataColumn();
            this.ELVol = new System.Data.DataColumn();
            this.EHVol = new System.Data.DataColumn();
            this.U1mA = new System.Data.DataColumn();
            this.LeakCurrent = new System.Data.DataColumn();
            this.Qualified = new System.Data.DataColumn();
            this.MOAinfo = new System.Windows.Forms.Label();
            this.MOAClrButton = new System.Windows.Forms.Button();
            this.MOAGetButton = new System.Windows.Forms.Button();
            this.GDTtabPage = new System.Windows.Forms.TabPage();
            this.GDTExportButton = new System.Windows.Forms.Button();
            this.GDTinfo = new System.Windows.Forms.Label();
            this.GDTClrButton = new System.Windows.Forms.Button();
            this.GDTGetButton = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.序号DataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.测试时间DataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.模式DataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.预置电压 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.合格下限DataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.合格上限DataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.点火电压DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.合格DataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataSet2 = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.GDTsno = new System.Data.DataColumn();
            this.GDTtestDT = new System.Data.DataColumn();
            this.GDTmod = new System.Data.DataColumn();
            this.GDTelvol = new System.Data.DataColumn();
            this.GDTehvol = new System.Data.DataColumn();
            this.GDTsparkVol = new System.Data.DataColumn();
            this.GDTQualified = new System.Data.DataColumn();
            this.GDTPresetVol = new System.Data.DataColumn();
            this.MOHtabPage = new System.Windows.Forms.TabPage();
            this.MOHExportButton = new System.Windows.Forms.Button();
            this.MOHinfo = new System.Windows.Forms.Label();
            this.MOHClrButton = new System.Windows.Forms.Button();
            this.MOHGetButton = new System.Windows.Forms.Button();
            this.dataGridView3 = new System.Windows.Forms.DataGridView();
            this.序号DataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.测试时间DataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.模式DataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.测试电压DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.绝缘电阻DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.吸收比DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.极化指数DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataSet3 = new System.Data.DataSet();
            this.dataTable2 = new System.Data.DataTable();
            this.MOHsno = new System.Data.DataColumn();
            this.MOHtestDT = new System.Data.DataColumn();
            this.MOHmod = new System.Data.DataColumn();
            this.MOHtestvol = new System.Data.DataColumn();
            this.R15s = new System.Data.DataColumn();
            this.DAR = new System.Data.DataColumn();
            this.PI = new System.Data.DataColumn();
            this.ExportProgressBar = new System.Windows.Forms.ProgressBar();
            this.ConnChkTimer = new System.Windows.Forms.Timer(this.components);
            this.SetOrgButton = new System.Windows.Forms.Button();
            this.序号DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.测试时间DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.模式DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.最高限压DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.合格下限DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.合格上限DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.起始动作电压DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.漏电流DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.合格DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MainTabControl.SuspendLayout();
            this.MOAtabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MOAdataTable)).BeginInit();
            this.GDTtabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            this.MOHtabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
            this.SuspendLayout();
            // 
            // serialPort1
            // 
            this.serialPort1.BaudRate = 115200;
            this.serialPort1.WriteBufferSize = 256;
            this.serialPort1.WriteTimeout = 200;
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // comports
            // 
            this.comports.FormattingEnabled = true;
            this.comports.Location = new System.Drawing.Point(54, 6);
            this.comports.Name = "comports";
            this.comports.Size = new System.Drawing.Size(94, 22);
            this.comports.TabIndex = 10;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(13, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 14);
            this.label6.TabIndex = 11;
            this.label6.Text = "串口";
            // 
            // ConnectButton
            // 
            this.ConnectButton.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.ConnectButton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.ConnectButton.FlatAppearance.BorderSize = 2;
            this.ConnectButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            this.ConnectButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ConnectButton.Location = new System.Drawing.Point(201, 3);
            this.ConnectButton.Name = "ConnectButton";
            this.ConnectButton.Size = new System.Drawing.Size(94, 26);
            this.ConnectButton.TabIndex = 21;
            this.ConnectButton.Text = "联机";
            this.ConnectButton.UseVisualStyleBackColor = false;
            this.ConnectButton.Click += new System.EventHandler(this.ConnectButton_Click);
            // 
            // AlarmInfo
            // 
            this.AlarmInfo.AutoSize = true;
            this.AlarmInfo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AlarmInfo.ForeColor = System.Drawing.Color.White;
            this.AlarmInfo.Location = new System.Drawing.Point(154, 11);
            this.AlarmInfo.Name = "AlarmInfo";
            this.AlarmInfo.Size = new System.Drawing.Size(41, 12);
            this.AlarmInfo.TabIndex = 25;
            this.AlarmInfo.Text = "未连接";
            // 
            // ComRcvTimer
            // 
            this.ComRcvTimer.Tick += new System.EventHandler(this.ComRcvTimer_Tick);
            // 
            // ConnectTimer
            // 
            this.ConnectTimer.Interval = 2500;
            this.ConnectTimer.Tick += new System.EventHandler(this.ConnectTimer_Tick);
            // 
            // SetTimeButton
            // 
            this.SetTimeButton.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.SetTimeButton.Enabled = false;
            this.SetTimeButton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.SetTimeButton.FlatAppearance.BorderSize = 2;
            this.SetTimeButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            this.SetTimeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SetTimeButton.Location = new System.Drawing.Point(301, 3);
            this.SetTimeButton.Name = "SetTimeButton";
            this.SetTimeButton.Size = new System.Drawing.Size(94, 26);
            this.SetTimeButton.TabIndex = 31;
            this.SetTimeButton.Text = "设置时间";
            this.SetTimeButton.UseVisualStyleBackColor = false;
            this.SetTimeButton.Click += new System.EventHandler(this.SetTimeButton_Click);
            // 
            // MainTabControl
            // 
            this.MainTabControl.Controls.Add(this.MOAtabPage);
            this.MainTabControl.Controls.Add(this.GDTtabPage);
            this.MainTabControl.Controls.Add(this.MOHtabPage);
            this.MainTabControl.Location = new System.Drawing.Point(12, 40);
            this.MainTabControl.Name = "MainTabControl";
            this.MainTabControl.SelectedIndex = 0;
            this.MainTabControl.Size = new System.Drawing.Size(988, 506);
            this.MainTabControl.TabIndex = 32;
            // 
            // MOAtabPage
            // 
            this.MOAtabPage.BackColor = System.Drawing.Color.Orange;
            this.MOAtabPage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.MOAtabPage.Controls.Add(this.MOAExportButton);
            this.MOAtabPage.Controls.Add(this.dataGridView2);
            this.MOAtabPage.Controls.Add(this.MOAinfo);
            this.MOAtabPage.Controls.Add(this.MOAClrButton);
            this.MOAtabPage.Controls.Add(this.MOAGetButton);
            this.MOAtabPage.ForeColor = System.Drawing.SystemColors.ControlText;
            this.MOAtabPage.Location = new System.Drawing.Point(4, 24);
            this.MOAtabPage.Name = "MOAtabPage";
            this.MOAtabPage.Padding = new System.Windows.Forms.Padding(3);
            this.MOAtabPage.Size = new System.Drawing.Size(980, 478);
            this.MOAtabPage.TabIndex = 0;
            this.MOAtabPage.Text = "氧化锌压敏元件测试日志";
            this.MOAtabPage.UseVisualStyleBackColor = true;
            // 
            // MOAExportButton
            // 
            this.MOAExportButton.Location = new System.Drawing.Point(899, 6);
            this.MOAExportButton.Name = "MOAExportButton";
            this.MOAExportButton.Size = new System.Drawing.Size(75, 23);
            this.MOAExportButton.TabIndex = 5;
            this.MOAExportButton.Text = "导出日志";
            this.MOAExportButton.UseVisualStyleBackColor = true;
            this.MOAExportButton.Click += new System.EventHandler(this.MOAExportButton_Click);
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AllowUserToOrderColumns = true;
            this.dataGridView2.AutoGenerateColumns = false;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.序号DataGridViewTextBoxColumn,
            this.测试时间DataGridViewTextBoxColumn,
            this.模式DataGridViewTextBoxColumn,
            this.最高限压DataGridViewTextBoxColumn,
            this.合格下限DataGridViewTextBoxColumn,
            this.合格上限DataGridViewTextBoxColumn,
            this.起始动作电压DataGridViewTextBoxColumn,
            this.漏电流DataGridViewTextBoxColumn,
            this.合格DataGridViewTextBoxColumn});
            this.dataGridView2.DataMember = "MOARecTable";
            this.dataGridView2.DataSource = this.dataSet1;
            this.dataGridView2.Location = new System.Drawing.Point(6, 42);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.ReadOnly = true;
            this.dataGridView2.RowTemplate.Height = 23;
            this.dataGridView2.Size = new System.Drawing.Size(968, 433);
            this.dataGridView2.TabIndex = 4;
            // 
            // dataSet1
            // 
            this.dataSet1.DataSetName = "NewDataSet";
            this.dataSet1.Tables.AddRange(new System.Data.DataTable[] {
            this.MOAdataTable});
            // 
            // MOAdataTable
            // 
            this.MOAdataTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.SNO,
            this.TestDT,
            this.TestMod,
            this.HestVol,
            this.ELVol,
            this.EHVol,
            this.U1mA,
            this.LeakCurrent,
            this.Qualified});
            this.MOAdataTable.TableName = "MOARecTable";
            // 
            // SNO
            // 
            this.SNO.AllowDBNull = false;
            this.SNO.Caption = "序号";
            this.SNO.ColumnName = "序号";
            this.SNO.DataType = typeof(ushort);
            // 
            // TestDT
            // 
            this.TestDT.Caption = "测试时间";
            this.TestDT.ColumnName = "测试时间";
            // 
            // TestMod
            // 
            this.TestMod.Caption = "模式";
            this.TestMod.ColumnName = "模式";
            // 
            // HestVol
            // 
            this.HestVol.Caption = "最高限压";
            this.HestVol.ColumnName = "最高限压";
            this.HestVol.DataType = typeof(ushort);
            // 
            // ELVol
            // 
            this.ELVol.Caption = "合格下限";
            this.ELVol.ColumnName = "合格下限";
            this.ELVol.DataType = typeof(ushort);
            // 
            // EHVol
            // 
            this.EHVol.Caption = "合格上限";
            this.EHVol.ColumnName = "合格上限";
            this.EHVol.DataType = typeof(ushort);
            // 
            // U1mA
            // 
            this.U1mA.Caption = "起始动作电压";
            this.U1mA.ColumnName = "起始动作电压";
            this.U1mA.DataType = typeof(decimal);
            // 
            // LeakCurrent
            // 
            this.LeakCurrent.Caption = "漏电流";
            this.LeakCurrent.ColumnName = "漏电流";
            this.LeakCurrent.DataType = typeof(decimal);
            // 
            // Qualified
            // 
            this.Qualified.Caption = "合格";
            this.Qualified.ColumnName = "合格";
            // 
            // MOAinfo
            // 
            this.MOAinfo.BackColor = System.Drawing.Color.Transparent;
            this.MOAinfo.Location = new System.Drawing.Point(6, 6);
            this.MOAinfo.Name = "MOAinfo";
            this.MOAinfo.Size = new System.Drawing.Size(725, 21);
            this.MOAinfo.TabIndex = 3;
            this.MOAinfo.Text = "label1";
            // 
            // MOAClrButton
            // 
            this.MOAClrButton.Enabled = false;
            this.MOAClrButton.Location = new System.Drawing.Point(818, 6);
            this.MOAClrButton.Name = "MOAClrButton";
            this.MOAClrButton.Size = new System.Drawing.Size(75, 23);
            this.MOAClrButton.TabIndex = 2;
            this.MOAClrButton.Text = "清除日志";
            this.MOAClrButton.UseVisualStyleBackColor = true;
            this.MOAClrButton.Click += new System.EventHandler(this.MOAClrButton_Click);
            // 
            // MOAGetButton
            // 
            this.MOAGetButton.Enabled = false;
            this.MOAGetButton.Location = new System.Drawing.Point(737, 6);
            this.MOAGetButton.Name = "MOAGetButton";
            this.MOAGetButton.Size = new System.Drawing.Size(75, 23);
            this.MOAGetButton.TabIndex = 1;
            this.MOAGetButton.Text = "读取日志";
            this.MOAGetButton.UseVisualStyleBackColor = true;
            this.MOAGetButton.Click += new System.EventHandler(this.MOAGetButton_Click);
            // 
            // GDTtabPage
            // 
            this.GDTtabPage.BackColor = System.Drawing.Color.Orange;
            this.GDTtabPage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.GDTtabPage.Controls.Add(this.GDTExportButton);
            this.GDTtabPage.Controls.Add(this.GDTinfo);
            this.GDTtabPage.Controls.Add(this.GDTClrButton);
            this.GDTtabPage.Controls.Add(this.GDTGetButton);
            this.GDTtabPage.Controls.Add(this.dataGridView1);
            this.GDTtabPage.Location = new System.Drawing.Point(4, 24);
            this.GDTtabPage.Name = "GDTtabPage";
            this.GDTtabPage.Padding = new System.Windows.Forms.Padding(3);
            this.GDTtabPage.Size = new System.Drawing.Size(980, 478);
            this.GDTtabPage.TabIndex = 1;
            this.GDTtabPage.Text = "气体放电元件测试日志";
            this.GDTtabPage.UseVisualStyleBackColor = true;
            // 
            // GDTExportButton
            // 
            this.GDTExportButton.Location = new System.Drawing.Point(899, 6);
            this.GDTExportButton.Name = "GDTExportButton";
            this.GDTExportButton.Size = new System.Drawing.Size(75, 23);
            this.GDTExportButton.TabIndex = 7;
            this.GDTExportButton.Text = "导出日志";
            this.GDTExportButton.UseVisualStyleBackColor = true;
            this.GDTExportButton.Click += new System.EventHandler(this.GDTExportButton_Click);
            // 
            // GDTinfo
            // 
            this.GDTinfo.BackColor = System.Drawing.Color.Transparent;
            this.GDTinfo.Location = new System.Drawing.Point(6, 6);
            this.GDTinfo.Name = "GDTinfo";
            this.GDTinfo.Size = new System.Drawing.Size(725, 21);
            this.GDTinfo.TabIndex = 6;
            this.GDTinfo.Text = "label1";
            // 
            // GDTClrButton
            // 
            this.GDTClrButton.Enabled = false;
            this.GDTClrButton.Location = new System.Drawing.Point(818, 6);
            this.GDTClrButton.Name = "GDTClrButton";
            this.GDTClrButton.Size = new System.Drawing.Size(75, 23);
            this.GDTClrButton.TabIndex = 5;
            this.GDTClrButton.Text = "清除日志";
            this.GDTClrButton.UseVisualStyleBackColor = true;
            this.GDTClrButton.Click += new System.EventHandler(this.GDTClrButton_Click);
            // 
            // GDTGetButton
            // 
            this.GDTGetButton.Enabled = false;
            this.GDTGetButton.Location = new System.Drawing.Point(737, 6);
            this.GDTGetButton.Name = "GDTGetButton";
            this.GDTGetButton.Size = new System.Drawing.Size(75, 23);
            this.GDTGetButton.TabIndex = 4;
            this.GDTGetButton.Text = "读取日志";
            this.GDTGetButton.UseVisualStyleBackColor = true;
            this.GDTGetButton.Click += new System.EventHandler(this.GDTGetButton_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.序号DataGridViewTextBoxColumn1,
            this.测试时间DataGridViewTextBoxColumn1,
            this.模式DataGridViewTextBoxColumn1,
            this.预置电压,
            this.合格下限DataGridViewTextBoxColumn1,
            this.合格上限DataGridViewTextBoxColumn1,
            this.点火电压DataGridViewTextBoxColumn,
            this.合格DataGridViewTextBoxColumn1});
            this.dataGridView1.DataMember = "GDTRecTable";
            this.dataGridView1.DataSource = this.dataSet2;
            this.dataGridView1.Location = new System.Drawing.Point(6, 42);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(968, 433);
            this.dataGridView1.TabIndex = 0;
            // 
            // 序号DataGridViewTextBoxColumn1
            // 
            this.序号DataGridViewTextBoxColumn1.DataPropertyName = "序号";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.Format = "N0";
            dataGridViewCellStyle1.NullValue = null;
            this.序号DataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle1;
            this.序号DataGridViewTextBoxColumn1.HeaderText = "序号";
            this.序号DataGridViewTextBoxColumn1.Name = "序号DataGridViewTextBoxColumn1";
            this.序号DataGridViewTextBoxColumn1.ReadOnly = true;
            this.序号DataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.序号DataGridViewTextBoxColumn1.Width = 40;
            // 
            // 测试时间DataGridViewTextBoxColumn1
            // 
            this.测试时间DataGridViewTextBoxColumn1.DataPropertyName = "测试时间";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.测试时间DataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle2;
            this.测试时间DataGridViewTextBoxColumn1.HeaderText = "测试时间";
            this.测试时间DataGridViewTextBoxColumn1.Name = "测试时间DataGridViewTextBoxColumn1";
            this.测试时间DataGridViewTextBoxColumn1.ReadOnly = true;
            this.测试时间DataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.测试时间DataGridViewTextBoxColumn1.Width = 130;
            // 
            // 模式DataGridViewTextBoxColumn1
            // 
            this.模式DataGridViewTextBoxColumn1.DataPropertyName = "模式";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.模式DataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle3;
            this.模式DataGridViewTextBoxColumn1.HeaderText = "模式";
            this.模式DataGridViewTextBoxColumn1.Name = "模式DataGridViewTextBoxColumn1";
            this.模式DataGridViewTextBoxColumn1.ReadOnly = true;
            this.模式DataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.模式DataGridViewTextBoxColumn1.Width = 60;
            // 
            // 预置电压
            // 
            this.预置电压.DataPropertyName = "预置电压";
            dataGridViewCellStyle4.NullValue = null;
            this.预置电压.DefaultCellStyle = dataGridViewCellStyle4;
            this.预置电压.HeaderText = "预置电压";
            this.预置电压.Name = "预置电压";
            this.预置电压.ReadOnly = true;
            // 
            // 合格下限DataGridViewTextBoxColumn1
            // 
            this.合格下限DataGridViewTextBoxColumn1.DataPropertyName = "合格下限";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N0";
            dataGridViewCellStyle5.NullValue = null;
            this.合格下限DataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle5;
            this.合格下限DataGridViewTextBoxColumn1.HeaderText = "合格下限(V)";
            this.合格下限DataGridViewTextBoxColumn1.Name = "合格下限DataGridViewTextBoxColumn1";
            this.合格下限DataGridViewTextBoxColumn1.ReadOnly = true;
            this.合格下限DataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.合格下限DataGridViewTextBoxColumn1.Width = 150;
            // 
            // 合格上限DataGridViewTextBoxColumn1
            // 
            this.合格上限DataGridViewTextBoxColumn1.DataPropertyName = "合格上限";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N0";
            dataGridViewCellStyle6.NullValue = null;
            this.合格上限DataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle6;
            this.合格上限DataGridViewTextBoxColumn1.HeaderText = "合格上限(V)";
            this.合格上限DataGridViewTextBoxColumn1.Name = "合格上限DataGridViewTextBoxColumn1";
            this.合格上限DataGridViewTextBoxColumn1.ReadOnly = true;
            this.合格上限DataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.合格上限DataGridViewTextBoxColumn1.Width = 150;
            // 
            // 点火电压DataGridViewTextBoxColumn
            // 
            this.点火电压DataGridViewTextBoxColumn.DataPropertyName = "点火电压";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N2";
            dataGridViewCellStyle7.NullValue = null;
            this.点火电压DataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle7;
            this.点火电压DataGridViewTextBoxColumn.HeaderText = "点火电压(V)";
            this.点火电压DataGridViewTextBoxColumn.Name = "点火电压DataGridViewTextBoxColumn";
            this.点火电压DataGridViewTextBoxColumn.ReadOnly = true;
            this.点火电压DataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.点火电压DataGridViewTextBoxColumn.Width = 150;
            // 
            // 合格DataGridViewTextBoxColumn1
            // 
            this.合格DataGridViewTextBoxColumn1.DataPropertyName = "合格";
            dataGridViewCellStyle8.NullValue = null;
            this.合格DataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle8;
            this.合格DataGridViewTextBoxColumn1.HeaderText = "合格判定";
            this.合格DataGridViewTextBoxColumn1.Name = "合格DataGridViewTextBoxColumn1";
            this.合格DataGridViewTextBoxColumn1.ReadOnly = true;
            this.合格DataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.合格DataGridViewTextBoxColumn1.Width = 110;
            // 
            // dataSet2
            // 
            this.dataSet2.DataSetName = "NewDataSet";
            this.dataSet2.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1});
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.GDTsno,
            this.GDTtestDT,
            this.GDTmod,
            this.GDTelvol,
            this.GDTehvol,
            this.GDTsparkVol,
            this.GDTQualified,
            this.GDTPresetVol});
            this.dataTable1.TableName = "GDTRecTable";
            // 
            // GDTsno
            // 
            this.GDTsno.AllowDBNull = false;
            this.GDTsno.Caption = "序号";
            this.GDTsno.ColumnName = "序号";
            this.GDTsno.DataType = typeof(ushort);
            // 
            // GDTtestDT
            // 
            this.GDTtestDT.Caption = "测试时间";
            this.GDTtestDT.ColumnName = "测试时间";
            // 
            // GDTmod
            // 
            this.GDTmod.Caption = "模式";
            this.GDTmod.ColumnName = "模式";
            // 
            // GDTelvol
            // 
            this.GDTelvol.Caption = "合格下限";
            this.GDTelvol.ColumnName = "合格下限";
            this.GDTelvol.DataType = typeof(ushort);
            // 
            // GDTehvol
            // 
            this.GDTehvol.Caption = "合格上限";
            this.GDTehvol.ColumnName = "合格上限";
            this.GDTehvol.DataType = typeof(ushort);
            // 
            // GDTsparkVol
            // 
            this.GDTsparkVol.Caption = "点火电压";
            this.GDTsparkVol.ColumnName = "点火电压";
            this.GDTsparkVol.DataType = typeof(decimal);
            // 
            // GDTQualified
            // 
            this.GDTQualified.Caption = "合格";
            this.GDTQualified.ColumnName = "合格";
            // 
            // GDTPresetVol
            // 
            this.GDTPresetVol.ColumnName = "预置电压";
            this.GDTPresetVol.DataType = typeof(decimal);
            // 
            // MOHtabPage
            // 
            this.MOHtabPage.BackColor = System.Drawing.Color.Orange;
            this.MOHtabPage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.MOHtabPage.Controls.Add(this.MOHExportButton);
            this.MOHtabPage.Controls.Add(this.MOHinfo);
            this.MOHtabPage.Controls.Add(this.MOHClrButton);
            this.MOHtabPage.Controls.Add(this.MOHGetButton);
            this.MOHtabPage.Controls.Add(this.dataGridView3);
            this.MOHtabPage.Location = new System.Drawing.Point(4, 24);
            this.MOHtabPage.Name = "MOHtabPage";
            this.MOHtabPage.Padding = new System.Windows.Forms.Padding(3);
            this.MOHtabPage.Size = new System.Drawing.Size(980, 478);
            this.MOHtabPage.TabIndex = 2;
            this.MOHtabPage.Text = "绝缘电阻测试日志";
            this.MOHtabPage.UseVisualStyleBackColor = true;
            // 
            // MOHExportButton
            // 
            this.MOHExportButton.Location = new System.Drawing.Point(899, 6);
            this.MOHExportButton.Name = "MOHExportButton";
            this.MOHExportButton.Size = new System.Drawing.Size(75, 23);
            this.MOHExportButton.TabIndex = 7;
            this.MOHExportButton.Text = "导出日志";
            this.MOHExportButton.UseVisualStyleBackColor = true;
            this.MOHExportButton.Click += new System.EventHandler(this.MOHExportButton_Click);
            // 
            // MOHinfo
            // 
            this.MOHinfo.BackColor = System.Drawing.Color.Transparent;
            this.MOHinfo.Location = new System.Drawing.Point(6, 6);
            this.MOHinfo.Name = "MOHinfo";
            this.MOHinfo.Size = new System.Drawing.Size(725, 21);
            this.MOHinfo.TabIndex = 6;
            // 
            // MOHClrButton
            // 
            this.MOHClrButton.Enabled = false;
            this.MOHClrButton.Location = new System.Drawing.Point(818, 6);
            this.MOHClrButton.Name = "MOHClrButton";
            this.MOHClrButton.Size = new System.Drawing.Size(75, 23);
            this.MOHClrButton.TabIndex = 5;
            this.MOHClrButton.Text = "清除日志";
            this.MOHClrButton.UseVisualStyleBackColor = true;
            this.MOHClrButton.Click += new System.EventHandler(this.MOHClrButton_Click);
            // 
            // MOHGetButton
            // 
            this.MOHGetButton.Enabled = false;
            this.MOHGetButton.Location = new System.Drawing.Point(737, 6);
            this.MOHGetButton.Name = "MOHGetButton";
            this.MOHGetButton.Size = new System.Drawing.Size(75, 23);
            this.MOHGetButton.TabIndex = 4;
            this.MOHGetButton.Text = "读取日志";
            this.MOHGetButton.UseVisualStyleBackColor = true;
            this.MOHGetButton.Click += new System.EventHandler(this.MOHGetButton_Click);
            // 
            // dataGridView3
            // 
            this.dataGridView3.AllowUserToAddRows = false;
            this.dataGridView3.AllowUserToDeleteRows = false;
            this.dataGridView3.AllowUserToOrderColumns = true;
            this.dataGridView3.AutoGenerateColumns = false;
            this.dataGridView3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.序号DataGridViewTextBoxColumn2,
            this.测试时间DataGridViewTextBoxColumn2,
            this.模式DataGridViewTextBoxColumn2,
            this.测试电压DataGridViewTextBoxColumn,
            this.绝缘电阻DataGridViewTextBoxColumn,
            this.吸收比DataGridViewTextBoxColumn,
            this.极化指数DataGridViewTextBoxColumn});
            this.dataGridView3.DataMember = "MOHRecTable";
            this.dataGridView3.DataSource = this.dataSet3;
            this.dataGridView3.Location = new System.Drawing.Point(6, 42);
            this.dataGridView3.Name = "dataGridView3";
            this.dataGridView3.ReadOnly = true;
            this.dataGridView3.RowTemplate.Height = 23;
            this.dataGridView3.Size = new System.Drawing.Size(968, 433);
            this.dataGridView3.TabIndex = 1;
            // 
            // 序号DataGridViewTextBoxColumn2
            // 
            this.序号DataGridViewTextBoxColumn2.DataPropertyName = "序号";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.序号DataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle9;
            this.序号DataGridViewTextBoxColumn2.HeaderText = "序号";
            this.序号DataGridViewTextBoxColumn2.Name = "序号DataGridViewTextBoxColumn2";
            this.序号DataGridViewTextBoxColumn2.ReadOnly = true;
            this.序号DataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.序号DataGridViewTextBoxColumn2.Width = 80;
            // 
            // 测试时间DataGridViewTextBoxColumn2
            // 
            this.测试时间DataGridViewTextBoxColumn2.DataPropertyName = "测试时间";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.测试时间DataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle10;
            this.测试时间DataGridViewTextBoxColumn2.HeaderText = "测试时间";
            this.测试时间DataGridViewTextBoxColumn2.Name = "测试时间DataGridViewTextBoxColumn2";
            this.测试时间DataGridViewTextBoxColumn2.ReadOnly = true;
            this.测试时间DataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.测试时间DataGridViewTextBoxColumn2.Width = 150;
            // 
            // 模式DataGridViewTextBoxColumn2
            // 
            this.模式DataGridViewTextBoxColumn2.DataPropertyName = "模式";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.模式DataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle11;
            this.模式DataGridViewTextBoxColumn2.HeaderText = "模式";
            this.模式DataGridViewTextBoxColumn2.Name = "模式DataGridViewTextBoxColumn2";
            this.模式DataGridViewTextBoxColumn2.ReadOnly = true;
            this.模式DataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.模式DataGridViewTextBoxColumn2.Width = 80;
            // 
            // 测试电压DataGridViewTextBoxColumn
            // 
            this.测试电压DataGridViewTextBoxColumn.DataPropertyName = "测试电压";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.测试电压DataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle12;
            this.测试电压DataGridViewTextBoxColumn.HeaderText = "测试电压(V)";
            this.测试电压DataGridViewTextBoxColumn.Name = "测试电压DataGridViewTextBoxColumn";
            this.测试电压DataGridViewTextBoxColumn.ReadOnly = true;
            this.测试电压DataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.测试电压DataGridViewTextBoxColumn.Width = 130;
            // 
            // 绝缘电阻DataGridViewTextBoxColumn
            // 
            this.绝缘电阻DataGridViewTextBoxColumn.DataPropertyName = "绝缘电阻";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.绝缘电阻DataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle13;
            this.绝缘电阻DataGridViewTextBoxColumn.HeaderText = "R15s(Mohm)";
            this.绝缘电阻DataGridViewTextBoxColumn.Name = "绝缘电阻DataGridViewTextBoxColumn";
            this.绝缘电阻DataGridViewTextBoxColumn.ReadOnly = true;
            this.绝缘电阻DataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.绝缘电阻DataGridViewTextBoxColumn.Width = 150;
            // 
            // 吸收比DataGridViewTextBoxColumn
            // 
            this.吸收比DataGridViewTextBoxColumn.DataPropertyName = "吸收比";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.吸收比DataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle14;
            this.吸收比DataGridViewTextBoxColumn.HeaderText = "DAR";
            this.吸收比DataGridViewTextBoxColumn.Name = "吸收比DataGridViewTextBoxColumn";
            this.吸收比DataGridViewTextBoxColumn.ReadOnly = true;
            this.吸收比DataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.吸收比DataGridViewTextBoxColumn.Width = 150;
            // 
            // 极化指数DataGridViewTextBoxColumn
            // 
            this.极化指数DataGridViewTextBoxColumn.DataPropertyName = "极化指数";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.极化指数DataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle15;
            this.极化指数DataGridViewTextBoxColumn.HeaderText = "PI";
            this.极化指数DataGridViewTextBoxColumn.Name = "极化指数DataGridViewTextBoxColumn";
            this.极化指数DataGridViewTextBoxColumn.ReadOnly = true;
            this.极化指数DataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.极化指数DataGridViewTextBoxColumn.Width = 150;
            // 
            // dataSet3
            // 
            this.dataSet3.DataSetName = "NewDataSet";
            this.dataSet3.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable2});
            // 
            // dataTable2
            // 
            this.dataTable2.Columns.AddRange(new System.Data.DataColumn[] {
            this.MOHsno,
            this.MOHtestDT,
            this.MOHmod,
            this.MOHtestvol,
            this.R15s,
            this.DAR,
            this.PI});
            this.dataTable2.TableName = "MOHRecTable";
            // 
            // MOHsno
            // 
            this.MOHsno.AllowDBNull = false;
            this.MOHsno.Caption = "序号";
            this.MOHsno.ColumnName = "序号";
            this.MOHsno.DataType = typeof(ushort);
            // 
            // MOHtestDT
            // 
            this.MOHtestDT.Caption = "测试时间";
            this.MOHtestDT.ColumnName = "测试时间";
            // 
            // MOHmod
            // 
            this.MOHmod.Caption = "模式";
            this.MOHmod.ColumnName = "模式";
            // 
            // MOHtestvol
            // 
            this.MOHtestvol.Caption = "测试电压";
            this.MOHtestvol.ColumnName = "测试电压";
            this.MOHtestvol.DataType = typeof(ushort);
            // 
            // R15s
            // 
            this.R15s.Caption = "绝缘电阻";
            this.R15s.ColumnName = "绝缘电阻";
            this.R15s.DataType = typeof(decimal);
            // 
            // DAR
            // 
            this.DAR.Caption = "吸收比";
            this.DAR.ColumnName = "吸收比";
            this.DAR.DataType = typeof(decimal);
            // 
            // PI
            // 
            this.PI.Caption = "极化指数";
            this.PI.ColumnName = "极化指数";
            this.PI.DataType = typeof(decimal);
            // 
            // ExportProgressBar
            // 
            this.ExportProgressBar.Location = new System.Drawing.Point(756, 22);
            this.ExportProgressBar.Name = "ExportProgressBar";
            this.ExportProgressBar.Size = new System.Drawing.Size(237, 23);
            this.ExportProgressBar.TabIndex = 33;
            this.ExportProgressBar.Visible = false;
            // 
            // ConnChkTimer
            // 
            this.ConnChkTimer.Interval = 3500;
            this.ConnChkTimer.Tick += new System.EventHandler(this.ConnChkTimer_Tick);
            // 
            // SetOrgButton
            // 
            this.SetOrgButton.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.SetOrgButton.Enabled = false;
            this.SetOrgButton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.SetOrgButton.FlatAppearance.BorderSize = 2;
            this.SetOrgButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            this.SetOrgButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SetOrgButton.Location = new System.Drawing.Point(401, 3);
            this.SetOrgButton.Name = "SetOrgButton";
            this.SetOrgButton.Size = new System.Drawing.Size(124, 26);
            this.SetOrgButton.TabIndex = 34;
            this.SetOrgButton.Text = "恢复出厂设置";
            this.SetOrgButton.UseVisualStyleBackColor = false;
            this.SetOrgButton.Click += new System.EventHandler(this.SetOrgButton_Click);
            // 
            // 序号DataGridViewTextBoxColumn
            // 
            this.序号DataGridViewTextBoxColumn.DataPropertyName = "序号";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.Format = "N0";
            dataGridViewCellStyle16.NullValue = null;
            this.序号DataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle16;
            this.序号DataGridViewTextBoxColumn.HeaderText = "序号";
            this.序号DataGridViewTextBoxColumn.Name = "序号DataGridViewTextBoxColumn";
            this.序号DataGridViewTextBoxColumn.ReadOnly = true;
            this.序号DataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.序号DataGridViewTextBoxColumn.Width = 60;
            // 
            // 测试时间DataGridViewTextBoxColumn
            // 
            this.测试时间DataGridViewTextBoxColumn.DataPropertyName = "测试时间";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.测试时间DataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle17;
            this.测试时间DataGridViewTextBoxColumn.HeaderText = "测试时间";
            this.测试时间DataGridViewTextBoxColumn.Name = "测试时间DataGridViewTextBoxColumn";
            this.测试时间DataGridViewTextBoxColumn.ReadOnly = true;
            this.测试时间DataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.测试时间DataGridViewTextBoxColumn.Width = 150;
            // 
            // 模式DataGridViewTextBoxColumn
            // 
            this.模式DataGridViewTextBoxColumn.DataPropertyName = "模式";
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.模式DataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle18;
            this.模式DataGridViewTextBoxColumn.HeaderText = "模式";
            this.模式DataGridViewTextBoxColumn.Name = "模式DataGridViewTextBoxColumn";
            this.模式DataGridViewTextBoxColumn.ReadOnly = true;
            this.模式DataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.模式DataGridViewTextBoxColumn.Width = 80;
            // 
            // 最高限压DataGridViewTextBoxColumn
            // 
            this.最高限压DataGridViewTextBoxColumn.DataPropertyName = "最高限压";
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle19.Format = "N0";
            dataGridViewCellStyle19.NullValue = null;
            this.最高限压DataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle19;
            this.最高限压DataGridViewTextBoxColumn.HeaderText = "预置电压(V)";
            this.最高限压DataGridViewTextBoxColumn.Name = "最高限压DataGridViewTextBoxColumn";
            this.最高限压DataGridViewTextBoxColumn.ReadOnly = true;
            this.最高限压DataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.最高限压DataGridViewTextBoxColumn.Width = 90;
            // 
            // 合格下限DataGridViewTextBoxColumn
            // 
            this.合格下限DataGridViewTextBoxColumn.DataPropertyName = "合格下限";
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle20.Format = "N0";
            dataGridViewCellStyle20.NullValue = null;
            this.合格下限DataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle20;
            this.合格下限DataGridViewTextBoxColumn.HeaderText = "合格下限(V)";
            this.合格下限DataGridViewTextBoxColumn.Name = "合格下限DataGridViewTextBoxColumn";
            this.合格下限DataGridViewTextBoxColumn.ReadOnly = true;
            this.合格下限DataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.合格下限DataGridViewTextBoxColumn.Width = 90;
            // 
            // 合格上限DataGridViewTextBoxColumn
            // 
            this.合格上限DataGridViewTextBoxColumn.DataPropertyName = "合格上限";
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle21.Format = "N0";
            dataGridViewCellStyle21.NullValue = null;
            this.合格上限DataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle21;
            this.合格上限DataGridViewTextBoxColumn.HeaderText = "合格上限(V)";
            this.合格上限DataGridViewTextBoxColumn.Name = "合格上限DataGridViewTextBoxColumn";
            this.合格上限DataGridViewTextBoxColumn.ReadOnly = true;
            this.合格上限DataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.合格上限DataGridViewTextBoxColumn.Width = 90;
            // 
            // 起始动作电压DataGridViewTextBoxColumn
            // 
            this.起始动作电压DataGridViewTextBoxColumn.DataPropertyName = "起始动作电压";
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle22.Format = "N2";
            dataGridViewCellStyle22.NullValue = null;
            this.起始动作电压DataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle22;
            this.起始动作电压DataGridViewTextBoxColumn.HeaderText = "起始电压U1ma(V)";
            this.起始动作电压DataGridViewTextBoxColumn.Name = "起始动作电压DataGridViewTextBoxColumn";
            this.起始动作电压DataGridViewTextBoxColumn.ReadOnly = true;
            this.起始动作电压DataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.起始动作电压DataGridViewTextBoxColumn.Width = 120;
            // 
            // 漏电流DataGridViewTextBoxColumn
            // 
            this.漏电流DataGridViewTextBoxColumn.DataPropertyName = "漏电流";
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle23.Format = "N2";
            dataGridViewCellStyle23.NullValue = null;
            this.漏电流DataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle23;
            this.漏电流DataGridViewTextBoxColumn.HeaderText = "漏电流(uA)";
            this.漏电流DataGridViewTextBoxColumn.Name = "漏电流DataGridViewTextBoxColumn";
            this.漏电流DataGridViewTextBoxColumn.ReadOnly = true;
            this.漏电流DataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.漏电流DataGridViewTextBoxColumn.Width = 90;
            // 
            // 合格DataGridViewTextBoxColumn
            // 
            this.合格DataGridViewTextBoxColumn.DataPropertyName = "合格";
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.合格DataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle24;
            this.合格DataGridViewTextBoxColumn.HeaderText = "合格判定";
            this.合格DataGridViewTextBoxColumn.Name = "合格DataGridViewTextBoxColumn";
            this.合格DataGridViewTextBoxColumn.ReadOnly = true;
            this.合格DataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.合格DataGridViewTextBoxColumn.Width = 110;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.ClientSize = new System.Drawing.Size(1012, 558);
            this.Controls.Add(this.SetOrgButton);
            this.Controls.Add(this.ExportProgressBar);
            this.Controls.Add(this.MainTabControl);
            this.Controls.Add(this.SetTimeButton);
            this.Controls.Add(this.AlarmInfo);
            this.Controls.Add(this.ConnectButton);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.comports);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "防雷元件测试仪";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.MainTabControl.ResumeLayout(false);
            this.MOAtabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MOAdataTable)).EndInit();
            this.GDTtabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            this.MOHtabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.ComboBox comports;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button ConnectButton;
        private System.Windows.Forms.Label AlarmInfo;
        private System.Windows.Forms.Timer ComRcvTimer;
        private System.Windows.Forms.Timer ConnectTimer;
        private System.Windows.Forms.Button SetTimeButton;
        private System.Windows.Forms.TabControl MainTabControl;
        private System.Windows.Forms.TabPage MOAtabPage;
        private System.Windows.Forms.TabPage GDTtabPage;
        private System.Windows.Forms.TabPage MOHtabPage;
        private System.Data.DataSet dataSet1;
        private System.Data.DataTable MOAdataTable;
        private System.Data.DataColumn SNO;
        private System.Data.DataColumn TestDT;
        private System.Windows.Forms.Label MOAinfo;
        private System.Windows.Forms.Button MOAClrButton;
        private System.Windows.Forms.Button MOAGetButton;
        private System.Data.DataColumn TestMod;
        private System.Data.DataColumn HestVol;
        private System.Data.DataColumn ELVol;
        private System.Data.DataColumn EHVol;
        private System.Data.DataColumn U1mA;
        private System.Data.DataColumn LeakCurrent;
        private System.Data.DataColumn Qualified;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridView dataGridView3;
        private System.Data.DataSet dataSet2;
        private System.Data.DataTable dataTable1;
        private System.Data.DataColumn GDTsno;
        private System.Data.DataColumn GDTtestDT;
        private System.Data.DataColumn GDTmod;
        private System.Data.DataColumn GDTelvol;
        private System.Data.DataColumn GDTehvol;
        private System.Data.DataColumn GDTsparkVol;
        private System.Data.DataColumn GDTQualified;
        private System.Data.DataSet dataSet3;
        private System.Data.DataTable dataTable2;
        private System.Data.DataColumn MOHsno;
        private System.Data.DataColumn MOHtestDT;
        private System.Data.DataColumn MOHmod;
        private System.Data.DataColumn MOHtestvol;
        private System.Data.DataColumn R15s;
        private System.Data.DataColumn DAR;
        private System.Data.DataColumn PI;
        private System.Windows.Forms.Label GDTinfo;
        private System.Windows.Forms.Button GDTClrButton;
        private System.Windows.Forms.Button GDTGetButton;
        private System.Windows.Forms.Label MOHinfo;
        private System.Windows.Forms.Button MOHClrButton;
        private System.Windows.Forms.Button MOHGetButton;
        private System.Windows.Forms.Button MOAExportButton;
        private System.Windows.Forms.Button GDTExportButton;
        private System.Windows.Forms.Button MOHExportButton;
        private System.Windows.Forms.ProgressBar ExportProgressBar;
        private System.Windows.Forms.Timer ConnChkTimer;
        private System.Windows.Forms.Button SetOrgButton;
        private System.Data.DataColumn GDTPresetVol;
        private System.Windows.Forms.DataGridViewTextBoxColumn 序号DataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 测试时间DataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 模式DataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 预置电压;
        private System.Windows.Forms.DataGridViewTextBoxColumn 合格下限DataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 合格上限DataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 点火电压DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 合格DataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 序号DataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn 测试时间DataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn 模式DataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn 测试电压DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 绝缘电阻DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 吸收比DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 极化指数DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 序号DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 测试时间DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 模式DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 最高限压DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 合格下限DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 合格上限DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 起始动作电压DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 漏电流DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 合格DataGridViewTextBoxColumn;
    }
}

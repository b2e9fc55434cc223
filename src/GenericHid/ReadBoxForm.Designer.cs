using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using static GenericHid.Util.LayoutUntil;

namespace GenericHid
{
    partial class ReadBoxForm
    {
        private ContextMenuStrip contextMenuStrip1, contextMenuStrip2;
        private ToolStripMenuItem 刷新ToolStripMenuItem, 刷新ToolStripMenuItem1;

        /// <summary>
        /// 文字大多由 Language.SetLanguage 和本窗体的 SetLanguage 写入，这里只放控件、范围和事件
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            // 右键菜单：走廊灯参数和工作模式重新读取
            this.刷新ToolStripMenuItem = new ToolStripMenuItem("刷新");
            this.刷新ToolStripMenuItem.Click += this.刷新ToolStripMenuItem_Click;
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.contextMenuStrip1.Items.Add(this.刷新ToolStripMenuItem);
            this.刷新ToolStripMenuItem1 = new ToolStripMenuItem("刷新");
            this.刷新ToolStripMenuItem1.Click += this.刷新ToolStripMenuItem1_Click;
            this.contextMenuStrip2 = new ContextMenuStrip(this.components);
            this.contextMenuStrip2.Items.Add(this.刷新ToolStripMenuItem1);

            // 电流页：机型、设定电流、上下限和工作区曲线
            this.textBox1 = NewCaption(10, 13, 90);
            this.ReadModel_comboBox = new ComboBox { Location = new Point(105, 10), Size = new Size(220, 24) };
            this.ReadModel_comboBox.SelectedIndexChanged += this.ReadModel_comboBox_SelectedIndexChanged;
            this.textBox2 = NewCaption(340, 13, 90);
            this.ReadLo_textBox = new TextBox { Location = new Point(435, 10), Size = new Size(80, 24) };
            this.textBox4 = NewCaption(520, 13, 30);
            this.textBox4.Text = "mA";
            this.ReadLo_button = new Button { Location = new Point(560, 9), Size = new Size(110, 26) };
            this.SaveLo_button = new Button { Location = new Point(680, 9), Size = new Size(110, 26) };
            this.Min_button = new Button { Location = new Point(10, 45), Size = new Size(90, 26), Text = "0mA" };
            this.Lo_hScrollBar = new HScrollBar { Location = new Point(110, 49), Size = new Size(570, 18) };
            this.Max_button = new Button { Location = new Point(690, 45), Size = new Size(90, 26), Text = "0mA" };
            this.VoltOutput_textBox = NewCaption(10, 82, 250);
            this.chart1 = new Chart { Location = new Point(10, 102), Size = new Size(860, 450) };
            this.chart1.ChartAreas.Add(new ChartArea("ChartArea1"));
            this.LoOutput_textBox = NewCaption(620, 558, 250);
            this.tabPage1 = NewPage(this.textBox1, this.ReadModel_comboBox, this.textBox2, this.ReadLo_textBox, this.textBox4, this.ReadLo_button, this.SaveLo_button,
                this.Min_button, this.Lo_hScrollBar, this.Max_button, this.VoltOutput_textBox, this.chart1, this.LoOutput_textBox);

            // OLC 页：七段时间和亮度，运行时间，曲线
            this.textBox10 = NewCaption(10, 15, 360);
            this.Enable_RadioButton = new RadioButton { Location = new Point(15, 18), AutoSize = true, Text = "开启" };
            this.Disable_RadioButton = new RadioButton { Location = new Point(130, 18), AutoSize = true, Text = "关闭", Checked = true };
            this.groupBox2 = NewGroup(380, 0, 250, 45, this.Enable_RadioButton, this.Disable_RadioButton);
            this.groupBox2.Text = "OLC";
            this.textBox11 = NewCaption(10, 45, 110);
            this.textBox13 = NewCaption(125, 45, 110);
            this.textBox12 = NewCaption(240, 45, 120);
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn { ReadOnly = true };
            this.OLCSetting_Variable = new DataGridView { Location = new Point(10, 65), Size = new Size(360, 158), AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, ColumnHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            this.OLCSetting_Variable.Columns.AddRange(this.dataGridViewTextBoxColumn1, this.dataGridViewTextBoxColumn2, this.dataGridViewTextBoxColumn3);
            this.textBox16 = NewCaption(10, 250, 360);
            this.textBox17 = NewCaption(10, 272, 360);
            this.textBox18 = NewCaption(10, 294, 360);
            this.ReadOLC_button = new Button { Location = new Point(10, 320), Size = new Size(110, 26) };
            this.SaveOLC_button = new Button { Location = new Point(130, 320), Size = new Size(110, 26) };
            this.TimeHH_textBox = new TextBox { Location = new Point(15, 25), Size = new Size(60, 24), Text = "0" };
            this.TimeMM_textBox = new TextBox { Location = new Point(85, 25), Size = new Size(40, 24), Text = "00" };
            this.TimeSS_textBox = new TextBox { Location = new Point(135, 25), Size = new Size(40, 24), Text = "00" };
            this.textBox14 = NewCaption(185, 28, 100);
            this.textBox14.Text = "时 : 分 : 秒";
            this.ReadTime_button = new Button { Location = new Point(15, 58), Size = new Size(110, 26) };
            this.UpdateTime_button = new Button { Location = new Point(135, 58), Size = new Size(110, 26) };
            this.groupBox3 = NewGroup(10, 360, 360, 95, this.TimeHH_textBox, this.TimeMM_textBox, this.TimeSS_textBox, this.textBox14, this.ReadTime_button, this.UpdateTime_button);
            this.Dim_textBox = NewCaption(380, 52, 250);
            this.chart2 = new Chart { Location = new Point(380, 72), Size = new Size(490, 480) };
            this.chart2.ChartAreas.Add(new ChartArea("ChartArea1"));
            this.Time_textBox = NewCaption(620, 558, 250);
            this.tabPage2 = NewPage(this.textBox10, this.groupBox2, this.textBox11, this.textBox13, this.textBox12, this.OLCSetting_Variable, this.textBox16, this.textBox17, this.textBox18,
                this.ReadOLC_button, this.SaveOLC_button, this.groupBox3, this.Dim_textBox, this.chart2, this.Time_textBox);

            // 工作模式页：radioButton4 的 Top 由 RefreshModelDeviceFunction 改为 209 或 159
            this.radioButton1 = new RadioButton { Location = new Point(20, 59), Size = new Size(300, 30), Text = "自动检测" };
            this.radioButton2 = new RadioButton { Location = new Point(20, 109), Size = new Size(300, 30), Text = "DALI" };
            this.radioButton3 = new RadioButton { Location = new Point(20, 159), Size = new Size(300, 30), Text = "TouchDIM" };
            this.radioButton4 = new RadioButton { Location = new Point(20, 209), Size = new Size(300, 30), Text = "走廊灯功能" };
            this.radioButton1.MouseDown += this.radioButton1_MouseDown;
            this.radioButton2.MouseDown += this.radioButton2_MouseDown;
            this.radioButton3.MouseDown += this.radioButton3_MouseDown;
            this.radioButton4.MouseDown += this.radioButton4_MouseDown;
            this.groupBox14 = NewGroup(10, 10, 350, 265, this.radioButton1, this.radioButton2, this.radioButton3, this.radioButton4);
            this.groupBox14.ContextMenuStrip = this.contextMenuStrip2;
            this.tabPage3 = NewPage(this.groupBox14);

            // 走廊灯页：左列段 1-4，右列段 5-7，时间段带时/分/秒
            this.groupBox13 = BarGroup(15, 25, "秒", out this.TxtSlowInTime, out this.label1, out this.trackBarSlowIn);
            this.groupBox12 = BarGroup(15, 110, "%", out this.TxtInteractionLuminance, out this.label2, out this.trackBarInteractionLuminance);
            this.groupBox6 = BarGroup(15, 195, "秒", out this.TxtSlowOutTime, out this.label4, out this.trackBarSlowOut);
            this.groupBox7 = BarGroup(15, 280, "%", out this.TxtWaitLuminance, out this.label5, out this.trackBarWaitLuminance);
            this.groupBox8 = BarGroup(440, 195, "秒", out this.TxtCloseTime, out this.label7, out this.trackBarCloseTime);
            this.groupBox11 = HmsGroup(out this.numericUpDown4, out this.label11, out this.numericUpDown5, out this.label12, out this.numericUpDown6, out this.label13);
            this.groupBox10 = TimeGroup(440, 25, out this.TxtInductionTime, out this.label3, this.groupBox11);
            this.groupBox5 = HmsGroup(out this.numericUpDown1, out this.label8, out this.numericUpDown2, out this.label9, out this.numericUpDown3, out this.label10);
            this.groupBox9 = TimeGroup(440, 110, out this.TxtWaitTime, out this.label6, this.groupBox5);
            this.trackBarSlowIn.Scroll += this.trackBarSlowIn_Scroll;
            this.trackBarInteractionLuminance.Scroll += this.trackBarInteractionLuminance_Scroll;
            this.trackBarSlowOut.Scroll += this.trackBarSlowOut_Scroll;
            this.trackBarWaitLuminance.Scroll += this.trackBarWaitLuminance_Scroll;
            this.trackBarCloseTime.Scroll += this.trackBarCloseTime_Scroll;
            this.TxtSlowInTime.KeyPress += this.TxtSlowInTime_KeyPress;
            this.TxtInteractionLuminance.KeyPress += this.TxtInteractionLuminance_KeyPress;
            this.TxtSlowOutTime.KeyPress += this.TxtSlowOutTime_KeyPress;
            this.TxtWaitLuminance.KeyPress += this.TxtWaitLuminance_KeyPress;
            this.TxtCloseTime.KeyPress += this.TxtCloseTime_KeyPress;
            this.TxtInductionTime.KeyPress += this.TxtInductionTime_KeyPress;
            this.TxtWaitTime.KeyPress += this.TxtWaitTime_KeyPress;
            this.numericUpDown1.ValueChanged += this.numericUpDown1_ValueChanged;
            this.numericUpDown2.ValueChanged += this.numericUpDown2_ValueChanged;
            this.numericUpDown3.ValueChanged += this.numericUpDown3_ValueChanged;
            this.numericUpDown4.ValueChanged += this.numericUpDown4_ValueChanged;
            this.numericUpDown5.ValueChanged += this.numericUpDown5_ValueChanged;
            this.numericUpDown6.ValueChanged += this.numericUpDown6_ValueChanged;
            this.groupBox4 = NewGroup(10, 5, 865, 380, this.groupBox13, this.groupBox12, this.groupBox6, this.groupBox7, this.groupBox10, this.groupBox9, this.groupBox8);
            this.groupBox4.ContextMenuStrip = this.contextMenuStrip1;
            this.tabPage4 = NewPage(this.groupBox4);

            // 应急页
            this.label16 = new Label { Location = new Point(15, 22), Size = new Size(200, 20) };
            this.RdBtnContingencyTrue = new RadioButton { Location = new Point(225, 18), Size = new Size(120, 24) };
            this.RdBtnContingencyFalse = new RadioButton { Location = new Point(355, 18), Size = new Size(120, 24), Checked = true };
            this.label17 = new Label { Location = new Point(15, 72), Size = new Size(200, 20) };
            this.TBoxContingency = new TextBox { Location = new Point(15, 30), Size = new Size(60, 24), Text = "0" };
            this.label18 = new Label { Location = new Point(80, 33), AutoSize = true, Text = "%" };
            this.trackBarContingency = new TrackBar { Location = new Point(110, 22), Size = new Size(290, 45), Maximum = 100, TickFrequency = 10 };
            this.trackBarContingency.Scroll += this.trackBarContingency_Scroll;
            this.GBoxContingency = NewGroup(225, 50, 420, 80, this.TBoxContingency, this.label18, this.trackBarContingency);
            this.tabPage5 = NewPage(this.label16, this.RdBtnContingencyTrue, this.RdBtnContingencyFalse, this.label17, this.GBoxContingency);

            // 分时调光页：五段亮度/运行时间/渐变时间，第六段只有亮度
            this.radioButton5 = new RadioButton { Location = new Point(10, 20), Size = new Size(95, 24), Text = "禁用", Checked = true };
            this.radioButton6 = new RadioButton { Location = new Point(110, 20), Size = new Size(95, 24), Text = "启用" };
            this.groupBox22 = NewGroup(5, 5, 220, 50, this.radioButton5, this.radioButton6);
            this.comboBox2 = new ComboBox { Location = new Point(10, 18), Size = new Size(300, 24), DropDownStyle = ComboBoxStyle.DropDownList };
            this.comboBox2.Items.AddRange(new object[] { "固定时间模式", "自适应_中间对齐模式", "自适应_百分比模式" });
            this.comboBox2.SelectedIndex = 0;
            this.groupBoxModel = NewGroup(235, 5, 325, 50, this.comboBox2);
            this.groupBoxDim_1 = DimGroup(5, 60, out this.label31,
                Row(40, 100, "%", out this.label28, out this.textBoxLuminance_1, out this.label52, out this.trackBar2),
                Row(85, 720, "分", out this.label29, out this.textBoxRunTime_1, out this.label53, out this.trackBar3),
                Row(130, 60, "分", out this.label30, out this.textBoxFadeTime_1, out this.label54, out this.trackBar4));
            this.groupBoxDim_2 = DimGroup(300, 60, out this.label32,
                Row(40, 100, "%", out this.label35, out this.textBoxLuminance_2, out this.label55, out this.trackBar7),
                Row(85, 720, "分", out this.label34, out this.textBoxRunTime_2, out this.label56, out this.trackBar6),
                Row(130, 60, "分", out this.label33, out this.textBoxFadeTime_2, out this.label57, out this.trackBar5));
            this.groupBoxDim_3 = DimGroup(595, 60, out this.label36,
                Row(40, 100, "%", out this.label39, out this.textBoxLuminance_3, out this.label58, out this.trackBar10),
                Row(85, 720, "分", out this.label38, out this.textBoxRunTime_3, out this.label59, out this.trackBar9),
                Row(130, 720, "分", out this.label37, out this.textBoxFadeTime_3, out this.label60, out this.trackBar8));
            this.groupBoxDim_4 = DimGroup(5, 245, out this.label48,
                Row(40, 100, "%", out this.label51, out this.textBoxLuminance_4, out this.label61, out this.trackBar19),
                Row(85, 720, "分", out this.label50, out this.textBoxRunTime_4, out this.label62, out this.trackBar18),
                Row(130, 720, "分", out this.label49, out this.textBoxFadeTime_4, out this.label63, out this.trackBar17));
            this.groupBoxDim_5 = DimGroup(300, 245, out this.label44,
                Row(40, 100, "%", out this.label47, out this.textBoxLuminance_5, out this.label64, out this.trackBar16),
                Row(85, 720, "分", out this.label46, out this.textBoxRunTime_5, out this.label65, out this.trackBar15),
                Row(130, 720, "分", out this.label45, out this.textBoxFadeTime_5, out this.label66, out this.trackBar14));
            this.groupBoxDim_6 = DimGroup(595, 245, out this.label40,
                Row(40, 100, "%", out this.label43, out this.textBoxLuminance_6, out this.label69, out this.trackBar13));
            this.label19 = new Label { Location = new Point(10, 25), Size = new Size(150, 20) };
            this.label21 = new Label { Location = new Point(160, 25), Size = new Size(55, 20), Text = "0" };
            this.label20 = new Label { Location = new Point(215, 25), Size = new Size(60, 20) };
            this.label24 = new Label { Location = new Point(295, 25), Size = new Size(150, 20) };
            this.label22 = new Label { Location = new Point(445, 25), Size = new Size(55, 20), Text = "0" };
            this.label23 = new Label { Location = new Point(500, 25), Size = new Size(60, 20) };
            this.label27 = new Label { Location = new Point(580, 25), Size = new Size(150, 20) };
            this.label25 = new Label { Location = new Point(730, 25), Size = new Size(55, 20), Text = "0" };
            this.label26 = new Label { Location = new Point(785, 25), Size = new Size(60, 20) };
            this.groupBoxHistory = NewGroup(5, 430, 875, 55, this.label19, this.label21, this.label20, this.label24, this.label22, this.label23, this.label27, this.label25, this.label26);
            this.tabPage6 = NewPage(this.groupBox22, this.groupBoxModel, this.groupBoxDim_1, this.groupBoxDim_2, this.groupBoxDim_3, this.groupBoxDim_4, this.groupBoxDim_5, this.groupBoxDim_6, this.groupBoxHistory);

            // 内部温度页：降功率比例 0-100，电阻值 0-65535
            this.labelIntTpMode = new Label { Location = new Point(15, 33), Size = new Size(150, 20) };
            this.comboBoxIntTpMode = new ComboBox { Location = new Point(170, 30), Size = new Size(200, 24), DropDownStyle = ComboBoxStyle.DropDownList };
            this.groupBoxIntTemp = NewGroup(10, 10, 640, 280, this.labelIntTpMode, this.comboBoxIntTpMode);
            this.groupBoxIntTemp.Controls.AddRange(TempRow(75, 100, "%", out this.labelIntTpDerateLevel, out this.textBoxIntTpDerateLevel, out this.labelIntTpDerateLevelUnit, out this.trackBarIntTpDerateLevel));
            this.groupBoxIntTemp.Controls.AddRange(TempRow(125, 65535, "Ω", out this.labelIntTpDerateStart, out this.textBoxIntTpDerateStart, out this.labelIntTpDerateStartOm, out this.trackBarIntTpDerateStart));
            this.groupBoxIntTemp.Controls.AddRange(TempRow(175, 65535, "Ω", out this.labelIntTpDerateStop, out this.textBoxIntTpDerateStop, out this.labelIntTpDerateStopOm, out this.trackBarIntTpDerateStop));
            this.groupBoxIntTemp.Controls.AddRange(TempRow(225, 65535, "Ω", out this.labelIntTpShutdown, out this.textBoxIntTpShutdown, out this.labelIntTpShutdownOm, out this.trackBarIntTpShutdown));
            this.tabPage7 = NewPage(this.groupBoxIntTemp);

            // 外部温度页：同上，电阻值后显示换算的温度
            this.labelExtTpMode = new Label { Location = new Point(15, 33), Size = new Size(150, 20) };
            this.comboBoxExtTpMode = new ComboBox { Location = new Point(170, 30), Size = new Size(200, 24), DropDownStyle = ComboBoxStyle.DropDownList };
            this.labelExtTpDerateStartTemp = new Label { Location = new Point(510, 128), Size = new Size(110, 20) };
            this.labelExtTpDerateStopTemp = new Label { Location = new Point(510, 178), Size = new Size(110, 20) };
            this.labelExtTpShutdownTemp = new Label { Location = new Point(510, 228), Size = new Size(110, 20) };
            this.groupBoxExtTemp = NewGroup(10, 10, 640, 280, this.labelExtTpMode, this.comboBoxExtTpMode, this.labelExtTpDerateStartTemp, this.labelExtTpDerateStopTemp, this.labelExtTpShutdownTemp);
            this.groupBoxExtTemp.Controls.AddRange(TempRow(75, 100, "%", out this.labelExtTpDerateLevel, out this.textBoxExtTpDerateLevel, out this.labelExtTpDerateLevelUnit, out this.trackBarExtTpDerateLevel));
            this.groupBoxExtTemp.Controls.AddRange(TempRow(125, 65535, "Ω", out this.labelExtTpDerateStart, out this.textBoxExtTpDerateStart, out this.labelExtTpDerateStartOm, out this.trackBarExtTpDerateStart));
            this.groupBoxExtTemp.Controls.AddRange(TempRow(175, 65535, "Ω", out this.labelExtTpDerateStop, out this.textBoxExtTpDerateStop, out this.labelExtTpDerateStopOm, out this.trackBarExtTpDerateStop));
            this.groupBoxExtTemp.Controls.AddRange(TempRow(225, 65535, "Ω", out this.labelExtTpShutdown, out this.textBoxExtTpShutdown, out this.labelExtTpShutdownOm, out this.trackBarExtTpShutdown));
            this.tmpProTabPage = NewPage(this.groupBoxExtTemp);

            // 调光曲线页
            this.logRadioButton = new RadioButton { Location = new Point(20, 30), Size = new Size(250, 24) };
            this.linerRadioButton = new RadioButton { Location = new Point(20, 65), Size = new Size(250, 24) };
            this.groupBox16 = NewGroup(10, 10, 300, 105, this.logRadioButton, this.linerRadioButton);
            this.lightAdjustTabPage = NewPage(this.groupBox16);

            // 定时灯页：使能 + 7 段时间和亮度，布局同 TimerSettingUI
            this.label73 = new Label { Location = new Point(15, 28), Size = new Size(130, 20) };
            this.checkBox1 = new CheckBox { Location = new Point(150, 25), Size = new Size(24, 24) };
            this.label14 = new Label { Location = new Point(15, 63), Size = new Size(130, 20) };
            this.label15 = new Label { Location = new Point(15, 98), Size = new Size(130, 20) };
            this.groupBox18 = NewGroup(10, 10, 600, 135, this.label73, this.checkBox1, this.label14, this.label15);
            TextBox[] segs = new TextBox[14];
            for (int i = 0; i < 14; i++)
            {
                segs[i] = new TextBox { Location = new Point(150 + (i % 7) * 62, i < 7 ? 60 : 95), Size = new Size(55, 24), Text = "0" };
            }
            this.groupBox18.Controls.AddRange(segs);
            this.TimerSeg1 = segs[0]; this.TimerSeg2 = segs[1]; this.TimerSeg3 = segs[2]; this.TimerSeg4 = segs[3];
            this.TimerSeg5 = segs[4]; this.TimerSeg6 = segs[5]; this.TimerSeg7 = segs[6];
            this.LevelSeg1 = segs[7]; this.LevelSeg2 = segs[8]; this.LevelSeg3 = segs[9]; this.LevelSeg4 = segs[10];
            this.LevelSeg5 = segs[11]; this.LevelSeg6 = segs[12]; this.LevelSeg7 = segs[13];
            // 三个开关电压值，单位 0.1 V
            this.label68 = new Label { Location = new Point(15, 25), Size = new Size(570, 20) };
            this.label72 = new Label { Location = new Point(15, 60), Size = new Size(180, 20) };
            this.numericUpDown7 = new NumericUpDown { Location = new Point(200, 57), Size = new Size(90, 24), DecimalPlaces = 1, Maximum = 6553.5m };
            this.label41 = new Label { Location = new Point(295, 60), AutoSize = true, Text = "V" };
            this.label71 = new Label { Location = new Point(15, 95), Size = new Size(180, 20) };
            this.numericUpDown8 = new NumericUpDown { Location = new Point(200, 92), Size = new Size(90, 24), DecimalPlaces = 1, Maximum = 6553.5m };
            this.label42 = new Label { Location = new Point(295, 95), AutoSize = true, Text = "V" };
            this.label70 = new Label { Location = new Point(15, 130), Size = new Size(180, 20) };
            this.numericUpDown9 = new NumericUpDown { Location = new Point(200, 127), Size = new Size(90, 24), DecimalPlaces = 1, Maximum = 6553.5m };
            this.label67 = new Label { Location = new Point(295, 130), AutoSize = true, Text = "V" };
            this.groupBox17 = NewGroup(10, 155, 600, 165, this.label68, this.label72, this.numericUpDown7, this.label41, this.label71, this.numericUpDown8, this.label42, this.label70, this.numericUpDown9, this.label67);
            this.tabPage8 = NewPage(this.groupBox18, this.groupBox17);

            this.tabControl1 = new TabControl { Dock = DockStyle.Fill };
            this.tabControl1.TabPages.AddRange(new TabPage[] { this.tabPage1, this.tabPage2, this.tabPage3, this.tabPage4, this.tabPage5, this.tabPage6, this.tabPage7, this.tmpProTabPage, this.lightAdjustTabPage, this.tabPage8 });
            this.ClientSize = new Size(900, 620);
            this.Controls.Add(this.tabControl1);
            this.Load += this.ReadBoxForm_Load;
            this.FormClosed += this.ReadBoxForm_FormClosed;
        }

        // 走廊灯单项：数值框、单位、0-100 滑动条
        private static GroupBox BarGroup(int x, int y, string unit, out TextBox box, out Label unitLabel, out TrackBar bar)
        {
            box = new TextBox { Location = new Point(15, 30), Size = new Size(60, 24), Text = "0" };
            unitLabel = new Label { Location = new Point(80, 33), AutoSize = true, Text = unit };
            bar = new TrackBar { Location = new Point(115, 22), Size = new Size(280, 45), Maximum = 100, TickFrequency = 10 };
            return NewGroup(x, y, 410, 75, box, unitLabel, bar);
        }

        // 走廊灯时间项：总秒数和时/分/秒
        private static GroupBox TimeGroup(int x, int y, out TextBox box, out Label unitLabel, GroupBox hms)
        {
            box = new TextBox { Location = new Point(15, 30), Size = new Size(70, 24), Text = "0" };
            unitLabel = new Label { Location = new Point(90, 33), AutoSize = true, Text = "秒" };
            return NewGroup(x, y, 410, 75, box, unitLabel, hms);
        }

        // 时最大 18（65535 秒），分、秒 0-59
        private static GroupBox HmsGroup(out NumericUpDown h, out Label hl, out NumericUpDown m, out Label ml, out NumericUpDown s, out Label sl)
        {
            h = new NumericUpDown { Location = new Point(10, 18), Size = new Size(50, 24), Maximum = 18 };
            hl = new Label { Location = new Point(62, 21), AutoSize = true, Text = "时" };
            m = new NumericUpDown { Location = new Point(90, 18), Size = new Size(50, 24), Maximum = 59 };
            ml = new Label { Location = new Point(142, 21), AutoSize = true, Text = "分" };
            s = new NumericUpDown { Location = new Point(170, 18), Size = new Size(50, 24), Maximum = 59 };
            sl = new Label { Location = new Point(222, 21), AutoSize = true, Text = "秒" };
            return NewGroup(130, 14, 265, 52, h, hl, m, ml, s, sl);
        }

        // 分时调光段：标题 + 若干行
        private static GroupBox DimGroup(int x, int y, out Label title, params Control[][] rows)
        {
            title = new Label { Location = new Point(10, 18), Size = new Size(265, 20) };
            GroupBox group = NewGroup(x, y, 290, 180, title);
            foreach (Control[] row in rows)
            {
                group.Controls.AddRange(row);
            }
            return group;
        }

        private static Control[] Row(int y, int max, string unit, out Label caption, out TextBox box, out Label unitLabel, out TrackBar bar)
        {
            return NewRow(10, y, 100, 90, max, unit, out caption, out box, out unitLabel, out bar);
        }

        private static Control[] TempRow(int y, int max, string unit, out Label caption, out TextBox box, out Label unitLabel, out TrackBar bar)
        {
            return NewRow(15, y, 150, 250, max, unit, out caption, out box, out unitLabel, out bar);
        }

        // 一行：说明、数值框、单位、滑动条
        private static Control[] NewRow(int x, int y, int captionWidth, int barWidth, int max, string unit, out Label caption, out TextBox box, out Label unitLabel, out TrackBar bar)
        {
            caption = new Label { Location = new Point(x, y + 3), Size = new Size(captionWidth, 20) };
            box = new TextBox { Location = new Point(x + captionWidth + 5, y), Size = new Size(48, 24), Text = "0" };
            unitLabel = new Label { Location = new Point(x + captionWidth + 55, y + 3), Size = new Size(22, 20), Text = unit };
            bar = new TrackBar { Location = new Point(x + captionWidth + 78, y - 6), Size = new Size(barWidth, 45), Maximum = max, TickFrequency = max / 10, LargeChange = max / 10 };
            return new Control[] { caption, box, unitLabel, bar };
        }
    }
}

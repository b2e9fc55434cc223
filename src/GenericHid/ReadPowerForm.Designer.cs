using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using static GenericHid.Util.LayoutUntil;

namespace GenericHid
{
    partial class ReadPowerForm
    {
        /// <summary>
        /// 多数文字由 Language.SetLanguage 和本窗体的 SetLanguage 写入，这里只放控件、单位、范围和事件
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            // 电流设定页：机型、设定电流、上下限和电流曲线
            this.textBox1 = NewCaption(10, 13, 80);
            this.ReadModel_comboBox = new ComboBox { Location = new Point(95, 10), Size = new Size(200, 24) };
            this.textBox2 = NewCaption(310, 13, 80);
            this.ReadLo_textBox = new TextBox { Location = new Point(395, 10), Size = new Size(80, 24) };
            this.textBox4 = Caption(480, 13, 30, "mA");
            this.ReadLo_button = new Button { Location = new Point(520, 9), Size = new Size(110, 26) };
            this.SaveLo_button = new Button { Location = new Point(640, 9), Size = new Size(110, 26) };
            this.Min_button = new Button { Location = new Point(10, 42), Size = new Size(90, 26), Text = "Min" };
            this.Lo_hScrollBar = new HScrollBar { Location = new Point(105, 46), Size = new Size(540, 18) };
            this.Max_button = new Button { Location = new Point(650, 42), Size = new Size(90, 26), Text = "Max" };
            this.VoltOutput_textBox = NewCaption(10, 78, 200);
            this.chart1 = new Chart { Location = new Point(10, 98), Size = new Size(870, 425) };
            this.chart1.ChartAreas.Add(new ChartArea("ChartArea1"));
            this.LoOutput_textBox = Caption(680, 528, 200, null);
            this.LoOutput_textBox.TextAlign = HorizontalAlignment.Right;
            this.tabPage1 = NewPage(this.textBox1, this.ReadModel_comboBox, this.textBox2, this.ReadLo_textBox, this.textBox4, this.ReadLo_button, this.SaveLo_button,
                this.Min_button, this.Lo_hScrollBar, this.Max_button, this.VoltOutput_textBox, this.chart1, this.LoOutput_textBox);

            // OLC 光衰补偿页：表头用三个说明框，表格七行（时间、亮度、累计时间）
            this.textBox10 = NewCaption(10, 13, 300);
            this.Enable_RadioButton = new RadioButton { Location = new Point(15, 16), Size = new Size(110, 24), Text = "开启" };
            this.Disable_RadioButton = new RadioButton { Location = new Point(130, 16), Size = new Size(110, 24), Text = "关闭" };
            this.groupBox2 = NewGroup(320, 0, 250, 45, this.Enable_RadioButton, this.Disable_RadioButton);
            this.groupBox2.Text = "OLC";
            this.textBox11 = NewCaption(12, 55, 95);
            this.textBox13 = NewCaption(107, 55, 95);
            this.textBox12 = NewCaption(202, 55, 95);
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn { Width = 95 };
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn { Width = 95 };
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn { Width = 95, ReadOnly = true };
            this.OLCSetting_Variable = new DataGridView { Location = new Point(10, 75), Size = new Size(290, 160), AllowUserToAddRows = false, RowHeadersVisible = false, ColumnHeadersVisible = false };
            this.OLCSetting_Variable.Columns.AddRange(new DataGridViewColumn[] { this.dataGridViewTextBoxColumn1, this.dataGridViewTextBoxColumn2, this.dataGridViewTextBoxColumn3 });
            this.textBox16 = NewCaption(10, 248, 340);
            this.textBox17 = NewCaption(10, 268, 340);
            this.textBox18 = NewCaption(10, 288, 340);
            this.ReadOLC_button = new Button { Location = new Point(10, 313), Size = new Size(110, 26) };
            this.SaveOLC_button = new Button { Location = new Point(130, 313), Size = new Size(110, 26) };
            this.TimeHH_textBox = new TextBox { Location = new Point(15, 25), Size = new Size(60, 24), Text = "0" };
            this.TimeMM_textBox = new TextBox { Location = new Point(85, 25), Size = new Size(40, 24), Text = "00" };
            this.TimeSS_textBox = new TextBox { Location = new Point(135, 25), Size = new Size(40, 24), Text = "00" };
            this.textBox14 = Caption(185, 28, 140, "(时 : 分 : 秒)");
            this.ReadTime_button = new Button { Location = new Point(15, 58), Size = new Size(110, 26) };
            this.UpdateTime_button = new Button { Location = new Point(135, 58), Size = new Size(110, 26) };
            this.groupBox3 = NewGroup(10, 350, 340, 95, this.TimeHH_textBox, this.TimeMM_textBox, this.TimeSS_textBox, this.textBox14, this.ReadTime_button, this.UpdateTime_button);
            this.Dim_textBox = NewCaption(360, 55, 200);
            this.chart2 = new Chart { Location = new Point(360, 75), Size = new Size(520, 445) };
            this.chart2.ChartAreas.Add(new ChartArea("ChartArea1"));
            this.Time_textBox = Caption(680, 525, 200, null);
            this.Time_textBox.TextAlign = HorizontalAlignment.Right;
            this.tabPage2 = NewPage(this.textBox10, this.groupBox2, this.textBox11, this.textBox13, this.textBox12, this.OLCSetting_Variable, this.textBox16, this.textBox17, this.textBox18,
                this.ReadOLC_button, this.SaveOLC_button, this.groupBox3, this.Dim_textBox, this.chart2, this.Time_textBox);

            // 工作模式页：RefreshModelDeviceFunction 把 radioButton4 放在 Top 209，隐藏 radioButton3 时上移 50
            this.radioButton1 = new RadioButton { Location = new Point(20, 59), Size = new Size(320, 24) };
            this.radioButton2 = new RadioButton { Location = new Point(20, 109), Size = new Size(320, 24) };
            this.radioButton3 = new RadioButton { Location = new Point(20, 159), Size = new Size(320, 24) };
            this.radioButton4 = new RadioButton { Location = new Point(20, 209), Size = new Size(320, 24) };
            this.groupBox14 = NewGroup(10, 10, 360, 260, this.radioButton1, this.radioButton2, this.radioButton3, this.radioButton4);
            this.tabPage3 = NewPage(this.groupBox14);

            // 走廊灯页：七组参数，顺序同 ShowPorchLight，字节值 0-100
            this.TxtSlowInTime = NewBox(15, 30, 60);
            this.label1 = NewUnit(80, 33, "秒");
            this.trackBarSlowIn = NewBar(10, 65, 260, 100);
            this.groupBox13 = NewGroup(10, 25, 280, 130, this.TxtSlowInTime, this.label1, this.trackBarSlowIn);
            this.TxtInteractionLuminance = NewBox(15, 30, 60);
            this.label2 = NewUnit(80, 33, "%");
            this.trackBarInteractionLuminance = NewBar(10, 65, 260, 100);
            this.groupBox12 = NewGroup(300, 25, 280, 130, this.TxtInteractionLuminance, this.label2, this.trackBarInteractionLuminance);
            this.TxtSlowOutTime = NewBox(15, 30, 60);
            this.label4 = NewUnit(80, 33, "秒");
            this.trackBarSlowOut = NewBar(10, 65, 260, 100);
            this.groupBox6 = NewGroup(590, 25, 280, 130, this.TxtSlowOutTime, this.label4, this.trackBarSlowOut);
            this.TxtWaitLuminance = NewBox(15, 30, 60);
            this.label5 = NewUnit(80, 33, "%");
            this.trackBarWaitLuminance = NewBar(10, 65, 260, 100);
            this.groupBox7 = NewGroup(10, 165, 280, 130, this.TxtWaitLuminance, this.label5, this.trackBarWaitLuminance);
            // 感应延时：秒数和时/分/秒（16 位，最多 18 时）
            this.TxtInductionTime = NewBox(15, 30, 80);
            this.label3 = NewUnit(100, 33, "秒");
            this.numericUpDown4 = NewNum(10, 22, 18);
            this.label11 = NewUnit(62, 25, "时");
            this.numericUpDown5 = NewNum(90, 22, 59);
            this.label12 = NewUnit(142, 25, "分");
            this.numericUpDown6 = NewNum(170, 22, 59);
            this.label13 = NewUnit(222, 25, "秒");
            this.groupBox11 = NewGroup(10, 60, 260, 60, this.numericUpDown4, this.label11, this.numericUpDown5, this.label12, this.numericUpDown6, this.label13);
            this.groupBox10 = NewGroup(300, 165, 280, 130, this.TxtInductionTime, this.label3, this.groupBox11);
            // 待机延时：同上
            this.TxtWaitTime = NewBox(15, 30, 80);
            this.label6 = NewUnit(100, 33, "秒");
            this.numericUpDown1 = NewNum(10, 22, 18);
            this.label8 = NewUnit(62, 25, "时");
            this.numericUpDown2 = NewNum(90, 22, 59);
            this.label9 = NewUnit(142, 25, "分");
            this.numericUpDown3 = NewNum(170, 22, 59);
            this.label10 = NewUnit(222, 25, "秒");
            this.groupBox5 = NewGroup(10, 60, 260, 60, this.numericUpDown1, this.label8, this.numericUpDown2, this.label9, this.numericUpDown3, this.label10);
            this.groupBox9 = NewGroup(590, 165, 280, 130, this.TxtWaitTime, this.label6, this.groupBox5);
            this.TxtCloseTime = NewBox(15, 30, 60);
            this.label7 = NewUnit(80, 33, "秒");
            this.trackBarCloseTime = NewBar(10, 65, 260, 100);
            this.groupBox8 = NewGroup(10, 305, 280, 130, this.TxtCloseTime, this.label7, this.trackBarCloseTime);
            this.groupBox4 = NewGroup(5, 5, 875, 450, this.groupBox13, this.groupBox12, this.groupBox6, this.groupBox7, this.groupBox10, this.groupBox9, this.groupBox8);
            this.tabPage4 = NewPage(this.groupBox4);

            // 应急页
            this.label16 = NewLabel(20, 23, 150);
            this.RdBtnContingencyTrue = new RadioButton { Location = new Point(180, 20), Size = new Size(110, 24) };
            this.RdBtnContingencyFalse = new RadioButton { Location = new Point(300, 20), Size = new Size(110, 24) };
            this.label17 = NewLabel(20, 83, 150);
            this.TBoxContingency = NewBox(15, 25, 50);
            this.label18 = NewUnit(70, 28, "%");
            this.trackBarContingency = NewBar(100, 17, 290, 100);
            this.trackBarContingency.Scroll += new System.EventHandler(this.trackBarContingency_Scroll);
            this.GBoxContingency = NewGroup(180, 55, 400, 70, this.TBoxContingency, this.label18, this.trackBarContingency);
            this.tabPage5 = NewPage(this.label16, this.RdBtnContingencyTrue, this.RdBtnContingencyFalse, this.label17, this.GBoxContingency);

            // 分时调光页：38 字节，布局同 ShowTimeShareDim；每段亮度、运行时间、渐变时间
            this.radioButton5 = new RadioButton { Location = new Point(10, 18), Size = new Size(95, 24), Text = "禁用" };
            this.radioButton6 = new RadioButton { Location = new Point(110, 18), Size = new Size(95, 24), Text = "启用" };
            this.groupBox22 = NewGroup(10, 5, 220, 50, this.radioButton5, this.radioButton6);
            this.comboBox2 = new ComboBox { Location = new Point(10, 18), Size = new Size(310, 24), DropDownStyle = ComboBoxStyle.DropDownList };
            // SetLanguage 读取原有选项，所以这里先放三项并选中第一项
            this.comboBox2.Items.AddRange(new object[] { "固定时间模式", "自适应_中间对齐模式", "自适应_百分比模式" });
            this.comboBox2.SelectedIndex = 0;
            this.groupBoxModel = NewGroup(240, 5, 330, 50, this.comboBox2);
            this.label31 = NewLabel(10, 18, 265);
            this.label28 = NewLabel(10, 48, 90);
            this.textBoxLuminance_1 = NewBox(102, 45, 40);
            this.label52 = NewUnit(145, 48, "%");
            this.trackBar2 = NewBar(172, 37, 108, 100);
            this.label29 = NewLabel(10, 93, 90);
            this.textBoxRunTime_1 = NewBox(102, 90, 40);
            this.label53 = NewUnit(145, 93, "分");
            this.trackBar3 = NewBar(172, 82, 108, 720);
            this.label30 = NewLabel(10, 138, 90);
            this.textBoxFadeTime_1 = NewBox(102, 135, 40);
            this.label54 = NewUnit(145, 138, "分");
            this.trackBar4 = NewBar(172, 127, 108, 60);
            this.groupBoxDim_1 = NewGroup(10, 60, 285, 180, this.label31, this.label28, this.textBoxLuminance_1, this.label52, this.trackBar2,
                this.label29, this.textBoxRunTime_1, this.label53, this.trackBar3, this.label30, this.textBoxFadeTime_1, this.label54, this.trackBar4);
            this.label32 = NewLabel(10, 18, 265);
            this.label35 = NewLabel(10, 48, 90);
            this.textBoxLuminance_2 = NewBox(102, 45, 40);
            this.label55 = NewUnit(145, 48, "%");
            this.trackBar7 = NewBar(172, 37, 108, 100);
            this.label34 = NewLabel(10, 93, 90);
            this.textBoxRunTime_2 = NewBox(102, 90, 40);
            this.label56 = NewUnit(145, 93, "分");
            this.trackBar6 = NewBar(172, 82, 108, 720);
            this.label33 = NewLabel(10, 138, 90);
            this.textBoxFadeTime_2 = NewBox(102, 135, 40);
            this.label57 = NewUnit(145, 138, "分");
            this.trackBar5 = NewBar(172, 127, 108, 60);
            this.groupBoxDim_2 = NewGroup(300, 60, 285, 180, this.label32, this.label35, this.textBoxLuminance_2, this.label55, this.trackBar7,
                this.label34, this.textBoxRunTime_2, this.label56, this.trackBar6, this.label33, this.textBoxFadeTime_2, this.label57, this.trackBar5);
            this.label36 = NewLabel(10, 18, 265);
            this.label39 = NewLabel(10, 48, 90);
            this.textBoxLuminance_3 = NewBox(102, 45, 40);
            this.label58 = NewUnit(145, 48, "%");
            this.trackBar10 = NewBar(172, 37, 108, 100);
            this.label38 = NewLabel(10, 93, 90);
            this.textBoxRunTime_3 = NewBox(102, 90, 40);
            this.label59 = NewUnit(145, 93, "分");
            this.trackBar9 = NewBar(172, 82, 108, 720);
            this.label37 = NewLabel(10, 138, 90);
            this.textBoxFadeTime_3 = NewBox(102, 135, 40);
            this.label60 = NewUnit(145, 138, "分");
            this.trackBar8 = NewBar(172, 127, 108, 720);
            this.groupBoxDim_3 = NewGroup(590, 60, 285, 180, this.label36, this.label39, this.textBoxLuminance_3, this.label58, this.trackBar10,
                this.label38, this.textBoxRunTime_3, this.label59, this.trackBar9, this.label37, this.textBoxFadeTime_3, this.label60, this.trackBar8);
            this.label48 = NewLabel(10, 18, 265);
            this.label51 = NewLabel(10, 48, 90);
            this.textBoxLuminance_4 = NewBox(102, 45, 40);
            this.label61 = NewUnit(145, 48, "%");
            this.trackBar19 = NewBar(172, 37, 108, 100);
            this.label50 = NewLabel(10, 93, 90);
            this.textBoxRunTime_4 = NewBox(102, 90, 40);
            this.label62 = NewUnit(145, 93, "分");
            this.trackBar18 = NewBar(172, 82, 108, 720);
            this.label49 = NewLabel(10, 138, 90);
            this.textBoxFadeTime_4 = NewBox(102, 135, 40);
            this.label63 = NewUnit(145, 138, "分");
            this.trackBar17 = NewBar(172, 127, 108, 720);
            this.groupBoxDim_4 = NewGroup(10, 245, 285, 180, this.label48, this.label51, this.textBoxLuminance_4, this.label61, this.trackBar19,
                this.label50, this.textBoxRunTime_4, this.label62, this.trackBar18, this.label49, this.textBoxFadeTime_4, this.label63, this.trackBar17);
            this.label44 = NewLabel(10, 18, 265);
            this.label47 = NewLabel(10, 48, 90);
            this.textBoxLuminance_5 = NewBox(102, 45, 40);
            this.label64 = NewUnit(145, 48, "%");
            this.trackBar16 = NewBar(172, 37, 108, 100);
            this.label46 = NewLabel(10, 93, 90);
            this.textBoxRunTime_5 = NewBox(102, 90, 40);
            this.label65 = NewUnit(145, 93, "分");
            this.trackBar15 = NewBar(172, 82, 108, 720);
            this.label45 = NewLabel(10, 138, 90);
            this.textBoxFadeTime_5 = NewBox(102, 135, 40);
            this.label66 = NewUnit(145, 138, "分");
            this.trackBar14 = NewBar(172, 127, 108, 720);
            this.groupBoxDim_5 = NewGroup(300, 245, 285, 180, this.label44, this.label47, this.textBoxLuminance_5, this.label64, this.trackBar16,
                this.label46, this.textBoxRunTime_5, this.label65, this.trackBar15, this.label45, this.textBoxFadeTime_5, this.label66, this.trackBar14);
            this.label40 = NewLabel(10, 18, 265);
            this.label43 = NewLabel(10, 48, 90);
            this.textBoxLuminance_6 = NewBox(102, 45, 40);
            this.label69 = NewUnit(145, 48, "%");
            this.trackBar13 = NewBar(172, 37, 108, 100);
            this.groupBoxDim_6 = NewGroup(590, 245, 285, 180, this.label40, this.label43, this.textBoxLuminance_6, this.label69, this.trackBar13);
            // 三次历史时间（分钟）
            this.label19 = NewLabel(10, 25, 150);
            this.labelTime1 = NewUnit(165, 25, "0");
            this.label20 = NewLabel(215, 25, 60);
            this.label24 = NewLabel(300, 25, 150);
            this.labelTime2 = NewUnit(455, 25, "0");
            this.label23 = NewLabel(505, 25, 60);
            this.label27 = NewLabel(590, 25, 150);
            this.labelTime3 = NewUnit(745, 25, "0");
            this.label26 = NewLabel(795, 25, 60);
            this.groupBoxHistory = NewGroup(10, 430, 865, 55, this.label19, this.labelTime1, this.label20, this.label24, this.labelTime2, this.label23, this.label27, this.labelTime3, this.label26);
            this.tabPage6 = NewPage(this.groupBox22, this.groupBoxModel, this.groupBoxDim_1, this.groupBoxDim_2, this.groupBoxDim_3, this.groupBoxDim_4, this.groupBoxDim_5, this.groupBoxDim_6, this.groupBoxHistory);

            // 内部温度页：模式、降额比例、降额起点/终点和关断电阻（NTC，0-65535 Ω）
            this.labelIntTpMode = NewLabel(15, 33, 150);
            this.comboBoxIntTpMode = new ComboBox { Location = new Point(170, 30), Size = new Size(160, 24), DropDownStyle = ComboBoxStyle.DropDownList };
            this.labelIntTpDerateLevel = NewLabel(15, 78, 150);
            this.textBoxIntTpDerateLevel = NewBox(170, 75, 70);
            this.labelIntTpDerateLevelUnit = NewUnit(245, 78, "%");
            this.trackBarIntTpDerateLevel = NewBar(380, 67, 470, 100);
            this.labelIntTpDerateStart = NewLabel(15, 123, 150);
            this.textBoxIntTpDerateStart = NewBox(170, 120, 70);
            this.labelIntTpDerateStartOm = NewUnit(245, 123, "Ω");
            this.trackBarIntTpDerateStart = NewBar(380, 112, 470, 65535);
            this.labelIntTpDerateStop = NewLabel(15, 168, 150);
            this.textBoxIntTpDerateStop = NewBox(170, 165, 70);
            this.labelIntTpDerateStopOm = NewUnit(245, 168, "Ω");
            this.trackBarIntTpDerateStop = NewBar(380, 157, 470, 65535);
            this.labelIntTpShutdown = NewLabel(15, 213, 150);
            this.textBoxIntTpShutdown = NewBox(170, 210, 70);
            this.labelIntTpShutdownOm = NewUnit(245, 213, "Ω");
            this.trackBarIntTpShutdown = NewBar(380, 202, 470, 65535);
            this.groupBoxIntTemp = NewGroup(10, 10, 865, 260, this.labelIntTpMode, this.comboBoxIntTpMode, this.labelIntTpDerateLevel, this.textBoxIntTpDerateLevel, this.labelIntTpDerateLevelUnit, this.trackBarIntTpDerateLevel,
                this.labelIntTpDerateStart, this.textBoxIntTpDerateStart, this.labelIntTpDerateStartOm, this.trackBarIntTpDerateStart, this.labelIntTpDerateStop, this.textBoxIntTpDerateStop, this.labelIntTpDerateStopOm, this.trackBarIntTpDerateStop,
                this.labelIntTpShutdown, this.textBoxIntTpShutdown, this.labelIntTpShutdownOm, this.trackBarIntTpShutdown);
            this.tabPage7 = NewPage(this.groupBoxIntTemp);

            // 外部温度页：同上，另有按电阻估算的温度
            this.labelExtTpMode = NewLabel(15, 33, 150);
            this.comboBoxExtTpMode = new ComboBox { Location = new Point(170, 30), Size = new Size(160, 24), DropDownStyle = ComboBoxStyle.DropDownList };
            this.labelExtTpDerateLevel = NewLabel(15, 78, 150);
            this.textBoxExtTpDerateLevel = NewBox(170, 75, 70);
            this.labelExtTpDerateLevelUnit = NewUnit(245, 78, "%");
            this.trackBarExtTpDerateLevel = NewBar(380, 67, 470, 100);
            this.labelExtTpDerateStart = NewLabel(15, 123, 150);
            this.textBoxExtTpDerateStart = NewBox(170, 120, 70);
            this.labelExtTpDerateStartOm = NewUnit(245, 123, "Ω");
            this.labelExtTpDerateStartTemp = NewUnit(270, 123, "(≈--°C)");
            this.trackBarExtTpDerateStart = NewBar(380, 112, 470, 65535);
            this.labelExtTpDerateStop = NewLabel(15, 168, 150);
            this.textBoxExtTpDerateStop = NewBox(170, 165, 70);
            this.labelExtTpDerateStopOm = NewUnit(245, 168, "Ω");
            this.labelExtTpDerateStopTemp = NewUnit(270, 168, "(≈--°C)");
            this.trackBarExtTpDerateStop = NewBar(380, 157, 470, 65535);
            this.labelExtTpShutdown = NewLabel(15, 213, 150);
            this.textBoxExtTpShutdown = NewBox(170, 210, 70);
            this.labelExtTpShutdownOm = NewUnit(245, 213, "Ω");
            this.labelExtTpShutdownTemp = NewUnit(270, 213, "(≈--°C)");
            this.trackBarExtTpShutdown = NewBar(380, 202, 470, 65535);
            this.groupBoxExtTemp = NewGroup(10, 10, 865, 260, this.labelExtTpMode, this.comboBoxExtTpMode, this.labelExtTpDerateLevel, this.textBoxExtTpDerateLevel, this.labelExtTpDerateLevelUnit, this.trackBarExtTpDerateLevel,
                this.labelExtTpDerateStart, this.textBoxExtTpDerateStart, this.labelExtTpDerateStartOm, this.labelExtTpDerateStartTemp, this.trackBarExtTpDerateStart,
                this.labelExtTpDerateStop, this.textBoxExtTpDerateStop, this.labelExtTpDerateStopOm, this.labelExtTpDerateStopTemp, this.trackBarExtTpDerateStop,
                this.labelExtTpShutdown, this.textBoxExtTpShutdown, this.labelExtTpShutdownOm, this.labelExtTpShutdownTemp, this.trackBarExtTpShutdown);
            this.tmpProTabPage = NewPage(this.groupBoxExtTemp);

            // 调光曲线页
            this.logRadioButton = new RadioButton { Location = new Point(20, 30), Size = new Size(260, 24) };
            this.linerRadioButton = new RadioButton { Location = new Point(20, 65), Size = new Size(260, 24) };
            this.groupBox16 = NewGroup(10, 10, 300, 105, this.logRadioButton, this.linerRadioButton);
            this.lightAdjustTabPage = NewPage(this.groupBox16);

            // 定时灯页：使能 + 7 段时间和亮度，布局同 TimerSettingUI
            this.label70 = NewLabel(10, 27, 150);
            this.checkBox1 = new CheckBox { Location = new Point(170, 25), Size = new Size(24, 24) };
            this.label14 = NewLabel(10, 63, 150);
            this.label15 = NewLabel(10, 98, 150);
            this.groupBox18 = NewGroup(10, 5, 865, 135, this.label70, this.checkBox1, this.label14, this.label15);
            this.TimerSeg1 = NewBox(170, 60, 55);
            this.TimerSeg2 = NewBox(230, 60, 55);
            this.TimerSeg3 = NewBox(290, 60, 55);
            this.TimerSeg4 = NewBox(350, 60, 55);
            this.TimerSeg5 = NewBox(410, 60, 55);
            this.TimerSeg6 = NewBox(470, 60, 55);
            this.TimerSeg7 = NewBox(530, 60, 55);
            this.LevelSeg1 = NewBox(170, 95, 55);
            this.LevelSeg2 = NewBox(230, 95, 55);
            this.LevelSeg3 = NewBox(290, 95, 55);
            this.LevelSeg4 = NewBox(350, 95, 55);
            this.LevelSeg5 = NewBox(410, 95, 55);
            this.LevelSeg6 = NewBox(470, 95, 55);
            this.LevelSeg7 = NewBox(530, 95, 55);
            this.groupBox18.Controls.AddRange(new Control[] { this.TimerSeg1, this.TimerSeg2, this.TimerSeg3, this.TimerSeg4, this.TimerSeg5, this.TimerSeg6, this.TimerSeg7,
                this.LevelSeg1, this.LevelSeg2, this.LevelSeg3, this.LevelSeg4, this.LevelSeg5, this.LevelSeg6, this.LevelSeg7 });
            // 参数字节 26-31 的三个开关电压值（0.1 V 为单位）：开启值、最大值、关断值
            this.label68 = new Label { Location = new Point(10, 22), Size = new Size(845, 40) };
            this.label25 = NewLabel(10, 73, 200);
            this.numericUpDown8 = new NumericUpDown { Location = new Point(215, 70), Size = new Size(90, 24), DecimalPlaces = 1, Maximum = 6553.5M };
            this.label21 = NewUnit(310, 73, "V");
            this.label41 = NewLabel(10, 108, 200);
            this.numericUpDown9 = new NumericUpDown { Location = new Point(215, 105), Size = new Size(90, 24), DecimalPlaces = 1, Maximum = 6553.5M };
            this.label42 = NewUnit(310, 108, "V");
            this.label22 = NewLabel(10, 143, 200);
            this.numericUpDown7 = new NumericUpDown { Location = new Point(215, 140), Size = new Size(90, 24), DecimalPlaces = 1, Maximum = 6553.5M };
            this.label67 = NewUnit(310, 143, "V");
            this.groupBox17 = NewGroup(10, 150, 865, 180, this.label68, this.label25, this.numericUpDown8, this.label21, this.label41, this.numericUpDown9, this.label42, this.label22, this.numericUpDown7, this.label67);
            this.tabPage8 = NewPage(this.groupBox18, this.groupBox17);

            this.tabControl1 = new TabControl { Dock = DockStyle.Fill };
            this.tabControl1.TabPages.AddRange(new TabPage[] { this.tabPage1, this.tabPage2, this.tabPage3, this.tabPage4, this.tabPage5, this.tabPage6, this.tabPage7, this.tmpProTabPage, this.lightAdjustTabPage, this.tabPage8 });

            this.ClientSize = new Size(900, 620);
            this.Controls.Add(this.tabControl1);
            this.Load += new System.EventHandler(this.ReadPowerForm_Load);
            this.FormClosed += new FormClosedEventHandler(this.ReadPowerForm_FormClosed);
        }

        private static TextBox Caption(int x, int y, int width, string text)
        {
            TextBox box = NewCaption(x, y, width);
            box.Text = text;
            return box;
        }

        // 文字由语言文件写入的标签
        private static Label NewLabel(int x, int y, int width)
        {
            return new Label { Location = new Point(x, y), Size = new Size(width, 20) };
        }

        private static Label NewUnit(int x, int y, string text)
        {
            return new Label { Location = new Point(x, y), AutoSize = true, Text = text };
        }

        private static TextBox NewBox(int x, int y, int width)
        {
            return new TextBox { Location = new Point(x, y), Size = new Size(width, 24), Text = "0" };
        }

        private static NumericUpDown NewNum(int x, int y, int max)
        {
            return new NumericUpDown { Location = new Point(x, y), Size = new Size(50, 24), Maximum = max };
        }

        // 不画刻度：电阻滑块范围到 65535
        private static TrackBar NewBar(int x, int y, int width, int max)
        {
            return new TrackBar { Location = new Point(x, y), Size = new Size(width, 45), Maximum = max, TickStyle = TickStyle.None };
        }
    }
}

using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using static GenericHid.Util.LayoutUntil;

namespace GenericHid
{
    partial class HomeForm
    {
        private System.ComponentModel.IContainer components = null;

        public MenuStrip menuStrip1;
        public ToolStripMenuItem languageToolStripMenuItem, chineseToolStripMenuItem, englishToolStripMenuItem, TMSI_help, TMSI_updateParameter, TMSI_Update_model;
        public ContextMenuStrip contextMenuStrip1, contextMenuStrip2;
        public ComboBox portComboBox, Model_comboBox, comboBox2;
        public Button openPortButton;
        public Label ReadBox_label, WriteBox_label, ReadPower_label1, WritePower_label1;
        public TabControl tabControl1;
        public TabPage tabPage1, tabPage2, tabPage3, tabPage4, tabPage5, tabPage6, tabPage8;
        public TextBox textBox1, textBox2, Lo_textBox, textBox10, textBox16, textBox17, textBox18;
        public Button ReadLo_button, SaveLo_button, ReadOLC_button, SaveOLC_button, ReadTime_button, UpdateTime_button;
        public Chart chart1, chart2;
        public GroupBox groupBox2, groupBox3;
        public RadioButton Enable_RadioButton, Disable_RadioButton;
        public DataGridView OLCSetting_Variable;
        public TextBox TimeHH_textBox, TimeMM_textBox, TimeSS_textBox;
        public GroupBox groupBox4, groupBox13, groupBox12, groupBox6, groupBox7, groupBox10, groupBox9, groupBox8;
        public TextBox TxtSlowInTime, TxtInteractionLuminance, TxtSlowOutTime, TxtWaitLuminance, TxtInductionTime, TxtWaitTime, TxtCloseTime;
        public Button buttonSave, ReadCorBtn;
        public GroupBox groupBox14;
        public RadioButton radioButton1, radioButton2, radioButton3, radioButton4;
        public Button ReadWorkModelBtn;
        public Label label16, label17;
        public RadioButton RdBtnContingencyTrue, RdBtnContingencyFalse;
        public TextBox TBoxContingency;
        public Button ReadEmgBtn;
        public GroupBox groupBox22, groupBoxModel, groupBoxHistory, groupBoxDim_1, groupBoxDim_2, groupBoxDim_3, groupBoxDim_4, groupBoxDim_5, groupBoxDim_6;
        public RadioButton radioButton5, radioButton6;
        public Label label19, label20, label23, label24, label26, label27;
        public Label label28, label29, label30, label31, label32, label33, label34, label35, label36, label37, label38, label39;
        public Label label40, label43, label44, label45, label46, label47, label48, label49, label50, label51;
        public TextBox textBoxLuminance_1, textBoxLuminance_2, textBoxLuminance_3, textBoxLuminance_4, textBoxLuminance_5, textBoxLuminance_6;
        public TextBox textBoxRunTime_1, textBoxRunTime_2, textBoxRunTime_3, textBoxRunTime_4, textBoxRunTime_5;
        public TextBox textBoxFadeTime_1, textBoxFadeTime_2, textBoxFadeTime_3, textBoxFadeTime_4, textBoxFadeTime_5;
        public Button btnSvaeShare, ReadDataBtn;
        public GroupBox groupBox18;
        public Label label70, label14, label15;
        public CheckBox checkBox1;
        public TextBox TimerSeg1, TimerSeg2, TimerSeg3, TimerSeg4, TimerSeg5, TimerSeg6, TimerSeg7;
        public TextBox LevelSeg1, LevelSeg2, LevelSeg3, LevelSeg4, LevelSeg5, LevelSeg6, LevelSeg7;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 文字由 Language.SetLanguage 写入，这里只放控件、范围和事件
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            // 菜单：语言切换和帮助
            this.chineseToolStripMenuItem = new ToolStripMenuItem("中文");
            this.englishToolStripMenuItem = new ToolStripMenuItem("English");
            this.languageToolStripMenuItem = new ToolStripMenuItem("语言/Language", null, this.chineseToolStripMenuItem, this.englishToolStripMenuItem);
            this.TMSI_help = new ToolStripMenuItem();
            this.menuStrip1 = new MenuStrip();
            this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.languageToolStripMenuItem, this.TMSI_help });
            this.TMSI_updateParameter = new ToolStripMenuItem();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.contextMenuStrip1.Items.Add(this.TMSI_updateParameter);
            this.TMSI_Update_model = new ToolStripMenuItem();
            this.contextMenuStrip2 = new ContextMenuStrip(this.components);
            this.contextMenuStrip2.Items.Add(this.TMSI_Update_model);

            // 串口和读写标签
            this.portComboBox = new ComboBox { Location = new Point(10, 32), Size = new Size(100, 24), DropDownStyle = ComboBoxStyle.DropDownList };
            this.openPortButton = new Button { Location = new Point(115, 31), Size = new Size(90, 26), Text = "打开串口" };
            this.ReadPower_label1 = NewActionLabel(220);
            this.WritePower_label1 = NewActionLabel(330);
            this.ReadBox_label = NewActionLabel(440);
            this.WriteBox_label = NewActionLabel(550);

            // 电流设定页
            this.textBox1 = NewCaption(10, 13, 80);
            this.Model_comboBox = new ComboBox { Location = new Point(95, 10), Size = new Size(200, 24), DropDownStyle = ComboBoxStyle.DropDownList, ContextMenuStrip = this.contextMenuStrip2 };
            this.textBox2 = NewCaption(310, 13, 80);
            this.Lo_textBox = new TextBox { Location = new Point(395, 10), Size = new Size(80, 24) };
            this.ReadLo_button = new Button { Location = new Point(490, 9), Size = new Size(100, 26) };
            this.SaveLo_button = new Button { Location = new Point(600, 9), Size = new Size(100, 26) };
            this.chart1 = new Chart { Location = new Point(10, 45), Size = new Size(840, 450) };
            this.chart1.ChartAreas.Add(new ChartArea("ChartArea1"));
            this.tabPage1 = NewPage(this.textBox1, this.Model_comboBox, this.textBox2, this.Lo_textBox, this.ReadLo_button, this.SaveLo_button, this.chart1);

            // OLC 光衰补偿页
            this.textBox10 = NewCaption(10, 10, 330);
            this.Enable_RadioButton = new RadioButton { Location = new Point(10, 18), AutoSize = true, Text = "开启" };
            this.Disable_RadioButton = new RadioButton { Location = new Point(120, 18), AutoSize = true, Text = "关闭", Checked = true };
            this.groupBox2 = NewGroup(360, 0, 250, 45, this.Enable_RadioButton, this.Disable_RadioButton);
            this.groupBox2.Text = "OLC";
            this.OLCSetting_Variable = new DataGridView { Location = new Point(10, 55), Size = new Size(340, 205), AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            this.OLCSetting_Variable.Columns.Add(new DataGridViewTextBoxColumn());
            this.OLCSetting_Variable.Columns.Add(new DataGridViewTextBoxColumn());
            this.OLCSetting_Variable.Columns.Add(new DataGridViewTextBoxColumn { ReadOnly = true });
            this.textBox16 = NewCaption(10, 265, 340);
            this.textBox17 = NewCaption(10, 285, 340);
            this.textBox18 = NewCaption(10, 305, 340);
            this.ReadOLC_button = new Button { Location = new Point(10, 330), Size = new Size(100, 26) };
            this.SaveOLC_button = new Button { Location = new Point(120, 330), Size = new Size(100, 26) };
            this.TimeHH_textBox = new TextBox { Location = new Point(10, 25), Size = new Size(60, 24), Text = "0" };
            this.TimeMM_textBox = new TextBox { Location = new Point(80, 25), Size = new Size(40, 24), Text = "00" };
            this.TimeSS_textBox = new TextBox { Location = new Point(130, 25), Size = new Size(40, 24), Text = "00" };
            this.ReadTime_button = new Button { Location = new Point(10, 55), Size = new Size(100, 26) };
            this.UpdateTime_button = new Button { Location = new Point(120, 55), Size = new Size(100, 26) };
            this.groupBox3 = NewGroup(10, 365, 340, 90, this.TimeHH_textBox, this.TimeMM_textBox, this.TimeSS_textBox, this.ReadTime_button, this.UpdateTime_button);
            this.chart2 = new Chart { Location = new Point(360, 55), Size = new Size(490, 440) };
            this.chart2.ChartAreas.Add(new ChartArea("ChartArea1"));
            this.tabPage2 = NewPage(this.textBox10, this.groupBox2, this.OLCSetting_Variable, this.textBox16, this.textBox17, this.textBox18, this.ReadOLC_button, this.SaveOLC_button, this.groupBox3, this.chart2);

            // 走廊灯页：七个参数框，顺序同 ShowPorchLight
            this.TxtSlowInTime = NewValueBox();
            this.TxtInteractionLuminance = NewValueBox();
            this.TxtSlowOutTime = NewValueBox();
            this.TxtWaitLuminance = NewValueBox();
            this.TxtCloseTime = NewValueBox();
            this.TxtInductionTime = NewValueBox();
            this.TxtWaitTime = NewValueBox();
            this.groupBox13 = NewGroup(10, 20, 260, 60, this.TxtSlowInTime);
            this.groupBox12 = NewGroup(285, 20, 260, 60, this.TxtInteractionLuminance);
            this.groupBox6 = NewGroup(560, 20, 260, 60, this.TxtSlowOutTime);
            this.groupBox7 = NewGroup(10, 90, 260, 60, this.TxtWaitLuminance);
            this.groupBox8 = NewGroup(285, 90, 260, 60, this.TxtCloseTime);
            this.groupBox10 = NewGroup(10, 160, 260, 60, this.TxtInductionTime);
            this.groupBox9 = NewGroup(285, 160, 260, 60, this.TxtWaitTime);
            this.groupBox4 = NewGroup(10, 5, 840, 235, this.groupBox13, this.groupBox12, this.groupBox6, this.groupBox7, this.groupBox8, this.groupBox10, this.groupBox9);
            this.buttonSave = new Button { Location = new Point(10, 250), Size = new Size(100, 26) };
            this.ReadCorBtn = new Button { Location = new Point(120, 250), Size = new Size(100, 26) };
            this.tabPage3 = NewPage(this.groupBox4, this.buttonSave, this.ReadCorBtn);

            // 工作模式页
            this.radioButton1 = new RadioButton { Location = new Point(15, 25), Size = new Size(250, 24), Text = "自动检测" };
            this.radioButton2 = new RadioButton { Location = new Point(15, 60), Size = new Size(250, 24), Text = "DALI" };
            this.radioButton3 = new RadioButton { Location = new Point(15, 95), Size = new Size(250, 24), Text = "TouchDIM" };
            this.radioButton4 = new RadioButton { Location = new Point(15, 130), Size = new Size(250, 24), Text = "走廊灯功能" };
            this.groupBox14 = NewGroup(10, 10, 300, 170, this.radioButton1, this.radioButton2, this.radioButton3, this.radioButton4);
            this.ReadWorkModelBtn = new Button { Location = new Point(10, 190), Size = new Size(100, 26) };
            this.tabPage4 = NewPage(this.groupBox14, this.ReadWorkModelBtn);

            // 应急页
            this.label16 = new Label { Location = new Point(10, 17), Size = new Size(150, 20) };
            this.RdBtnContingencyTrue = new RadioButton { Location = new Point(170, 15), Size = new Size(100, 24) };
            this.RdBtnContingencyFalse = new RadioButton { Location = new Point(280, 15), Size = new Size(100, 24), Checked = true };
            this.label17 = new Label { Location = new Point(10, 52), Size = new Size(150, 20) };
            this.TBoxContingency = new TextBox { Location = new Point(170, 50), Size = new Size(60, 24), Text = "0" };
            this.ReadEmgBtn = new Button { Location = new Point(10, 90), Size = new Size(100, 26) };
            this.tabPage5 = NewPage(this.label16, this.RdBtnContingencyTrue, this.RdBtnContingencyFalse, this.label17, this.TBoxContingency, this.ReadEmgBtn);

            // 分时调光页：38 字节，布局同 ShowTimeShareDim
            this.radioButton5 = new RadioButton { Location = new Point(10, 20), Size = new Size(90, 24), Text = "禁用", Checked = true };
            this.radioButton6 = new RadioButton { Location = new Point(105, 20), Size = new Size(90, 24), Text = "启用" };
            this.groupBox22 = NewGroup(10, 5, 210, 50, this.radioButton5, this.radioButton6);
            this.comboBox2 = new ComboBox { Location = new Point(10, 20), Size = new Size(300, 24), DropDownStyle = ComboBoxStyle.DropDownList };
            this.groupBoxModel = NewGroup(230, 5, 320, 50, this.comboBox2);
            this.groupBoxDim_1 = NewDimGroup(10, 60, out label31, out label28, out textBoxLuminance_1, out label29, out textBoxRunTime_1, out label30, out textBoxFadeTime_1);
            this.groupBoxDim_2 = NewDimGroup(290, 60, out label32, out label35, out textBoxLuminance_2, out label34, out textBoxRunTime_2, out label33, out textBoxFadeTime_2);
            this.groupBoxDim_3 = NewDimGroup(570, 60, out label36, out label39, out textBoxLuminance_3, out label38, out textBoxRunTime_3, out label37, out textBoxFadeTime_3);
            this.groupBoxDim_4 = NewDimGroup(10, 180, out label48, out label51, out textBoxLuminance_4, out label50, out textBoxRunTime_4, out label49, out textBoxFadeTime_4);
            this.groupBoxDim_5 = NewDimGroup(290, 180, out label44, out label47, out textBoxLuminance_5, out label46, out textBoxRunTime_5, out label45, out textBoxFadeTime_5);
            this.label40 = new Label { Location = new Point(10, 15), Size = new Size(250, 20) };
            this.label43 = new Label { Location = new Point(10, 40), Size = new Size(140, 20) };
            this.textBoxLuminance_6 = new TextBox { Location = new Point(155, 37), Size = new Size(60, 24), Text = "100" };
            this.groupBoxDim_6 = NewGroup(570, 180, 270, 115, this.label40, this.label43, this.textBoxLuminance_6);
            this.label19 = new Label { Location = new Point(10, 25), Size = new Size(150, 20) };
            this.label20 = new Label { Location = new Point(160, 25), Size = new Size(60, 20) };
            this.label24 = new Label { Location = new Point(230, 25), Size = new Size(150, 20) };
            this.label23 = new Label { Location = new Point(380, 25), Size = new Size(60, 20) };
            this.label27 = new Label { Location = new Point(450, 25), Size = new Size(150, 20) };
            this.label26 = new Label { Location = new Point(600, 25), Size = new Size(60, 20) };
            this.groupBoxHistory = NewGroup(10, 300, 670, 55, this.label19, this.label20, this.label24, this.label23, this.label27, this.label26);
            this.btnSvaeShare = new Button { Location = new Point(10, 365), Size = new Size(100, 26) };
            this.ReadDataBtn = new Button { Location = new Point(120, 365), Size = new Size(100, 26) };
            this.tabPage6 = NewPage(this.groupBox22, this.groupBoxModel, this.groupBoxDim_1, this.groupBoxDim_2, this.groupBoxDim_3, this.groupBoxDim_4, this.groupBoxDim_5, this.groupBoxDim_6, this.groupBoxHistory, this.btnSvaeShare, this.ReadDataBtn);

            // 定时灯页：使能 + 7 段时间和亮度，布局同 TimerSettingUI
            this.label70 = new Label { Location = new Point(10, 27), Size = new Size(100, 20) };
            this.checkBox1 = new CheckBox { Location = new Point(120, 25), Size = new Size(24, 24) };
            this.label14 = new Label { Location = new Point(10, 62), Size = new Size(100, 20) };
            this.label15 = new Label { Location = new Point(10, 97), Size = new Size(100, 20) };
            this.groupBox18 = NewGroup(10, 5, 520, 135, this.label70, this.checkBox1, this.label14, this.label15);
            TextBox[] timers = new TextBox[14];
            for (int i = 0; i < 14; i++)
            {
                timers[i] = new TextBox { Location = new Point(120 + (i % 7) * 55, i < 7 ? 60 : 95), Size = new Size(50, 24), Text = "0" };
                this.groupBox18.Controls.Add(timers[i]);
            }
            this.TimerSeg1 = timers[0]; this.TimerSeg2 = timers[1]; this.TimerSeg3 = timers[2]; this.TimerSeg4 = timers[3];
            this.TimerSeg5 = timers[4]; this.TimerSeg6 = timers[5]; this.TimerSeg7 = timers[6];
            this.LevelSeg1 = timers[7]; this.LevelSeg2 = timers[8]; this.LevelSeg3 = timers[9]; this.LevelSeg4 = timers[10];
            this.LevelSeg5 = timers[11]; this.LevelSeg6 = timers[12]; this.LevelSeg7 = timers[13];
            this.tabPage8 = NewPage(this.groupBox18);

            this.tabControl1 = new TabControl { Location = new Point(10, 65), Size = new Size(870, 540), ContextMenuStrip = this.contextMenuStrip1 };
            this.tabControl1.TabPages.AddRange(new TabPage[] { this.tabPage1, this.tabPage2, this.tabPage3, this.tabPage4, this.tabPage5, this.tabPage6, this.tabPage8 });

            // 事件
            this.chineseToolStripMenuItem.Click += new System.EventHandler(this.chineseToolStripMenuItem_Click);
            this.englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
            this.openPortButton.Click += new System.EventHandler(this.openPortButton_Click);
            foreach (Control control in new Control[] { this.ReadPower_label1, this.ReadDataBtn, this.ReadEmgBtn, this.ReadCorBtn, this.ReadWorkModelBtn, this.ReadLo_button, this.ReadOLC_button, this.ReadTime_button })
                control.Click += new System.EventHandler(this.ReadPower_label1_Click);
            this.TMSI_updateParameter.Click += new System.EventHandler(this.ReadPower_label1_Click);
            this.ReadBox_label.Click += new System.EventHandler(this.ReadBox_label_Click);
            this.WriteBox_label.Click += new System.EventHandler(this.WriteBox_label_Click);
            this.WritePower_label1.Click += new System.EventHandler(this.WritePower_label1_Click);
            this.UpdateTime_button.Click += new System.EventHandler(this.WritePower_label1_Click);
            this.SaveLo_button.Click += new System.EventHandler(this.SaveLo_button_Click);
            this.SaveOLC_button.Click += new System.EventHandler(this.SaveLo_button_Click);
            this.Model_comboBox.SelectedIndexChanged += new System.EventHandler(this.Model_comboBox_SelectedIndexChanged);
            this.Lo_textBox.KeyPress += new KeyPressEventHandler(this.Lo_textBox_KeyPress);
            this.OLCSetting_Variable.CellEndEdit += new DataGridViewCellEventHandler(this.OLCSetting_Variable_CellEndEdit);
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            this.btnSvaeShare.Click += new System.EventHandler(this.btnSvaeShare_Click);
            foreach (RadioButton radio in new[] { this.radioButton1, this.radioButton2, this.radioButton3, this.radioButton4 })
                radio.MouseDown += new MouseEventHandler(this.radioButton_MouseDown);
            this.RdBtnContingencyTrue.MouseDown += new MouseEventHandler(this.RdBtnContingency_MouseDown);
            this.RdBtnContingencyFalse.MouseDown += new MouseEventHandler(this.RdBtnContingency_MouseDown);
            this.TMSI_Update_model.Click += new System.EventHandler(this.TMSI_Update_model_Click);
            this.TMSI_help.Click += new System.EventHandler(this.TMSI_help_Click);

            this.ClientSize = new Size(890, 615);
            this.Controls.AddRange(new Control[] { this.tabControl1, this.portComboBox, this.openPortButton, this.ReadPower_label1, this.WritePower_label1, this.ReadBox_label, this.WriteBox_label, this.menuStrip1 });
            this.MainMenuStrip = this.menuStrip1;
            this.Text = "LED Driver";
        }

        private static Label NewActionLabel(int x)
        {
            return new Label { Location = new Point(x, 32), Size = new Size(100, 24), BorderStyle = BorderStyle.FixedSingle, TextAlign = ContentAlignment.MiddleCenter, Cursor = Cursors.Hand };
        }

        private static GroupBox NewDimGroup(int x, int y, out Label title, out Label luminanceLabel, out TextBox luminance, out Label runLabel, out TextBox run, out Label fadeLabel, out TextBox fade)
        {
            title = new Label { Location = new Point(10, 15), Size = new Size(250, 20) };
            luminanceLabel = new Label { Location = new Point(10, 40), Size = new Size(140, 20) };
            luminance = new TextBox { Location = new Point(155, 37), Size = new Size(60, 24), Text = "100" };
            runLabel = new Label { Location = new Point(10, 65), Size = new Size(140, 20) };
            run = new TextBox { Location = new Point(155, 62), Size = new Size(60, 24), Text = "0" };
            fadeLabel = new Label { Location = new Point(10, 90), Size = new Size(140, 20) };
            fade = new TextBox { Location = new Point(155, 87), Size = new Size(60, 24), Text = "0" };
            return NewGroup(x, y, 270, 115, title, luminanceLabel, luminance, runLabel, run, fadeLabel, fade);
        }
    }
}

/*
 * Reads a connected lighting driver's model, ratings and settings over the serial link and shows
 * them in a tabbed dialog whose captions come from a Language dictionary. The constructor builds
 * the controls, stores the SerialPortBox and applies English or Chinese text. On Load,
 * ReadLo_Parameter fetches parameter block 2 (model) and block 3 (ratings, current set point,
 * temperature limits); a false result closes the form. ReadLo_Parameter resolves a Power
 * description by model name, or builds one from device bytes and passes it to the owner through
 * InsertAction. Load then fills the porch-light and current-curve views, and reads block 4 (fading
 * segments and operating time) only when the resolved Power has ISSupportFading equal to 1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using GenericHid.Util;
using GenericHid.Languages;
using FenleNex;

namespace GenericHid
{
    public partial class ReadPowerForm : Form
    {

        /// <summary>
        /// Replaced in ReadLo_Parameter by the name lookup result, or by a Power built from device
        /// bytes when that lookup yields null. Load then reads its ISSupportFading to decide
        /// whether block 4 is requested, so the field must be set by ReadLo_Parameter before that
        /// check.
        /// </summary>
        Power readPower = new Power();

        //额定功率
        int PowerValue;
        //机型对应的最大、最小值
        int Lo_Min, Lo_Max, Volt_Min, Volt_Max, Lo_Set;
        //设置调光曲线的时间和占空比以及总时间
        string[] OLCSetting_Time = new string[8];
        /// <summary>
        /// Read_OLC_Curve fills only indices 0 to 6, each from the second byte pair of a four-byte
        /// segment. Convert.ToByte throws for a parsed value above 255, and that exception reaches
        /// the catch in ReadPowerForm_Load.
        /// </summary>
        byte[] OLCSetting_Dimming = new byte[8];
        /// <summary>
        /// Running totals of the segment times, so entry k is the end time of segment k. For
        /// example, segment times 10, 20 and 30 give 10, 30 and 60. Only indices 0 to 6 are
        /// written.
        /// </summary>
        string[] OLCSetting_TimeSum = new string[8];
        int[] TimeSum = new int[7];
        int[] Dimming = new int[7];
        //灯具已经工作的总时间
        string Operating_Time;

        private UpdateCurveSeries updateCurveSeries = null;

        /// <summary>
        /// Local model list below the application start folder. ReadLo_Parameter writes a newly
        /// built Power to it only when bytes 7 and 8 of the driver function response are 0x80 and
        /// 0x00.
        /// </summary>
        private string xmlPath = Application.StartupPath + "\\LocalData\\fenlenex.xml";
        /// <summary>
        /// Invoked by ReadLo_Parameter with a newly built Power whose name ControlUntil does not
        /// yet hold, after it has been added to ControlUntil.powerCla.Data. If no handler is
        /// assigned, that call throws and ReadLo_Parameter reports Error007 and returns false.
        /// </summary>
        public Action<Power> InsertAction;
        /// <summary>
        /// 时间设置委托,将设置字节数组传给主界面处理
        /// </summary>
        public Action<byte[]> TimeSettingAction;

        /// <summary>
        /// Set by the constructor before InitializeComponent runs. SetLanguage loads the "English"
        /// dictionary when it is true and the "Chinese" one otherwise.
        /// </summary>
        public bool isEnglish = false;

        /// <summary>
        /// Built in SetLanguage and handed to SetPartChinesInHere, so both methods take their
        /// captions from the same dictionary instance.
        /// </summary>
        private Language OBJlanguage = null;

        private System.ComponentModel.IContainer components = null;

        public System.Windows.Forms.TabControl tabControl1;
        public System.Windows.Forms.TabPage tabPage1;
        public System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        public System.Windows.Forms.TextBox textBox1;
        public System.Windows.Forms.ComboBox ReadModel_comboBox;
        public System.Windows.Forms.TabPage tabPage2;
        public System.Windows.Forms.Button SaveOLC_button;
        public System.Windows.Forms.DataVisualization.Charting.Chart chart2;
        public System.Windows.Forms.TextBox textBox18;
        public System.Windows.Forms.TextBox textBox16;
        public System.Windows.Forms.TextBox textBox17;
        private System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.RadioButton Enable_RadioButton;
        public System.Windows.Forms.RadioButton Disable_RadioButton;
        public System.Windows.Forms.DataGridView OLCSetting_Variable;
        public System.Windows.Forms.TextBox textBox10;
        public System.Windows.Forms.Button ReadOLC_button;
        public System.Windows.Forms.GroupBox groupBox3;
        public System.Windows.Forms.TextBox TimeMM_textBox;
        public System.Windows.Forms.TextBox TimeSS_textBox;
        public System.Windows.Forms.TextBox TimeHH_textBox;
        public System.Windows.Forms.Button ReadTime_button;
        public System.Windows.Forms.Button UpdateTime_button;
        public System.Windows.Forms.TextBox textBox14;
        public System.Windows.Forms.TextBox VoltOutput_textBox;
        public System.Windows.Forms.TextBox Dim_textBox;
        public System.Windows.Forms.TextBox Time_textBox;
        public System.Windows.Forms.TextBox LoOutput_textBox;
        public System.Windows.Forms.TextBox textBox13;
        public System.Windows.Forms.TextBox textBox12;
        public System.Windows.Forms.TextBox textBox11;
        public System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.TextBox ReadLo_textBox;
        public System.Windows.Forms.Button ReadLo_button;
        public System.Windows.Forms.Button Min_button;
        public System.Windows.Forms.Button Max_button;
        public System.Windows.Forms.Button SaveLo_button;
        public System.Windows.Forms.TextBox textBox4;
        public System.Windows.Forms.TextBox textBox2;
        public System.Windows.Forms.HScrollBar Lo_hScrollBar;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        public System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        public System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox TxtCloseTime;
        private System.Windows.Forms.TrackBar trackBarCloseTime;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown numericUpDown2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown numericUpDown3;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox TxtWaitTime;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox TxtWaitLuminance;
        private System.Windows.Forms.TrackBar trackBarWaitLuminance;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox TxtSlowOutTime;
        private System.Windows.Forms.TrackBar trackBarSlowOut;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.NumericUpDown numericUpDown4;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown numericUpDown5;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown numericUpDown6;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox TxtInductionTime;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TxtInteractionLuminance;
        private System.Windows.Forms.TrackBar trackBarInteractionLuminance;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TxtSlowInTime;
        private System.Windows.Forms.TrackBar trackBarSlowIn;
        public System.Windows.Forms.TabPage tabPage3;
        public System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.GroupBox GBoxContingency;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox TBoxContingency;
        private System.Windows.Forms.TrackBar trackBarContingency;
        private System.Windows.Forms.GroupBox groupBox15;
        public System.Windows.Forms.TabPage tabPage5;
        public System.Windows.Forms.Label label17;
        public System.Windows.Forms.RadioButton RdBtnContingencyFalse;
        public System.Windows.Forms.RadioButton RdBtnContingencyTrue;
        public System.Windows.Forms.Label label16;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.GroupBox groupBoxDim_6;
        public System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.TextBox textBoxLuminance_6;
        private System.Windows.Forms.TrackBar trackBar13;
        public System.Windows.Forms.Label label43;
        private System.Windows.Forms.GroupBox groupBoxDim_5;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label66;
        public System.Windows.Forms.Label label44;
        public System.Windows.Forms.Label label45;
        public System.Windows.Forms.Label label46;
        private System.Windows.Forms.TextBox textBoxFadeTime_5;
        private System.Windows.Forms.TextBox textBoxRunTime_5;
        private System.Windows.Forms.TextBox textBoxLuminance_5;
        private System.Windows.Forms.TrackBar trackBar14;
        private System.Windows.Forms.TrackBar trackBar15;
        private System.Windows.Forms.TrackBar trackBar16;
        public System.Windows.Forms.Label label47;
        private System.Windows.Forms.GroupBox groupBoxDim_4;
        private System.Windows.Forms.Label label61;
        public System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label63;
        public System.Windows.Forms.Label label49;
        public System.Windows.Forms.Label label50;
        private System.Windows.Forms.TextBox textBoxFadeTime_4;
        private System.Windows.Forms.TextBox textBoxRunTime_4;
        private System.Windows.Forms.TextBox textBoxLuminance_4;
        private System.Windows.Forms.TrackBar trackBar17;
        private System.Windows.Forms.TrackBar trackBar18;
        private System.Windows.Forms.TrackBar trackBar19;
        public System.Windows.Forms.Label label51;
        private System.Windows.Forms.GroupBox groupBoxDim_3;
        private System.Windows.Forms.Label label58;
        public System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label60;
        public System.Windows.Forms.Label label37;
        public System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox textBoxFadeTime_3;
        private System.Windows.Forms.TextBox textBoxRunTime_3;
        private System.Windows.Forms.TextBox textBoxLuminance_3;
        private System.Windows.Forms.TrackBar trackBar8;
        private System.Windows.Forms.TrackBar trackBar9;
        private System.Windows.Forms.TrackBar trackBar10;
        public System.Windows.Forms.Label label39;
        private System.Windows.Forms.GroupBox groupBoxDim_2;
        private System.Windows.Forms.Label label55;
        public System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label57;
        public System.Windows.Forms.Label label33;
        public System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox textBoxFadeTime_2;
        private System.Windows.Forms.TextBox textBoxRunTime_2;
        private System.Windows.Forms.TextBox textBoxLuminance_2;
        private System.Windows.Forms.TrackBar trackBar5;
        private System.Windows.Forms.TrackBar trackBar6;
        private System.Windows.Forms.TrackBar trackBar7;
        public System.Windows.Forms.Label label35;
        private System.Windows.Forms.GroupBox groupBoxHistory;
        private System.Windows.Forms.Label labelTime3;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label labelTime2;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label labelTime1;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.GroupBox groupBoxModel;
        /// <summary>
        /// Dimming mode choice. SetLanguage refills it with three entries in a fixed order: fixed
        /// time, adaptive mid-align, adaptive percent. Indices 0, 1 and 2 therefore keep that
        /// meaning in every language.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.GroupBox groupBox22;
        private System.Windows.Forms.RadioButton radioButton6;
        private System.Windows.Forms.RadioButton radioButton5;
        private System.Windows.Forms.GroupBox groupBoxDim_1;
        private System.Windows.Forms.Label label54;
        public System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label53;
        public System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label52;
        public System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox textBoxFadeTime_1;
        private System.Windows.Forms.TextBox textBoxRunTime_1;
        private System.Windows.Forms.TextBox textBoxLuminance_1;
        private System.Windows.Forms.TrackBar trackBar4;
        private System.Windows.Forms.TrackBar trackBar3;
        private System.Windows.Forms.TrackBar trackBar2;
        public System.Windows.Forms.Label label28;
        private System.Windows.Forms.TabPage lightAdjustTabPage;
        private System.Windows.Forms.TabPage tmpProTabPage;
        private System.Windows.Forms.GroupBox groupBox16;
        private System.Windows.Forms.RadioButton linerRadioButton;
        private System.Windows.Forms.RadioButton logRadioButton;
        private System.Windows.Forms.GroupBox groupBoxExtTemp;
        private System.Windows.Forms.Label labelExtTpShutdownTemp;
        private System.Windows.Forms.Label labelExtTpShutdownOm;
        private System.Windows.Forms.TextBox textBoxExtTpShutdown;
        private System.Windows.Forms.TrackBar trackBarExtTpShutdown;
        private System.Windows.Forms.Label labelExtTpShutdown;
        private System.Windows.Forms.Label labelExtTpDerateStopTemp;
        private System.Windows.Forms.Label labelExtTpDerateStartTemp;
        private System.Windows.Forms.Label labelExtTpDerateStopOm;
        private System.Windows.Forms.Label labelExtTpDerateStartOm;
        private System.Windows.Forms.Label labelExtTpDerateLevelUnit;
        private System.Windows.Forms.TextBox textBoxExtTpDerateStop;
        private System.Windows.Forms.TextBox textBoxExtTpDerateStart;
        private System.Windows.Forms.TextBox textBoxExtTpDerateLevel;
        private System.Windows.Forms.TrackBar trackBarExtTpDerateStop;
        private System.Windows.Forms.TrackBar trackBarExtTpDerateStart;
        private System.Windows.Forms.TrackBar trackBarExtTpDerateLevel;
        private System.Windows.Forms.Label labelExtTpDerateStop;
        private System.Windows.Forms.Label labelExtTpDerateStart;
        private System.Windows.Forms.Label labelExtTpDerateLevel;
        /// <summary>
        /// Temperature protection mode for the external sensor: index 0 is derating and index 1 is
        /// shut-off. SetPartChinesInHere forces index 0 on every call, as it does for
        /// comboBoxIntTpMode.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxExtTpMode;
        private System.Windows.Forms.Label labelExtTpMode;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.GroupBox groupBoxIntTemp;
        private System.Windows.Forms.Label labelIntTpShutdownOm;
        private System.Windows.Forms.TextBox textBoxIntTpShutdown;
        private System.Windows.Forms.TrackBar trackBarIntTpShutdown;
        private System.Windows.Forms.Label labelIntTpShutdown;
        private System.Windows.Forms.Label labelIntTpDerateStopOm;
        private System.Windows.Forms.Label labelIntTpDerateStartOm;
        private System.Windows.Forms.Label labelIntTpDerateLevelUnit;
        private System.Windows.Forms.TextBox textBoxIntTpDerateStop;
        private System.Windows.Forms.TextBox textBoxIntTpDerateStart;
        private System.Windows.Forms.TextBox textBoxIntTpDerateLevel;
        private System.Windows.Forms.TrackBar trackBarIntTpDerateStop;
        private System.Windows.Forms.TrackBar trackBarIntTpDerateStart;
        private System.Windows.Forms.TrackBar trackBarIntTpDerateLevel;
        private System.Windows.Forms.Label labelIntTpDerateStop;
        private System.Windows.Forms.Label labelIntTpDerateStart;
        private System.Windows.Forms.Label labelIntTpDerateLevel;
        private System.Windows.Forms.ComboBox comboBoxIntTpMode;
        private System.Windows.Forms.Label labelIntTpMode;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.GroupBox groupBox18;
        private System.Windows.Forms.TextBox LevelSeg3;
        private System.Windows.Forms.TextBox LevelSeg7;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox LevelSeg6;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox LevelSeg5;
        private System.Windows.Forms.TextBox TimerSeg1;
        private System.Windows.Forms.TextBox LevelSeg4;
        private System.Windows.Forms.TextBox TimerSeg2;
        private System.Windows.Forms.TextBox TimerSeg3;
        private System.Windows.Forms.TextBox LevelSeg2;
        private System.Windows.Forms.TextBox TimerSeg4;
        private System.Windows.Forms.TextBox LevelSeg1;
        private System.Windows.Forms.TextBox TimerSeg5;
        private System.Windows.Forms.TextBox TimerSeg7;
        private System.Windows.Forms.TextBox TimerSeg6;
        private System.Windows.Forms.GroupBox groupBox17;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label22;
        /// <summary>
        /// ReadLo_Parameter fills numericUpDown9, 8 and 7 with derate start, shutdown and derate
        /// stop. These come from block 3 bytes 28–29, 26–27 and 30–31, each scaled by 0.1.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown9;
        private System.Windows.Forms.NumericUpDown numericUpDown8;
        private System.Windows.Forms.NumericUpDown numericUpDown7;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.CheckBox checkBox1;


        /// <summary>
        /// Internal, so only code in this assembly can open the form. The isEnglish argument
        /// defaults to false, which selects Chinese captions.
        /// </summary>
        internal ReadPowerForm(SerialPortBox serialPortBox, bool isEnglish = false)
        {
            // FrmPower is pointed at this instance before any control is created.
            FrmPower = this;
            this.isEnglish = isEnglish;
            // This must run before SetLanguage, which writes Text on the designer controls and
            // reads comboBox2.SelectedIndex.
            InitializeComponent();
            // ReadLo_Parameter and Read_OLC_Curve send their Read_Parameter_Status requests
            // through this link during Load, after the constructor has finished.
            SerialPortBox1 = serialPortBox;
            updateCurveSeries = new UpdateCurveSeries();
            // Captions are applied last, once every control exists and isEnglish is known.
            SetLanguage();
        }
        /// <summary>
        /// 窗体参数语言显示
        /// </summary>
        private void SetLanguage()
        {
            // Only two dictionaries are used: English when isEnglish is true, Chinese in every
            // other case.
            if (isEnglish)
            {
                OBJlanguage = new Language("English");
            }
            else
            {
                OBJlanguage = new Language("Chinese");
            }

            // The temperature, timer-light and dimming-curve captions are set first. That call
            // also resets both temperature mode combos to their first entry.
            SetPartChinesInHere(OBJlanguage);

            // These three group captions belong to the tab whose dimming segments are labelled
            // below.
            this.groupBox22.Text = OBJlanguage.DicLanguage["DC_tabPage6_able"];
            this.groupBoxModel.Text = OBJlanguage.DicLanguage["DC_tabPage6_model"];
            this.groupBoxHistory.Text = OBJlanguage.DicLanguage["DC_tabPage6_three_time"];

            this.label19.Text = OBJlanguage.DicLanguage["DC_tabPage6_first_time"];
            this.label24.Text = OBJlanguage.DicLanguage["DC_tabPage6_second_time"];
            this.label27.Text = OBJlanguage.DicLanguage["DC_tabPage6_third_time"];

            // All three history rows share the same minutes unit caption.
            this.label20.Text = OBJlanguage.DicLanguage["DC_tabPage6_mintu"];
            this.label23.Text = OBJlanguage.DicLanguage["DC_tabPage6_mintu"];
            this.label26.Text = OBJlanguage.DicLanguage["DC_tabPage6_mintu"];

            // The index is saved here because ComboBox.Items.Clear on the next line resets
            // SelectedIndex to -1.
            int index = comboBox2.SelectedIndex;
            this.comboBox2.Items.Clear();
            this.comboBox2.Items.AddRange(new object[]{
                OBJlanguage.DicLanguage["fix_time_mode"],
                OBJlanguage.DicLanguage["adaptive_mid_align"],
                OBJlanguage.DicLanguage["adaptive_pct"]});
            // This needs comboBox2 to already have a selection; with index -1 the Items lookup
            // throws. The combo shows the selected mode's text again.
            this.comboBox2.Text = comboBox2.Items[index].ToString();
            // Setting SelectedIndex back from -1 raises SelectedIndexChanged for any handler
            // attached to comboBox2.
            this.comboBox2.SelectedIndex = index;

            // Segments 1 to 5 each get the same luminance level, run time and fade time captions,
            // plus a segment-specific INDEX key. Segment 6 gets only the luminance caption and
            // INDEX6.
            this.label28.Text = OBJlanguage.DicLanguage["DC_tabPage6_liangdulevel"];
            this.label29.Text = OBJlanguage.DicLanguage["DC_tabPage6_runtime"];
            this.label30.Text = OBJlanguage.DicLanguage["DC_tabPage6_changetime"];
            this.label31.Text = OBJlanguage.DicLanguage["DC_tabPage6_INDEX1"];

            this.label35.Text = OBJlanguage.DicLanguage["DC_tabPage6_liangdulevel"];
            this.label34.Text = OBJlanguage.DicLanguage["DC_tabPage6_runtime"];
            this.label33.Text = OBJlanguage.DicLanguage["DC_tabPage6_changetime"];
            this.label32.Text = OBJlanguage.DicLanguage["DC_tabPage6_INDEX2"];

            this.label39.Text = OBJlanguage.DicLanguage["DC_tabPage6_liangdulevel"];
            this.label38.Text = OBJlanguage.DicLanguage["DC_tabPage6_runtime"];
            this.label37.Text = OBJlanguage.DicLanguage["DC_tabPage6_changetime"];
            this.label36.Text = OBJlanguage.DicLanguage["DC_tabPage6_INDEX3"];

            this.label51.Text = OBJlanguage.DicLanguage["DC_tabPage6_liangdulevel"];
            this.label50.Text = OBJlanguage.DicLanguage["DC_tabPage6_runtime"];
            this.label49.Text = OBJlanguage.DicLanguage["DC_tabPage6_changetime"];
            this.label48.Text = OBJlanguage.DicLanguage["DC_tabPage6_INDEX4"];

            this.label47.Text = OBJlanguage.DicLanguage["DC_tabPage6_liangdulevel"];
            this.label46.Text = OBJlanguage.DicLanguage["DC_tabPage6_runtime"];
            this.label45.Text = OBJlanguage.DicLanguage["DC_tabPage6_changetime"];
            this.label44.Text = OBJlanguage.DicLanguage["DC_tabPage6_INDEX5"];

            // The last segment carries a luminance level but no run time or fade time captions,
            // matching its single set of text boxes.
            this.label43.Text = OBJlanguage.DicLanguage["DC_tabPage6_liangdulevel"];
            this.label40.Text = OBJlanguage.DicLanguage["DC_tabPage6_INDEX6"];

            // groupBox13, 12, 6, 7, 10, 9 and 8 receive CorridorLightInfo_1 to _7 in that order.
            // The order of the keys is the display order, not the order of the control names.
            this.tabPage1.Text = OBJlanguage.DicLanguage["DC_tabPage1"];
            this.tabPage6.Text = OBJlanguage.DicLanguage["DC_tabPage6"];
            this.groupBox13.Text = OBJlanguage.DicLanguage["DC_CorridorLightInfo_1"];
            this.groupBox12.Text = OBJlanguage.DicLanguage["DC_CorridorLightInfo_2"];
            this.groupBox6.Text = OBJlanguage.DicLanguage["DC_CorridorLightInfo_3"];
            this.groupBox7.Text = OBJlanguage.DicLanguage["DC_CorridorLightInfo_4"];
            this.groupBox10.Text = OBJlanguage.DicLanguage["DC_CorridorLightInfo_5"];
            this.groupBox9.Text = OBJlanguage.DicLanguage["DC_CorridorLightInfo_6"];
            this.groupBox8.Text = OBJlanguage.DicLanguage["DC_CorridorLightInfo_7"];
        }

        /// <summary>
        /// The chained assignments give each external and internal temperature label the same
        /// caption, so one dictionary key drives both.
        /// </summary>
        private void SetPartChinesInHere(Language OBJlanguage)
        {
            tabPage7.Text = OBJlanguage.DicLanguage["TemperatureInPageName"];
            tmpProTabPage.Text = OBJlanguage.DicLanguage["TemperatureOutPageName"];
            labelExtTpMode.Text = labelIntTpMode.Text = OBJlanguage.DicLanguage["ProtectModel"];
            labelExtTpDerateLevel.Text = labelIntTpDerateLevel.Text = OBJlanguage.DicLanguage["DeratingPercent"];
            labelExtTpDerateStart.Text = labelIntTpDerateStart.Text = OBJlanguage.DicLanguage["DeratingStart"];
            labelExtTpDerateStop.Text = labelIntTpDerateStop.Text = OBJlanguage.DicLanguage["DeratingEnd"];
            labelExtTpShutdown.Text = labelIntTpShutdown.Text = OBJlanguage.DicLanguage["DeratingOff"];
            groupBoxExtTemp.Text = OBJlanguage.DicLanguage["TemperatureOutLight"];
            groupBoxIntTemp.Text = OBJlanguage.DicLanguage["TemperatureInDriver"];

            // Clearing and re-adding leaves exactly two entries, derating then shut-off. Forcing
            // SelectedIndex to 0 means a repeated SetLanguage call drops any earlier choice.
            comboBoxIntTpMode.Items.Clear();
            comboBoxIntTpMode.Items.Add(OBJlanguage.DicLanguage["TemComBoxDeratingKey"]);
            comboBoxIntTpMode.Items.Add(OBJlanguage.DicLanguage["TemComBoxOffKey"]);
            comboBoxIntTpMode.SelectedIndex = 0;
            comboBoxExtTpMode.Items.Clear();
            comboBoxExtTpMode.Items.Add(OBJlanguage.DicLanguage["TemComBoxDeratingKey"]);
            comboBoxExtTpMode.Items.Add(OBJlanguage.DicLanguage["TemComBoxOffKey"]);
            comboBoxExtTpMode.SelectedIndex = 0;

            // The timer-light group box and its tab page share one caption.
            groupBox18.Text = tabPage8.Text = OBJlanguage.DicLanguage["TimerLightSetting"];
            label14.Text = OBJlanguage.DicLanguage["TimerLightTimeSeg"];
            label15.Text = OBJlanguage.DicLanguage["DC_label17"];
            label70.Text = OBJlanguage.DicLanguage["TimerLightEnable"];

            // Captions for the turn-off, turn-on and maximum values, with note texts for label68
            // and groupBox17.
            label22.Text = OBJlanguage.DicLanguage["TurnOffValueKey"];
            label25.Text = OBJlanguage.DicLanguage["TurnOnValueKey"];
            label41.Text = OBJlanguage.DicLanguage["TurnMaxValueKey"];
            label68.Text = OBJlanguage.DicLanguage["TurnNoteKey"];
            groupBox17.Text = OBJlanguage.DicLanguage["TurnNoteKey1"];
            // The dimming-curve tab and its group box share one caption, and the two radio buttons
            // switch between logarithmic and linear.
            lightAdjustTabPage.Text = OBJlanguage.DicLanguage["Dimming_Curve"];
            groupBox16.Text = OBJlanguage.DicLanguage["Dimming_Curve"];
            logRadioButton.Text = OBJlanguage.DicLanguage["Logarithmic"];
            linerRadioButton.Text = OBJlanguage.DicLanguage["Linear"];
        }

        /// <summary>
        /// Reads in a fixed order: model and ratings, porch light, current curve, then fading. Each
        /// later read relies on readPower, which the first read sets.
        /// </summary>
        private void ReadPowerForm_Load(object sender, EventArgs e)
        {
            try
            {
                // A false result has already shown its own message box. Returning right after
                // Close stops the handler from making any more serial requests for a form that is
                // closing.
                if (!ReadLo_Parameter())
                {
                    this.Close();
                    return;
                }
                // These run only after the model and ratings were read successfully.
                ReadPorchLight();
                Read_Current_Curve();
                // Block 4 is requested only for drivers whose resolved Power marks fading support
                // with 1. For any other value, the OLC controls keep their designer defaults.
                if (readPower.ISSupportFading == 1)
                {
                    Read_OLC_Curve();
                }
            }
            catch (Exception ex)
            {
                // Any exception from the reads lands here, including parse and range failures. The
                // form stays open with whatever controls were already filled.
                Console.WriteLine("异常：" + ex.Message);
                MessageBox.Show("机型参数读取错误！", "错误提示");
            }
            Console.WriteLine("MKP");
        }

        private void ReadPowerForm_FormClosed(object sender, FormClosedEventArgs e)
        {

        }
        //读取OLC光衰补偿的设置
        private void Read_OLC_Curve()
        {
            //获取OLC光衰补偿的设置
            byte[] OLCSetting_Read;
            // Expected layout of block 4: bytes 0–27 hold seven four-byte segments, each a time
            // pair then a dimming pair, and bytes 28–31 hold operating seconds. At least 32 bytes
            // are indexed.
            OLCSetting_Read = SerialPortBox1.Read_Parameter_Status(4);
            // A null response means the read failed. Returning here leaves the radio buttons,
            // grid, curve and time boxes unchanged.
            if (OLCSetting_Read == null)
            {
                MessageBox.Show("OLC光衰补偿读取失败！", "错误提示");
                return;
            }
            //获取是否可以操作OLC光衰补偿的设置
            if ((bool)Intent.dict[Intent.isOLCEnable])
                Enable_RadioButton.Checked = true;
            else
                Disable_RadioButton.Checked = true;
            //初始化OLC光衰补偿的设置具体参数到数组中
            for (int i = 0; i < 7; i++)
            {
                // Segment i uses bytes 4i and 4i+1 for time and 4i+2 and 4i+3 for dimming. For
                // example, i = 2 reads bytes 8 and 9, then 10 and 11. Each pair goes through
                // DataToShow before being stored or parsed.
                OLCSetting_Time[i] = DataToShow(OLCSetting_Read[i * 4], OLCSetting_Read[i * 4 + 1]);
                OLCSetting_Dimming[i] = Convert.ToByte(DataToShow(OLCSetting_Read[i * 4 + 2], OLCSetting_Read[i * 4 + 3]));
            }
            // The first total equals the first segment time. Each later total adds one more
            // segment to the previous total, so the order of these seven lines matters.
            OLCSetting_TimeSum[0] = OLCSetting_Time[0];
            OLCSetting_TimeSum[1] = (Convert.ToInt32(OLCSetting_TimeSum[0], 10) + Convert.ToInt32(OLCSetting_Time[1])).ToString();
            OLCSetting_TimeSum[2] = (Convert.ToInt32(OLCSetting_TimeSum[1], 10) + Convert.ToInt32(OLCSetting_Time[2])).ToString();
            OLCSetting_TimeSum[3] = (Convert.ToInt32(OLCSetting_TimeSum[2], 10) + Convert.ToInt32(OLCSetting_Time[3])).ToString();
            OLCSetting_TimeSum[4] = (Convert.ToInt32(OLCSetting_TimeSum[3], 10) + Convert.ToInt32(OLCSetting_Time[4])).ToString();
            OLCSetting_TimeSum[5] = (Convert.ToInt32(OLCSetting_TimeSum[4], 10) + Convert.ToInt32(OLCSetting_Time[5])).ToString();
            // The last total is the end time of segment 7. It is the sum of all seven segment
            // times.
            OLCSetting_TimeSum[6] = (Convert.ToInt32(OLCSetting_TimeSum[5], 10) + Convert.ToInt32(OLCSetting_Time[6])).ToString();
            //OLC光衰补偿设置的参数也显示到OLC光衰补偿设置界面
            Read_OLCSetting_Variable();
            //OLC光衰补偿设置界面加载曲线
            Initialize_OLCSetting_Curve();
            //初始化灯头的已经工作的时间
            Operating_Time = (OLCSetting_Read[28] * 16777216 + OLCSetting_Read[29] * 65536 +
                              OLCSetting_Read[30] * 256 + OLCSetting_Read[31]).ToString();
            // Bytes 28 to 31 form a big-endian count of seconds. For example, 3725 seconds gives
            // hours "1", minutes "02" and seconds "05". Hours do not wrap at 24: 90000 seconds
            // shows "25".
            TimeHH_textBox.Text = (Convert.ToInt32(Operating_Time, 10) / 3600).ToString();
            // The "D2" format pads minutes and seconds to two digits, so 5 shows as "05".
            TimeMM_textBox.Text = ((Convert.ToInt32(Operating_Time, 10) % 3600) / 60).ToString("D2");
            TimeSS_textBox.Text = ((Convert.ToInt32(Operating_Time, 10) % 3600) % 60).ToString("D2");
        }

        //读取机型和功率
        public bool ReadLo_Parameter()
        {
            try
            {
                // Block 2 carries the model bytes. A null response shows a failure message and
                // returns false, which makes Load close the form.
                byte[] model = SerialPortBox1.Read_Parameter_Status(2);
                if (model == null)
                {
                    MessageBox.Show("机型读取失败！", "错误提示");
                    return false;
                }
                // The model bytes are turned into a name. The driver function bytes are then read
                // through the static SerialPortBox.serialPortBox instead of SerialPortBox1.
                string name = ControlUntil.GetMachineTypeName(model);
                // funcStatus is indexed at 7, 8, 11 and 12 below, so the response must be at least
                // 13 bytes. A shorter one throws into the catch at the end of this method.
                byte[] funcStatus = SerialPortBox.serialPortBox.ReadDriverSupportFunc();
                byte[] number = new byte[2];
                if (funcStatus[7] == 0x80 && funcStatus[8] == 0x00)//支持编码
                {
                    // number is filled from bytes 11 and 12 only when bytes 7 and 8 carry the
                    // 0x80, 0x00 markers. Otherwise it keeps its initial contents.
                    number[0] = funcStatus[11];
                    number[1] = funcStatus[12];
                }
                // The result may be null; that case is handled further down, where a Power built
                // from device bytes is adopted.
                readPower = ControlUntil.GetPowerByName(name);
                // The combo text set here is also what RefreshModelDeviceFunction receives at the
                // end of the method.
                ReadModel_comboBox.Text = name;

                // Expected layout of block 3: bytes 0–1 rated power, 2–3 maximum voltage, 4–5
                // minimum voltage, 6–7 maximum current, 8–9 minimum current, 20–21 current set
                // point, and 26–31 temperature limits.
                byte[] Power_read = SerialPortBox1.Read_Parameter_Status(3);
                if (Power_read == null)
                {
                    MessageBox.Show("机型参数读取失败！", "错误提示");
                    return false;
                }
                // Each value is the DataToShow text of a byte pair parsed as an Int32. Text that
                // is not a number throws into this method's catch.
                PowerValue = Convert.ToInt32(DataToShow(Power_read[0], Power_read[1]));

                Volt_Max = Convert.ToInt32(DataToShow(Power_read[2], Power_read[3]));
                Volt_Min = Convert.ToInt32(DataToShow(Power_read[4], Power_read[5]));
                Lo_Max = Convert.ToInt32(DataToShow(Power_read[6], Power_read[7]));
                Lo_Min = Convert.ToInt32(DataToShow(Power_read[8], Power_read[9]));
                Lo_Set = Convert.ToInt32(DataToShow(Power_read[20], Power_read[21]));
                //温度参数
                int num = Convert.ToInt32(DataToShow(Power_read[26], Power_read[27]));
                // Raw temperature values are in tenths, so a raw 850 becomes 85.0.
                double outShutdown = num * 0.1;
                num = Convert.ToInt32(DataToShow(Power_read[28], Power_read[29]));
                double outDerateStart = num * 0.1;
                num = Convert.ToInt32(DataToShow(Power_read[30], Power_read[31]));
                double outDerateStop = num * 0.1;
                // NumericUpDown.Value throws ArgumentOutOfRangeException when a value lies outside
                // the control's Minimum and Maximum. That ends here with Error007, and Load then
                // closes the form.
                numericUpDown7.Value = Convert.ToDecimal(outDerateStop); 
                numericUpDown8.Value = Convert.ToDecimal(outShutdown); 
                numericUpDown9.Value = Convert.ToDecimal(outDerateStart);

                // The set point is raised to the minimum current. For example, Lo_Min 350 and
                // Lo_Set 200 give 350.
                if (Lo_Set < Lo_Min)
                {
                    Lo_Set = Lo_Min;
                }
                // The readout, the min and max buttons (in mA) and the current curve update only
                // when both the maximum current and the set point are positive.
                if (Lo_Max > 0 && Lo_Set > 0)
                {
                    ReadLo_textBox.Text = Lo_Set.ToString();
                    Max_button.Text = Lo_Max.ToString() + "mA";
                    Min_button.Text = Lo_Min.ToString() + "mA";
                    Read_Current_Curve();
                }

                // A Power is built on every call from the two number bytes, the name and the block
                // 3 ratings. It takes over readPower only when the name lookup gave null.
                Power CreatePower = ControlUntil.CreatPowerByByte(number, name);
                CreatePower.RatedPower = PowerValue;
                CreatePower.MaxCurrent = Lo_Max;
                CreatePower.MinCurrent = Lo_Min;
                CreatePower.MaxVoltage = Volt_Max;
                CreatePower.MinVoltage = Volt_Min;
                // Block 12 is read only for drivers whose 10V model support is 1. The editability
                // flag becomes 1 or 0 from that response.
                if (CreatePower.ISSupport10VModel == 1)
                {
                    CreatePower.ISSupportEdit10VModel = ControlUntil.IsSupportChange10VValue(SerialPortBox1.Read_Parameter_Status(12)) ? 1 : 0;
                }
                if (readPower == null)
                {
                    readPower = CreatePower;

                    // A Power with an empty name is neither saved to the XML file nor added to the
                    // in-memory list.
                    if (readPower.Name.Length > 0)
                    {
                        // Writing to the XML file depends only on the function markers. Adding to
                        // the in-memory list depends only on the duplicate check below.
                        if (funcStatus[7] == 0x80 && funcStatus[8] == 0x00)//支持编码
                        {
                            ControlUntil.insertPowerToXml(readPower, xmlPath);
                        }                        
                        // Checking by name keeps a model from being added twice. The list is
                        // updated before InsertAction runs, so the handler sees the new entry
                        // already present.
                        if (!ControlUntil.JuddgeHavePower(readPower.Name))
                        {
                            ControlUntil.powerCla.Data.Add(readPower);
                            InsertAction(readPower);
                        }
                    }
                }
                // Refreshes which device functions are shown for the model name written to
                // ReadModel_comboBox earlier in this method.
                RefreshModelDeviceFunction(ReadModel_comboBox.Text);
                return true;
            }
            catch (Exception ex)
            {
                // Every exception in this method ends here, including short responses that index
                // past their end. The false result makes Load close the form.
                MessageBox.Show("Error007:" + ex.Message, "Error");
                return false;
            }
        }
    }
}

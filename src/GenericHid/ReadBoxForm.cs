/*
 * Reads a connected driver's settings through SerialPortBox1 and shows them on a tabbed form: the
 * model name, current and voltage limits, the OLC dimming segments and their running time, plus
 * localized captions. On load, SetLanguage fills captions and combo lists, ReadLo_Parameter reads
 * block 1 for the model and block 6 for the limits, and then the current curve, the OLC data in
 * block 7 and the porch-light settings are read in turn. Each value in a block is a two-byte pair
 * that DataToShow turns into decimal text before it is parsed. The decoded limits are stored in
 * fields, and VoltageInputRange passes the scaled input voltages to whatever the creator assigned
 * to it.
 */
using GenericHid.Languages;
using GenericHid.Util;
using FenleNex;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace GenericHid {
    public partial class ReadBoxForm : Form {
        /// <summary>
        /// Values below are decoded from block 6 by ReadLo_Parameter; Lo_Min and Lo_Max are current
        /// limits in mA, the same numbers shown on Min_button and Max_button.
        /// </summary>
        private int PowerValue;

        private int Lo_Min;

        private int Lo_Max;

        private int Volt_Min;

        private int Volt_Max;

        private int Lo_Set;

        /// <summary>
        /// Running time from bytes 28 to 31 of block 7, kept as decimal text and parsed back to
        /// fill the hour, minute and second boxes.
        /// </summary>
        private string Operating_Time;

        public Action<byte[]> TimeSettingAction;

        /// <summary>
        /// Invoked once in each ReadLo_Parameter call that gets past the three numeric boxes, with
        /// the two tenth-scaled values from offsets 26 and 28 and then the range from offset 30.
        /// </summary>
        public Action<double, double, double> VoltageInputRange;

        public TabControl tabControl1;
        public TabPage tabPage1;
        public Chart chart1;
        public GroupBox groupBox1;
        public Button ReadLo_button;
        public Button Min_button;
        public Button Max_button;
        public Button SaveLo_button;
        public TextBox textBox2;
        public TextBox textBox4;
        public TextBox ReadLo_textBox;
        public HScrollBar Lo_hScrollBar;
        public TextBox textBox1;
        public ComboBox ReadModel_comboBox;
        public TabPage tabPage2;
        public Button SaveOLC_button;
        public Chart chart2;
        public TextBox textBox18;
        public TextBox textBox16;
        public TextBox textBox17;
        private GroupBox groupBox2;
        public RadioButton Enable_RadioButton;
        public RadioButton Disable_RadioButton;
        public DataGridView OLCSetting_Variable;
        public TextBox textBox10;
        public Button ReadOLC_button;
        public GroupBox groupBox3;
        public TextBox TimeMM_textBox;
        public TextBox TimeSS_textBox;
        public TextBox TimeHH_textBox;
        public Button ReadTime_button;
        public Button UpdateTime_button;
        public TextBox textBox14;
        public TextBox LoOutput_textBox;
        public TextBox VoltOutput_textBox;
        public TextBox Dim_textBox;
        public TextBox Time_textBox;
        public TextBox textBox13;
        public TextBox textBox12;
        public TextBox textBox11;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        public GroupBox groupBox14;
        private RadioButton radioButton4;
        private RadioButton radioButton3;
        private RadioButton radioButton2;
        private RadioButton radioButton1;
        public GroupBox groupBox4;
        private GroupBox groupBox8;
        private Label label7;
        private TextBox TxtCloseTime;
        private TrackBar trackBarCloseTime;
        private GroupBox groupBox9;
        private GroupBox groupBox5;
        private NumericUpDown numericUpDown1;
        private Label label8;
        private NumericUpDown numericUpDown2;
        private Label label9;
        private NumericUpDown numericUpDown3;
        private Label label10;
        private Label label6;
        private TextBox TxtWaitTime;
        private GroupBox groupBox7;
        private Label label5;
        private TextBox TxtWaitLuminance;
        private TrackBar trackBarWaitLuminance;
        private GroupBox groupBox6;
        private Label label4;
        private TextBox TxtSlowOutTime;
        private TrackBar trackBarSlowOut;
        private GroupBox groupBox10;
        private GroupBox groupBox11;
        private NumericUpDown numericUpDown4;
        private Label label11;
        private NumericUpDown numericUpDown5;
        private Label label12;
        private NumericUpDown numericUpDown6;
        private Label label13;
        private Label label3;
        private TextBox TxtInductionTime;
        private GroupBox groupBox12;
        private Label label2;
        private TextBox TxtInteractionLuminance;
        private TrackBar trackBarInteractionLuminance;
        private GroupBox groupBox13;
        private Label label1;
        private TextBox TxtSlowInTime;
        private TrackBar trackBarSlowIn;
        public TabPage tabPage3;
        public TabPage tabPage4;
        private GroupBox GBoxContingency;
        private Label label18;
        private TextBox TBoxContingency;
        private TrackBar trackBarContingency;
        private GroupBox groupBox15;
        public TabPage tabPage5;
        public Label label17;
        public RadioButton RdBtnContingencyFalse;
        public RadioButton RdBtnContingencyTrue;
        public Label label16;
        private TabPage tabPage6;
        private GroupBox groupBoxDim_6;
        public Label label40;
        private Label label69;
        private TextBox textBoxLuminance_6;
        private TrackBar trackBar13;
        public Label label43;
        private GroupBox groupBoxDim_5;
        private Label label64;
        private Label label65;
        private Label label66;
        public Label label44;
        public Label label45;
        public Label label46;
        private TextBox textBoxFadeTime_5;
        private TextBox textBoxRunTime_5;
        private TextBox textBoxLuminance_5;
        private TrackBar trackBar14;
        private TrackBar trackBar15;
        private TrackBar trackBar16;
        public Label label47;
        private GroupBox groupBoxDim_4;
        private Label label61;
        public Label label48;
        private Label label62;
        private Label label63;
        public Label label49;
        public Label label50;
        private TextBox textBoxFadeTime_4;
        private TextBox textBoxRunTime_4;
        private TextBox textBoxLuminance_4;
        private TrackBar trackBar17;
        private TrackBar trackBar18;
        private TrackBar trackBar19;
        public Label label51;
        private GroupBox groupBoxDim_3;
        private Label label58;
        public Label label36;
        private Label label59;
        private Label label60;
        public Label label37;
        public Label label38;
        private TextBox textBoxFadeTime_3;
        private TextBox textBoxRunTime_3;
        private TextBox textBoxLuminance_3;
        private TrackBar trackBar8;
        private TrackBar trackBar9;
        private TrackBar trackBar10;
        public Label label39;
        private GroupBox groupBoxDim_2;
        private Label label55;
        public Label label32;
        private Label label56;
        private Label label57;
        public Label label33;
        public Label label34;
        private TextBox textBoxFadeTime_2;
        private TextBox textBoxRunTime_2;
        private TextBox textBoxLuminance_2;
        private TrackBar trackBar5;
        private TrackBar trackBar6;
        private TrackBar trackBar7;
        public Label label35;
        private GroupBox groupBoxHistory;
        private Label label25;
        private Label label26;
        private Label label27;
        private Label label22;
        private Label label23;
        private Label label24;
        private Label label21;
        private Label label20;
        private Label label19;
        private GroupBox groupBoxModel;
        private ComboBox comboBox2;
        private GroupBox groupBox22;
        private RadioButton radioButton6;
        private RadioButton radioButton5;
        private GroupBox groupBoxDim_1;
        private Label label54;
        public Label label31;
        private Label label53;
        public Label label30;
        private Label label52;
        public Label label29;
        private TextBox textBoxFadeTime_1;
        private TextBox textBoxRunTime_1;
        private TextBox textBoxLuminance_1;
        private TrackBar trackBar4;
        private TrackBar trackBar3;
        private TrackBar trackBar2;
        public Label label28;
        private TabPage lightAdjustTabPage;
        private TabPage tmpProTabPage;
        private GroupBox groupBox16;
        private RadioButton linerRadioButton;
        private RadioButton logRadioButton;
        private GroupBox groupBoxExtTemp;
        private Label labelExtTpShutdownTemp;
        private Label labelExtTpShutdownOm;
        private TextBox textBoxExtTpShutdown;
        private TrackBar trackBarExtTpShutdown;
        private Label labelExtTpShutdown;
        private Label labelExtTpDerateStopTemp;
        private Label labelExtTpDerateStartTemp;
        private Label labelExtTpDerateStopOm;
        private Label labelExtTpDerateStartOm;
        private Label labelExtTpDerateLevelUnit;
        private TextBox textBoxExtTpDerateStop;
        private TextBox textBoxExtTpDerateStart;
        private TextBox textBoxExtTpDerateLevel;
        private TrackBar trackBarExtTpDerateStop;
        private TrackBar trackBarExtTpDerateStart;
        private TrackBar trackBarExtTpDerateLevel;
        private Label labelExtTpDerateStop;
        private Label labelExtTpDerateStart;
        private Label labelExtTpDerateLevel;
        private ComboBox comboBoxExtTpMode;
        private Label labelExtTpMode;
        private TabPage tabPage7;
        private GroupBox groupBoxIntTemp;
        private Label labelIntTpShutdownOm;
        private TextBox textBoxIntTpShutdown;
        private TrackBar trackBarIntTpShutdown;
        private Label labelIntTpShutdown;
        private Label labelIntTpDerateStopOm;
        private Label labelIntTpDerateStartOm;
        private Label labelIntTpDerateLevelUnit;
        private TextBox textBoxIntTpDerateStop;
        private TextBox textBoxIntTpDerateStart;
        private TextBox textBoxIntTpDerateLevel;
        private TrackBar trackBarIntTpDerateStop;
        private TrackBar trackBarIntTpDerateStart;
        private TrackBar trackBarIntTpDerateLevel;
        private Label labelIntTpDerateStop;
        private Label labelIntTpDerateStart;
        private Label labelIntTpDerateLevel;
        private ComboBox comboBoxIntTpMode;
        private Label labelIntTpMode;
        private TabPage tabPage8;
        private GroupBox groupBox18;
        private TextBox LevelSeg3;
        private TextBox LevelSeg7;
        private Label label14;
        private TextBox LevelSeg6;
        private Label label15;
        private TextBox LevelSeg5;
        private TextBox TimerSeg1;
        private TextBox LevelSeg4;
        private TextBox TimerSeg2;
        private TextBox TimerSeg3;
        private TextBox LevelSeg2;
        private TextBox TimerSeg4;
        private TextBox LevelSeg1;
        private TextBox TimerSeg5;
        private TextBox TimerSeg7;
        private TextBox TimerSeg6;
        private GroupBox groupBox17;
        private Label label68;
        private Label label67;
        private Label label42;
        private Label label41;
        private Label label70;
        private Label label71;
        private Label label72;
        private NumericUpDown numericUpDown9;
        private NumericUpDown numericUpDown8;
        private NumericUpDown numericUpDown7;
        private Label label73;
        private CheckBox checkBox1;
        private Label label75;
        private Label label74;

        public bool isEnglish = false;

        /// <summary>
        /// Per-segment OLC time text and dimming level decoded from block 7; the arrays have eight
        /// slots, of which Read_OLC_Curve fills seven.
        /// </summary>
        private string[] OLCSetting_Time = new string[8];

        private byte[] OLCSetting_Dimming = new byte[8];

        /// <summary>
        /// Running totals of the segment times, each entry being the end of that segment measured
        /// from the start of the first.
        /// </summary>
        private string[] OLCSetting_TimeSum = new string[8];
        private int[] TimeSum = new int[7];

        private int[] Dimming = new int[7];

        UpdateCurveSeries updateCurveSeries = null;

        Language OBJlanguage = null;
        private int result = 0;

        /// <summary>
        /// Replaced by the lookup on the model name each time ReadLo_Parameter gets past block 1.
        /// </summary>
        public Power readPower = new Power();

        private IContainer components = null;

        /// <summary>
        /// Stores the port wrapper used for every later block read, and isEnglish, which decides
        /// the language SetLanguage loads when the form opens.
        /// </summary>
        internal ReadBoxForm(SerialPortBox serialPortBox, bool isEnglish = false) {
            FrmBox = this;
            this.isEnglish = isEnglish;
            InitializeComponent();
            SerialPortBox1 = serialPortBox;
            updateCurveSeries = new UpdateCurveSeries();
        }

        /// <summary>
        /// Order matters: texts and combo lists are built first, then the model and current limits
        /// are read, then the curves. Read_Current_Curve can run twice, because ReadLo_Parameter
        /// also calls it when both Lo_Max and Lo_Set are positive. When the limits can't be read,
        /// the form closes instead, as ReadPowerForm does.
        /// </summary>
        private void ReadBoxForm_Load(object sender, EventArgs e) {
            SetLanguage();
            // A false result covers both a missing block 6 and any exception inside
            // ReadLo_Parameter; returning right after Close keeps the later reads from using the
            // port.
            if (!ReadLo_Parameter()) {
                this.Close();
                return;
            }
            Read_Current_Curve();
            Read_OLC_Curve();
            ReadPorchLight();
        }

        /// <summary>
        /// Chooses English or Chinese from isEnglish, applies the temperature, timer and
        /// dimming-curve captions through SetPartChinesInHere, and then sets the captions of the
        /// dimming-schedule tab and the corridor segment groups.
        /// </summary>
        private void SetLanguage() {
            if (this.isEnglish == true) {
                this.OBJlanguage = new Language("English");
            } else {
                this.OBJlanguage = new Language("Chinese");
            }
            this.SetPartChinesInHere(this.OBJlanguage);

            this.groupBox22.Text = OBJlanguage.DicLanguage["DC_tabPage6_able"];
            this.groupBoxModel.Text = OBJlanguage.DicLanguage["DC_tabPage6_model"];
            this.groupBoxHistory.Text = OBJlanguage.DicLanguage["DC_tabPage6_three_time"];

            this.label19.Text = OBJlanguage.DicLanguage["DC_tabPage6_first_time"];
            this.label24.Text = OBJlanguage.DicLanguage["DC_tabPage6_second_time"];
            this.label27.Text = OBJlanguage.DicLanguage["DC_tabPage6_third_time"];

            this.label20.Text = OBJlanguage.DicLanguage["DC_tabPage6_mintu"];
            this.label23.Text = OBJlanguage.DicLanguage["DC_tabPage6_mintu"];
            this.label26.Text = OBJlanguage.DicLanguage["DC_tabPage6_mintu"];
            // The index is saved before Clear because clearing the items resets SelectedIndex to
            // -1. It is then restored against the three rebuilt items, so comboBox2 must already
            // have a selection from 0 to 2 when this runs.
            int seletedIndex = this.comboBox2.SelectedIndex;
            this.comboBox2.Items.Clear();
            this.comboBox2.Items.AddRange(new object[] {
                OBJlanguage.DicLanguage["fix_time_mode"],
                OBJlanguage.DicLanguage["adaptive_mid_align"],
                OBJlanguage.DicLanguage["adaptive_pct"],
            });
            this.comboBox2.Text = this.comboBox2.Items[seletedIndex].ToString();
            this.comboBox2.SelectedIndex = seletedIndex;



            // Segments 1 to 5 each get a level, run-time, fade-time and index caption; segment 6
            // below gets only a level and an index caption.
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

            this.label43.Text = OBJlanguage.DicLanguage["DC_tabPage6_liangdulevel"];

            this.label40.Text = OBJlanguage.DicLanguage["DC_tabPage6_INDEX6"];

            this.tabPage1.Text = OBJlanguage.DicLanguage["DC_tabPage1"];
            this.tabPage6.Text = OBJlanguage.DicLanguage["DC_tabPage6"];
            this.tabPage3.Text = OBJlanguage.DicLanguage["DC_tabPage4"];
            this.groupBox4.Text = OBJlanguage.DicLanguage["DC_boxCorridor"];
            this.groupBox13.Text = OBJlanguage.DicLanguage["DC_CorridorLightInfo_1"]; //走廊灯段1
            this.groupBox12.Text = OBJlanguage.DicLanguage["DC_CorridorLightInfo_2"];
            this.groupBox6.Text = OBJlanguage.DicLanguage["DC_CorridorLightInfo_3"];
            this.groupBox7.Text = OBJlanguage.DicLanguage["DC_CorridorLightInfo_4"];
            this.groupBox10.Text = OBJlanguage.DicLanguage["DC_CorridorLightInfo_5"];
            this.groupBox9.Text = OBJlanguage.DicLanguage["DC_CorridorLightInfo_6"];
            this.groupBox8.Text = OBJlanguage.DicLanguage["DC_CorridorLightInfo_7"];


        }

        /// <summary>
        /// Chained assignments give the external and internal temperature panels identical
        /// captions, and groupBox18 shares its caption with tabPage8.
        /// </summary>
        private void SetPartChinesInHere(Language OBJlanguage) {
            this.tabPage7.Text = OBJlanguage.DicLanguage["TemperatureInPageName"];
            this.tmpProTabPage.Text = OBJlanguage.DicLanguage["TemperatureOutPageName"];
            this.labelExtTpMode.Text = this.labelIntTpMode.Text = OBJlanguage.DicLanguage["ProtectModel"];
            this.labelExtTpDerateLevel.Text = this.labelIntTpDerateLevel.Text = OBJlanguage.DicLanguage["DeratingPercent"];
            this.labelExtTpDerateStart.Text = this.labelIntTpDerateStart.Text = OBJlanguage.DicLanguage["DeratingStart"];
            this.labelExtTpDerateStop.Text = this.labelIntTpDerateStop.Text = OBJlanguage.DicLanguage["DeratingEnd"];
            this.labelExtTpShutdown.Text = this.labelIntTpShutdown.Text = OBJlanguage.DicLanguage["DeratingOff"];
            this.groupBoxExtTemp.Text = OBJlanguage.DicLanguage["TemperatureOutLight"];
            this.groupBoxIntTemp.Text = OBJlanguage.DicLanguage["TemperatureInDriver"];
            this.groupBox18.Text = this.tabPage8.Text = OBJlanguage.DicLanguage["TimerLightSetting"];
            this.label14.Text = OBJlanguage.DicLanguage["TimerLightTimeSeg"];
            this.label15.Text = OBJlanguage.DicLanguage["DC_label17"];
            this.label73.Text = OBJlanguage.DicLanguage["TimerLightEnable"];
            this.label72.Text = OBJlanguage.DicLanguage["TurnOffValueKey"];
            this.label71.Text = OBJlanguage.DicLanguage["TurnOnValueKey"];
            this.label70.Text = OBJlanguage.DicLanguage["TurnMaxValueKey"];
            this.label68.Text = OBJlanguage.DicLanguage["TurnNoteKey"];
            this.groupBox17.Text = OBJlanguage.DicLanguage["TurnNoteKey1"];

            this.lightAdjustTabPage.Text = OBJlanguage.DicLanguage["Dimming_Curve"];
            this.groupBox16.Text = OBJlanguage.DicLanguage["Dimming_Curve"];
            this.logRadioButton.Text = OBJlanguage.DicLanguage["Logarithmic"];
            this.linerRadioButton.Text = OBJlanguage.DicLanguage["Linear"];
            // Both mode lists are rebuilt with the derating entry first and the shut-off entry
            // second, then reset to the first entry. Unlike comboBox2 in SetLanguage, a mode
            // chosen before this call is not kept.
            this.comboBoxIntTpMode.Items.Clear();
            this.comboBoxIntTpMode.Items.Add(OBJlanguage.DicLanguage["TemComBoxDeratingKey"]);
            this.comboBoxIntTpMode.Items.Add(OBJlanguage.DicLanguage["TemComBoxOffKey"]);
            this.comboBoxIntTpMode.SelectedIndex = 0;
            this.comboBoxExtTpMode.Items.Clear();
            this.comboBoxExtTpMode.Items.Add(OBJlanguage.DicLanguage["TemComBoxDeratingKey"]);
            this.comboBoxExtTpMode.Items.Add(OBJlanguage.DicLanguage["TemComBoxOffKey"]);
            this.comboBoxExtTpMode.SelectedIndex = 0;
        }

        private void ReadBoxForm_FormClosed(object sender, FormClosedEventArgs e) {
        }

        /// <summary>
        /// Block 7 holds seven four-byte segments in bytes 0 to 27, followed by a four-byte running
        /// time in bytes 28 to 31. A null block returns at once and leaves the radio buttons, grid,
        /// curve and time boxes as they were.
        /// </summary>
        private void Read_OLC_Curve() {
            byte[] OLCParameter = SerialPortBox1.Read_Parameter_Status(7);
            if (OLCParameter == null) {
                return;
            }
            // The enable state comes from the shared Intent.dict entry, cast to bool, and not from
            // the bytes of block 7; the cast throws if the stored value is not a bool.
            Console.WriteLine("isOLCEnable:" + ((bool)Intent.dict[Intent.isOLCEnable]).ToString());
            if ((bool)Intent.dict[Intent.isOLCEnable]) {
                Enable_RadioButton.Checked = true;
                Disable_RadioButton.Checked = false;
            } else {
                Disable_RadioButton.Checked = true;
                Enable_RadioButton.Checked = false;
            }
            // Segment i takes its time from bytes 4i and 4i+1 and its dimming level from bytes
            // 4i+2 and 4i+3, so segment 2 uses bytes 8 and 9, then 10 and 11. Convert.ToByte
            // throws OverflowException when the level text exceeds 255, and nothing in this method
            // catches it.
            for (int i = 0; i < 7; i++) {
                OLCSetting_Time[i] = DataToShow(OLCParameter[i * 4], OLCParameter[i * 4 + 1]);
                OLCSetting_Dimming[i] = Convert.ToByte(DataToShow(OLCParameter[i * 4 + 2], OLCParameter[i * 4 + 3]));
            }
            // Each total adds one more segment time to the one before it, so times of 60, 120 and
            // 30 give totals of 60, 180 and 210.
            OLCSetting_TimeSum[0] = OLCSetting_Time[0];
            OLCSetting_TimeSum[1] = (Convert.ToInt32(OLCSetting_TimeSum[0], 10) + Convert.ToInt32(OLCSetting_Time[1])).ToString();
            OLCSetting_TimeSum[2] = (Convert.ToInt32(OLCSetting_TimeSum[1], 10) + Convert.ToInt32(OLCSetting_Time[2])).ToString();
            OLCSetting_TimeSum[3] = (Convert.ToInt32(OLCSetting_TimeSum[2], 10) + Convert.ToInt32(OLCSetting_Time[3])).ToString();
            OLCSetting_TimeSum[4] = (Convert.ToInt32(OLCSetting_TimeSum[3], 10) + Convert.ToInt32(OLCSetting_Time[4])).ToString();
            OLCSetting_TimeSum[5] = (Convert.ToInt32(OLCSetting_TimeSum[4], 10) + Convert.ToInt32(OLCSetting_Time[5])).ToString();
            OLCSetting_TimeSum[6] = (Convert.ToInt32(OLCSetting_TimeSum[5], 10) + Convert.ToInt32(OLCSetting_Time[6])).ToString();
            // Both calls come only after the times, levels and running totals above have been
            // filled.
            Read_OLCSetting_Variable();
            Initialize_OLCSetting_Curve();
            // Bytes 28 to 31 form a big-endian 32-bit count that the three boxes split as seconds.
            // For example, 3725 gives 1 hour, 02 minutes and 05 seconds; D2 pads minutes and
            // seconds to two digits but leaves hours unpadded.
            Operating_Time = (OLCParameter[28] * 16777216 + OLCParameter[29] * 65536 + OLCParameter[30] * 256 + OLCParameter[31]).ToString();
            TimeHH_textBox.Text = (Convert.ToInt32(Operating_Time, 10) / 3600).ToString();
            TimeMM_textBox.Text = (Convert.ToInt32(Operating_Time, 10) % 3600 / 60).ToString("D2");
            TimeSS_textBox.Text = (Convert.ToInt32(Operating_Time, 10) % 60).ToString("D2");
        }

        /// <summary>
        /// Reads the model name from block 1 and the current and voltage limits from block 6, and
        /// returns whether it read them. Any exception shows a message box, leaves the controls
        /// that were not yet set unchanged and returns false.
        /// </summary>
        public bool ReadLo_Parameter() {
            // This initial array is replaced by the block 6 read below.
            byte[] Lo_Parameter = new byte[32];
            try {
                // Block 1 is decoded with the system default code page. A null block makes
                // GetString throw, and the catch turns that into a message box and a false result.
                string strModel = Encoding.Default.GetString(SerialPortBox1.Read_Parameter_Status(1));
                strModel = strModel.Replace(" @", "ro");
                // The edited model text is both shown and used to look up the Power description
                // that replaces readPower.
                ReadModel_comboBox.Text = strModel;
                readPower = ControlUntil.GetPowerByName(strModel);
                Lo_Parameter = SerialPortBox1.Read_Parameter_Status(6);
                // A null block 6 returns false with no message, while the model text set above
                // stays in place.
                if (Lo_Parameter == null) {
                    return false;
                }

                // Values sit at even offsets as two-byte pairs: 0 is power, 2 and 4 are the
                // voltage maximum and minimum, 6 and 8 are the current maximum and minimum, and 20
                // is the set current.
                PowerValue = Convert.ToInt32(DataToShow(Lo_Parameter[0], Lo_Parameter[1]));
                Volt_Max = Convert.ToInt32(DataToShow(Lo_Parameter[2], Lo_Parameter[3]));
                Volt_Min = Convert.ToInt32(DataToShow(Lo_Parameter[4], Lo_Parameter[5]));
                Lo_Max = Convert.ToInt32(DataToShow(Lo_Parameter[6], Lo_Parameter[7]));
                Lo_Min = Convert.ToInt32(DataToShow(Lo_Parameter[8], Lo_Parameter[9]));
                int ModuleType = Convert.ToInt32(DataToShow(Lo_Parameter[16], Lo_Parameter[17]));
                Lo_Set = Convert.ToInt32(DataToShow(Lo_Parameter[20], Lo_Parameter[21]));

                // Offsets 26, 28 and 30 hold values in tenths, so a raw 2300 becomes 230.0.
                int i = Convert.ToInt32(DataToShow(Lo_Parameter[26], Lo_Parameter[27]));

                double componentInputVrms25 = i * 0.1;

                int j = Convert.ToInt32(DataToShow(Lo_Parameter[28], Lo_Parameter[29]));

                double componentInputVrms27 = j * 0.1;

                int k = Convert.ToInt32(DataToShow(Lo_Parameter[30], Lo_Parameter[31]));
                double InputRange = k * 0.1;

                // Setting a NumericUpDown value outside its Minimum and Maximum throws
                // ArgumentOutOfRangeException. That exception ends this method through the catch
                // with false, before VoltageInputRange is called.
                this.numericUpDown7.Value = (decimal)InputRange;
                this.numericUpDown8.Value = (decimal)componentInputVrms25;
                this.numericUpDown9.Value = (decimal)componentInputVrms27;

                // The arguments go in the order offset 26, offset 28, then offset 30, which
                // differs from the order of the three boxes above. The delegate must be assigned
                // before the form loads, because a null delegate throws here and the catch returns
                // false.
                VoltageInputRange(componentInputVrms25, componentInputVrms27, InputRange);

                // A set current below the minimum is raised to it: with Lo_Min 350 and a read
                // Lo_Set of 0, Lo_Set becomes 350.
                if (Lo_Set < Lo_Min) {
                    Lo_Set = Lo_Min;
                }

                // When the maximum or the set current is zero or less, the text box, the button
                // captions and the current curve are left as they were, yet the method still
                // returns true.
                if (Lo_Max > 0 && Lo_Set > 0) {
                    ReadLo_textBox.Text = Lo_Set.ToString();
                    Max_button.Text = Lo_Max.ToString() + "mA";
                    Min_button.Text = Lo_Min.ToString() + "mA";

                    Read_Current_Curve();
                }

                // This runs on every read where both blocks decode, whether or not the limit
                // branch above ran, and it uses the model text as displayed.
                RefreshModelDeviceFunction(ReadModel_comboBox.Text);

            } catch (Exception e) {
                MessageBox.Show("Error:" + e.Message, "Error");
                return false;
            }
            return true;
        }

    }
}

/*
 * Drives the main window of a serial tool for LED drivers: the user picks a model from an XML
 * library, edits current, OLC compensation, run time, porch-light, emergency, time-share-dimming
 * and timer values, then sends them to a settings box or a power supply. Device calls go through
 * the shared SerialPortBox.serialPortBox; the open-port button clears it on failure, and the read
 * and write handlers check it first. Read dialogs are created per click and push results back
 * through the InsertPower, TimeSetting and VoltageInputRange callbacks. Before sending, each write
 * handler parses page text into big-endian byte buffers.
 */
using FenleNex;
using GenericHid.Configuration_Management;
using GenericHid.Languages;
using GenericHid.Util;
using System;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace GenericHid
{
    /// <summary>
    /// 主界面：编辑参数，写入设定盒或电源
    /// </summary>
    public partial class HomeForm : Form
    {
        internal static HomeForm FrmMy = null;

        //当前机型的额定功率、电压和电流范围
        public int Power, Volt_Max, Volt_Min, Lo_Max, Lo_Min;
        //定时灯参数，布局同 TimerSettingUI
        public byte[] TimerPmwArray = new byte[30];

        //开关值（十分之一单位，保存值*10），从设定盒读回后由 VoltageInputRange 替换
        private int turnOff = 8, turnOn = 10, turnMax = 90;
        //电流曲线的边距，同 ReadPowerForm.Limit_Current_Curve 的三个参数
        private int LoDelta = 100, VoltDelta = 0, PowerDelta = 0;

        /// <summary>
        /// False matches the Chinese text applied at startup; SetReadFormLanguage reapplies
        /// whichever language this records.
        /// </summary>
        private bool isEnglish = false;
        /// <summary>
        /// Built from the executable's folder, not the working directory; read at startup and again
        /// by the refresh menu item.
        /// </summary>
        private string xmlPath = Application.StartupPath + "\\LocalData\\fenlenex.xml";
        /// <summary>
        /// One instance serves both curves; callers here clear the chart series and set the axes
        /// before handing it the values.
        /// </summary>
        private UpdateCurveSeries updateCurveSeries = new UpdateCurveSeries();

        public HomeForm()
        {
            FrmMy = this;
            InitializeComponent();
            // Must follow InitializeComponent because it fills Model_comboBox.
            LoadPowers();
            portComboBox.Items.AddRange(SerialPort.GetPortNames());
            // With no ports the list stays empty, and a later open attempt passes an empty port
            // name.
            if (portComboBox.Items.Count > 0)
            {
                portComboBox.SelectedIndex = 0;
            }
            // Language.SetLanguage 写入这些窗口的文字，所以启动时各建一个，不显示
            new ChangeVal();
            new ManageConfigForm();
            new RenameConfigForm();
            new CreateConfigForm();
            new CreateModelForm();
            new ReadConfigForm();
            new ReadBoxForm(SerialPortBox.serialPortBox);
            new ReadPowerForm(SerialPortBox.serialPortBox);
            new Language("Chinese").SetLanguage();
            //OLC 光衰补偿默认 7 段
            int[] dimming = { 80, 83, 86, 89, 92, 95, 100 };
            for (int i = 0; i < 7; i++)
            {
                // Each row starts with a time of 10000 and dimming 80, 83 up to 100; the third,
                // read-only column is left blank for Update_OLC_Curve to fill.
                OLCSetting_Variable.Rows.Add("10000", dimming[i].ToString(), "");
            }
            // With these rows the running totals are 10000 to 70000, giving an X axis up to 70000
            // with interval 7000.
            Update_OLC_Curve();
        }

        /// <summary>
        /// 读取机型库到 ControlUntil.powerCla，并刷新机型列表
        /// </summary>
        private void LoadPowers()
        {
            // A missing or malformed file is only logged, so the list below is rebuilt from
            // whatever ControlUntil.powerCla already held.
            try
            {
                using (FileStream stream = new FileStream(xmlPath, FileMode.Open, FileAccess.Read))
                {
                    ControlUntil.powerCla = (Powers)new XmlSerializer(typeof(Powers)).Deserialize(stream);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("机型库读取失败：" + ex.Message);
            }
            // Cleared first so the refresh menu item does not list names twice; the selection is
            // lost, but Power and the range fields keep their last values.
            Model_comboBox.Items.Clear();
            foreach (Power power in ControlUntil.powerCla.Data)
            {
                Model_comboBox.Items.Add(power.Name);
            }
        }

        //中英文切换
        private void chineseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            isEnglish = false;
            new Language("Chinese").SetLanguage();
        }

        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            isEnglish = true;
            new Language("English").SetLanguage();
        }

        //打开串口
        private void openPortButton_Click(object sender, EventArgs e)
        {
            // The port name is the combo text, which is empty when no port was listed.
            SerialPortBox box = new SerialPortBox(portComboBox.Text, ControlUntil.BaudRate);
            if (box.Connect())
            {
                MessageBox.Show("串口打开成功！", "提示");
            }
            else
            {
                // Clearing the shared field makes IsPortOpen and the null checks in the
                // direct-write handlers stop device calls until a port opens.
                box.Dispose();
                SerialPortBox.serialPortBox = null;
                MessageBox.Show("串口打开失败！", "错误提示");
            }
        }

        /// <summary>
        /// 读取窗口新建后，语言文字写入它；主界面分时调光模式的选择保持不变
        /// </summary>
        private void SetReadFormLanguage()
        {
            // The time-share choice is saved before the language is reapplied to every form and
            // restored afterwards; an empty selection comes back as -1.
            int index = comboBox2.SelectedIndex;
            new Language(isEnglish ? "English" : "Chinese").SetLanguage();
            comboBox2.SelectedIndex = index;
        }

        //串口未打开时提示
        private static bool IsPortOpen()
        {
            if (SerialPortBox.serialPortBox == null)
                MessageBox.Show("请先打开串口！", "错误提示");
            return SerialPortBox.serialPortBox != null;
        }

        //读电源
        private void ReadPower_label1_Click(object sender, EventArgs e)
        {
            if (!IsPortOpen())
                return;
            // A new dialog opens on each click. The read buttons on several pages and the tab
            // context menu item all route here, so each of them opens this same power-read dialog.
            ReadPowerForm readPowerForm = new ReadPowerForm(SerialPortBox.serialPortBox, isEnglish);
            // These callbacks let the dialog add a newly read model to the list and load timer
            // bytes into the timer page.
            readPowerForm.InsertAction = InsertPower;
            readPowerForm.TimeSettingAction = TimeSetting;
            // Text is applied after the dialog exists and before ShowDialog blocks, so the dialog
            // opens already translated.
            SetReadFormLanguage();
            readPowerForm.ShowDialog();
        }

        //读设定盒
        private void ReadBox_label_Click(object sender, EventArgs e)
        {
            if (!IsPortOpen())
                return;
            ReadBoxForm readBoxForm = new ReadBoxForm(SerialPortBox.serialPortBox, isEnglish);
            // Read-back switching values land in turnOn, turnMax and turnOff and go out with the
            // next write.
            readBoxForm.VoltageInputRange = VoltageInputRange;
            readBoxForm.TimeSettingAction = TimeSetting;
            SetReadFormLanguage();
            readBoxForm.ShowDialog();
        }

        //新机型加入机型列表
        private void InsertPower(Power power)
        {
            // Only the visible list gains the name; LoadPowers later rebuilds the list from
            // ControlUntil.powerCla.
            Model_comboBox.Items.Add(power.Name);
        }

        //设定盒读回的开关值
        private void VoltageInputRange(double on, double max, double off)
        {
            // Values are tenths: on 1.0, max 9.0 and off 0.8 give 10, 90 and 8, the same as the
            // defaults.
            turnOn = (int)Math.Round(on * 10);
            turnMax = (int)Math.Round(max * 10);
            turnOff = (int)Math.Round(off * 10);
        }

        //定时灯页的 7 段时间和亮度，工作模式 0..3 的单选
        private TextBox[] TimerSegs => new[] { TimerSeg1, TimerSeg2, TimerSeg3, TimerSeg4, TimerSeg5, TimerSeg6, TimerSeg7 };
        private TextBox[] LevelSegs => new[] { LevelSeg1, LevelSeg2, LevelSeg3, LevelSeg4, LevelSeg5, LevelSeg6, LevelSeg7 };
        /// <summary>
        /// Rebuilt on each access; a radio's index here is the mode number 0 to 3 used by
        /// GetOperatMode and radioButton_MouseDown.
        /// </summary>
        private RadioButton[] ModeRadios => new[] { radioButton1, radioButton2, radioButton3, radioButton4 };

        /// <summary>
        /// 定时灯参数：保存 30 字节并显示到定时灯页，布局同 TimerSettingUI
        /// </summary>
        private void TimeSetting(byte[] dataArray)
        {
            // dataArray must hold at least 30 bytes: 0 and 1 are the enable flag, then seven
            // 4-byte segments fill 2 to 29, each time high, time low, level high, level low.
            Array.Copy(dataArray, TimerPmwArray, TimerPmwArray.Length);
            // Enabled only when the big-endian flag equals exactly 1.
            checkBox1.Checked = ((dataArray[0] << 8) | dataArray[1]) == 1;
            for (int i = 0; i < 7; i++)
            {
                // For segment i = 2 the time is bytes 10 and 11 and the level is bytes 12 and 13;
                // bytes 0x01, 0x2C show as 300.
                TimerSegs[i].Text = ((dataArray[2 + i * 4] << 8) | dataArray[3 + i * 4]).ToString();
                LevelSegs[i].Text = ((dataArray[4 + i * 4] << 8) | dataArray[5 + i * 4]).ToString();
            }
        }

        //定时灯页写回 TimerPmwArray
        private void UpdateTimerPmwArray()
        {
            // Inverse of TimeSetting; byte 0 is always 0, so the flag is 0 or 1.
            TimerPmwArray[0] = 0;
            TimerPmwArray[1] = (byte)(checkBox1.Checked ? 1 : 0);
            for (int i = 0; i < 7; i++)
            {
                // Non-numeric text throws here, and the write handlers catch it; values above
                // 65535 keep only their low 16 bits, so 70000 is stored as 4464.
                int time = Convert.ToInt32(TimerSegs[i].Text);
                int level = Convert.ToInt32(LevelSegs[i].Text);
                TimerPmwArray[2 + i * 4] = (byte)(time >> 8);
                TimerPmwArray[3 + i * 4] = (byte)time;
                TimerPmwArray[4 + i * 4] = (byte)(level >> 8);
                TimerPmwArray[5 + i * 4] = (byte)level;
            }
        }

        //选择机型：额定功率、电压和电流范围取自机型库
        private void Model_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Power power = ControlUntil.GetPowerByName(Model_comboBox.Text);
            // An unknown name leaves the previous model's values in place.
            if (power == null)
            {
                return;
            }
            Power = power.RatedPower;
            Volt_Max = power.MaxVoltage;
            Volt_Min = power.MinVoltage;
            Lo_Max = power.MaxCurrent;
            Lo_Min = power.MinCurrent;
            // The set current restarts at the model's maximum whenever a model is picked.
            Lo_textBox.Text = Lo_Max.ToString();
            Update_Current_Curve();
        }

        //设定电流，回车确认
        private void Lo_textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is Enter; the curve is redrawn only when ControlUntil.UpdateData
            // returns true.
            if (e.KeyChar == 13 && ControlUntil.UpdateData(Lo_textBox, Lo_Min, Lo_Max))
            {
                Update_Current_Curve();
            }
        }

        //电流曲线，边距同 ReadPowerForm.Read_Current_Curve
        private void Update_Current_Curve()
        {
            chart1.Series.Clear();
            // Integer division: Volt_Max 54 and Volt_Min 27 give VoltDelta 1 and PowerDelta 1, so
            // Y runs 26 to 55 in steps of 1, and a range under 16 or 20 gives 0. These two fields
            // are also what SaveLo_button_Click saves.
            VoltDelta = (Volt_Max - Volt_Min) / 16;
            PowerDelta = (Volt_Max - Volt_Min) / 20;
            // With Lo_Max 1050 and Lo_Min 350, X runs from 250 to 1200 with interval (700 / 100) *
            // 15 = 105; a range under 100 gives interval 0.
            chart1.ChartAreas[0].AxisX.Maximum = Lo_Max + (LoDelta * 3 / 2);
            chart1.ChartAreas[0].AxisX.Minimum = Math.Max(0, Lo_Min - LoDelta);
            chart1.ChartAreas[0].AxisX.Interval = ((Lo_Max - Lo_Min) / 100) * 15;
            chart1.ChartAreas[0].AxisY.Maximum = Volt_Max + VoltDelta;
            chart1.ChartAreas[0].AxisY.Minimum = Volt_Min - VoltDelta;
            chart1.ChartAreas[0].AxisY.Interval = PowerDelta;
            try
            {
                // A non-numeric current or a failure inside the curve update is reported in a
                // message box.
                updateCurveSeries.UpdateLoCurve(Power, Volt_Max, Volt_Min, Lo_Max, Lo_Min, Convert.ToInt32(Lo_textBox.Text), 0);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error:" + ex.Message, "Error");
            }
        }

        //修改 OLC 表格后重算累计时间并重画曲线
        private void OLCSetting_Variable_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Update_OLC_Curve();
        }

        private void Update_OLC_Curve()
        {
            int[] TimeSum = new int[7];
            int[] Dimming = new int[7];
            try
            {
                for (int i = 0; i < 7; i++)
                {
                    // Column 0 holds each segment's time and column 2 gets the running total:
                    // seven rows of 10000 give 10000, 20000 and so on up to 70000.
                    TimeSum[i] = (i > 0 ? TimeSum[i - 1] : 0) + Convert.ToInt32(OLCSetting_Variable.Rows[i].Cells[0].Value);
                    Dimming[i] = Convert.ToInt32(OLCSetting_Variable.Rows[i].Cells[1].Value);
                    OLCSetting_Variable.Rows[i].Cells[2].Value = TimeSum[i].ToString();
                }
            }
            catch (Exception)
            {
                // Rows before the bad cell already show new totals, but the chart is left as it
                // was.
                MessageBox.Show("数据类型输入错误！", "错误提示");
                return;
            }
            chart2.Series.Clear();
            chart2.ChartAreas[0].AxisX.Maximum = TimeSum[6];
            // The interval is the total rounded down to thousands, times 100; a total under 1000
            // gives 0.
            chart2.ChartAreas[0].AxisX.Interval = (TimeSum[6] / 1000) * 100;
            updateCurveSeries.UpdateOLCCurve(TimeSum, Dimming, 0);
        }

        //OLC 表格的时间或调光列
        private string[] GetOLCColumn(int column)
        {
            string[] values = new string[7];
            for (int i = 0; i < 7; i++)
            {
                // Cells are read as strings; a null cell becomes an empty string rather than
                // failing here.
                values[i] = Convert.ToString(OLCSetting_Variable.Rows[i].Cells[column].Value);
            }
            return values;
        }

        //运行时间：时分秒换成秒，4 字节高位在前
        private byte[] GetOperatingTime()
        {
            // Example: 1 h 30 min 15 s is 5415 seconds, sent as 0x00, 0x00, 0x15, 0x27.
            int seconds = Convert.ToInt32(TimeHH_textBox.Text) * 3600 + Convert.ToInt32(TimeMM_textBox.Text) * 60 + Convert.ToInt32(TimeSS_textBox.Text);
            return new byte[] { (byte)(seconds >> 24), (byte)(seconds >> 16), (byte)(seconds >> 8), (byte)seconds };
        }

        //走廊灯 7 个参数，顺序同 ShowPorchLight
        private int[] GetPorchLight()
        {
            // This order, not the on-screen order, sets each value's position in
            // GetPorchLightParam and in the array buttonSave_Click sends.
            TextBox[] boxes = { TxtSlowInTime, TxtInteractionLuminance, TxtInductionTime, TxtSlowOutTime, TxtWaitLuminance, TxtWaitTime, TxtCloseTime };
            return Array.ConvertAll(boxes, box => Convert.ToInt32(box.Text));
        }

        private int GetOperatMode()
        {
            // FindIndex returns -1 when no radio is checked, and Max turns that into mode 0.
            return Math.Max(0, Array.FindIndex(ModeRadios, radio => radio.Checked));
        }

        //门廊灯参数 10 字节：工作模式 + 走廊灯 9 字节
        private byte[] GetPorchLightParam()
        {
            int[] date = GetPorchLight();
            // Bytes: 0 mode, 1 slow-in, 2 interaction luminance, 3 and 4 induction time, 5
            // slow-out, 6 wait luminance, 7 and 8 wait time, 9 close time; the one-byte fields
            // keep only their low 8 bits.
            return new byte[] { (byte)GetOperatMode(), (byte)date[0], (byte)date[1], (byte)(date[2] >> 8), (byte)date[2],
                                (byte)date[3], (byte)date[4], (byte)(date[5] >> 8), (byte)date[5], (byte)date[6] };
        }

        //应急模块参数 5 字节：开关、亮度、0、0、0
        private byte[] GetContingencyModel()
        {
            // Convert.ToByte throws for text outside 0 to 255, unlike the truncating casts
            // elsewhere.
            return new byte[] { (byte)(RdBtnContingencyTrue.Checked ? 1 : 0), Convert.ToByte(TBoxContingency.Text), 0, 0, 0 };
        }

        //分时调光 38 字节，布局同 ShowTimeShareDim
        private byte[] GetTimeShareDim()
        {
            TextBox[] luminance = { textBoxLuminance_1, textBoxLuminance_2, textBoxLuminance_3, textBoxLuminance_4, textBoxLuminance_5 };
            TextBox[] runTime = { textBoxRunTime_1, textBoxRunTime_2, textBoxRunTime_3, textBoxRunTime_4, textBoxRunTime_5 };
            TextBox[] fadeTime = { textBoxFadeTime_1, textBoxFadeTime_2, textBoxFadeTime_3, textBoxFadeTime_4, textBoxFadeTime_5 };
            byte[] data = new byte[38];
            // Byte 0 is the enable flag and byte 1 the comboBox2 index, where no selection casts
            // to 255.
            data[0] = (byte)(radioButton6.Checked ? 1 : 0);
            data[1] = (byte)comboBox2.SelectedIndex;
            for (int i = 0; i < 5; i++)
            {
                int run = Convert.ToInt32(runTime[i].Text);
                int fade = Convert.ToInt32(fadeTime[i].Text);
                // Segment i fills bytes 2 + 5i to 6 + 5i: luminance, run time high and low, fade
                // time high and low; i = 4 uses bytes 22 to 26.
                data[2 + i * 5] = Convert.ToByte(luminance[i].Text);
                data[3 + i * 5] = (byte)(run >> 8);
                data[4 + i * 5] = (byte)run;
                data[5 + i * 5] = (byte)(fade >> 8);
                data[6 + i * 5] = (byte)fade;
            }
            // The sixth group has luminance only; bytes 28 to 37 stay zero.
            data[27] = Convert.ToByte(textBoxLuminance_6.Text);
            return data;
        }

        //写设定盒：先写机型，再写参数
        private void WriteBox_label_Click(object sender, EventArgs e)
        {
            if (!IsPortOpen())
                return;
            try
            {
                // The set current goes out as high and low bytes, so 700 becomes 2 and 188.
                int Lo_Set = Convert.ToInt32(Lo_textBox.Text);
                // The shared OLC flag and the timer bytes are refreshed from the pages before
                // anything is sent.
                Intent.dict[Intent.isOLCEnable] = Enable_RadioButton.Checked;
                UpdateTimerPmwArray();
                // && skips the parameter write if the model write fails. The second call's
                // arguments are built only after the model was sent, so a malformed porch-light or
                // emergency value throws with the model already written.
                bool ischeck = SerialPortBox.serialPortBox.Write_Model_Status(Model_comboBox.Text)
                    && SerialPortBox.serialPortBox.Write_Box_Status(Lo_Set >> 8, Lo_Set & 0xff, GetOLCColumn(0), GetOLCColumn(1), GetOperatingTime(),
                                                                    GetPorchLightParam(), GetContingencyModel(), turnOff, turnOn, turnMax);
                Console.WriteLine("写设定盒：" + ischeck.ToString());
                MessageBox.Show(ischeck ? "设定盒写入成功！" : "设定盒写入失败！", "提示");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error:" + ex.Message, "Error");
            }
        }

        //写电源
        private void WritePower_label1_Click(object sender, EventArgs e)
        {
            if (!IsPortOpen())
                return;
            try
            {
                int Lo_Set = Convert.ToInt32(Lo_textBox.Text);
                Intent.dict[Intent.isOLCEnable] = Enable_RadioButton.Checked;
                UpdateTimerPmwArray();
                // All arguments are evaluated before the call, so a malformed field stops the
                // write before anything reaches the power supply; unlike the box write, the
                // time-share bytes are included and no model is written first.
                bool ischeck = SerialPortBox.serialPortBox.Write_Power_Status(Lo_Set >> 8, Lo_Set & 0xff, GetOLCColumn(0), GetOLCColumn(1), GetOperatingTime(),
                                                                              GetPorchLightParam(), GetContingencyModel(), GetTimeShareDim(), turnOff, turnOn, turnMax);
                Console.WriteLine("写电源：" + ischeck.ToString());
                MessageBox.Show(ischeck ? "电源写入成功！" : "电源写入失败！", "提示");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error:" + ex.Message, "Error");
            }
        }

        //保存设置到 data.xml
        private void SaveLo_button_Click(object sender, EventArgs e)
        {
            // A model name missing from the library saves an empty power ID. PowerDelta and
            // VoltDelta are whatever the last curve update computed. SaveOLC_button also routes
            // here.
            Power power = ControlUntil.GetPowerByName(Model_comboBox.Text);
            string[] config = { Power.ToString(), Volt_Max.ToString(), Volt_Min.ToString(), Lo_Max.ToString(), Lo_Min.ToString(), Lo_textBox.Text,
                                PowerDelta.ToString(), VoltDelta.ToString(), LoDelta.ToString(), Model_comboBox.Text, power == null ? "" : power.PowerId };
            new UpdateFileData().UpdateFile(config, GetOLCColumn(0), GetOLCColumn(1));
            MessageBox.Show("保存成功！", "提示");
        }

        //走廊灯参数直接写入电源
        private void buttonSave_Click(object sender, EventArgs e)
        {
            // With no port this does nothing and shows no warning.
            if (SerialPortBox.serialPortBox != null)
                SerialPortBox.serialPortBox.WritePorchLightConfig(GetPorchLight());
        }

        //分时调光直接写入电源
        private void btnSvaeShare_Click(object sender, EventArgs e)
        {
            // Like buttonSave_Click, this is silent without a port and sends the 38-byte buffer
            // from GetTimeShareDim.
            if (SerialPortBox.serialPortBox != null)
                SerialPortBox.serialPortBox.WriteTimeShareDim(GetTimeShareDim());
        }

        //工作模式，同 ReadBoxForm 的模式选择
        private void radioButton_MouseDown(object sender, MouseEventArgs e)
        {
            // Runs on MouseDown, so the mode is taken from the sender's position in ModeRadios and
            // sent at once.
            if (SerialPortBox.serialPortBox != null)
                SerialPortBox.serialPortBox.setOperatMode(Array.IndexOf(ModeRadios, sender));
        }

        //应急模块开关
        private void RdBtnContingency_MouseDown(object sender, MouseEventArgs e)
        {
            // Uses the sender rather than Checked, because MouseDown arrives before the check
            // state changes; only two bytes are sent here, not the five from GetContingencyModel.
            if (SerialPortBox.serialPortBox != null)
                SerialPortBox.serialPortBox.WriteContingencyModel(new byte[] { (byte)(sender == RdBtnContingencyTrue ? 1 : 0), Convert.ToByte(TBoxContingency.Text) });
        }

        //刷新机型列表
        private void TMSI_Update_model_Click(object sender, EventArgs e)
        {
            // Rereads the XML, so models added to the file since startup appear.
            LoadPowers();
        }

        //帮助文档
        private void TMSI_help_Click(object sender, EventArgs e)
        {
            try
            {
                // The file name from ControlUntil is resolved against the executable's folder and
                // opened with Process.Start; any failure is shown to the user.
                System.Diagnostics.Process.Start(Path.Combine(Application.StartupPath, ControlUntil.DocFileName));
            }
            catch (Exception ex)
            {
                MessageBox.Show("帮助文档打开失败：" + ex.Message, "错误提示");
            }
        }
    }
}

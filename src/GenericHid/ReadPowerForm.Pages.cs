/*
 * Fills this form from the connected device's replies. ReadPorchLight pulls reply buffers through
 * SerialPortBox1 and cuts them at fixed byte offsets. It hands each slice to a Show* or timer
 * helper, which decodes single bytes and big-endian 16-bit pairs into track bars, text boxes and
 * radio buttons. The capability flags on readPower decide which reads run and which tab pages
 * RefreshModelDeviceFunction attaches to tabControl1. Read_Current_Curve and
 * Initialize_OLCSetting_Curve scale chart1 and chart2 from shared form fields before
 * updateCurveSeries redraws them, and resistance readings are shown with a temperature worked out
 * by calcNtcTempByRes.
 */
namespace GenericHid
{
    using GenericHid.Util;
    using FenleNex;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;

    public partial class ReadPowerForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Joins a high and a low byte into one unsigned 16-bit value and returns it as decimal
        /// text; for DataH 1 and DataL 44 it gives 1*256+44 = "300".
        /// </summary>
        public static string DataToShow(byte DataH, byte DataL)
        {
            return ((DataH * 256) + DataL).ToString();
        }

        /// <summary>
        /// Sets chart1's axes around the current limits. X runs from Lo_Min minus IDelta to Lo_Max
        /// plus one and a half IDelta. Y pads Volt_Max and Volt_Min by VDelta, with tick step
        /// VInterval. IDelta*3/2 is integer division, so 50 gives 75 and 100 gives 150.
        /// </summary>
        private void Limit_Current_Curve(int IDelta, int VDelta, int VInterval)
        {
            chart1.ChartAreas[0].AxisX.Maximum = Lo_Max + (IDelta * 3 / 2);
            chart1.ChartAreas[0].AxisX.Minimum = Lo_Min - IDelta;
            // Clamps the left edge so that a small Lo_Min cannot push the axis below zero; Lo_Min
            // 60 with IDelta 100 would give -40, which becomes 0.
            if (chart1.ChartAreas[0].AxisX.Minimum < 0) chart1.ChartAreas[0].AxisX.Minimum = 0;
            // Tick spacing is about 15 percent of the Lo_Min..Lo_Max span, so roughly seven ticks
            // cover the range.
            chart1.ChartAreas[0].AxisX.Interval = ((Lo_Max - Lo_Min) / 100) * 15;

            chart1.ChartAreas[0].AxisY.Maximum = Volt_Max + VDelta;
            chart1.ChartAreas[0].AxisY.Minimum = Volt_Min - VDelta;
            chart1.ChartAreas[0].AxisY.Interval = VInterval;
        }
        /// <summary>
        /// Clears chart1, rescales it from the shared Volt_* and Lo_* fields, logs those fields and
        /// has updateCurveSeries redraw the curve. The fields must already hold the device values
        /// when this runs.
        /// </summary>
        private void Read_Current_Curve()
        {
            chart1.Series.Clear();
            int ChartAreasVoltDelta = Volt_Max - Volt_Min;

            // One model name gets a wide Y margin (three quarters of the voltage span), a fixed
            // step of 2 and a smaller X margin. Every other model gets a span/16 margin and a
            // span/20 step. With Volt_Max 320 and Volt_Min 160 the span is 160, which gives Y
            // 150..330 with step 8, or 40..440 with step 2 for that model.
            if (ReadModel_comboBox.Text == "LANROTIX022YH")           // 排除高压模块
                Limit_Current_Curve(50, ChartAreasVoltDelta / 4 * 3, 2);
            else
                Limit_Current_Curve(100, ChartAreasVoltDelta / 16, ChartAreasVoltDelta / 20);
            Console.WriteLine("Power:" + PowerValue.ToString() + " Volt_Max:" + Volt_Max.ToString() + " Volt_Min:" + Volt_Min.ToString() + " Lo_Max:" + Lo_Max.ToString() + " Lo_Min:" + Lo_Min.ToString() + " Lo_Set:" + Lo_Set.ToString());
            updateCurveSeries.UpdateLoCurve(PowerValue, Volt_Max, Volt_Min, Lo_Max, Lo_Min, Lo_Set, 2);
        }
        /// <summary>
        /// Appends seven rows to the OLCSetting_Variable grid. Each row gets time, dimming and
        /// cumulative time from the OLCSetting_* arrays at the same index and stays editable.
        /// </summary>
        private void Read_OLCSetting_Variable()
        {
            for (int i = 0; i < 7; i++)
            {
                OLCSetting_Variable.Rows.Add();
                // Rows are reached by index 0..6, not through the row that Add returns, so the
                // values land in the new rows only when the grid starts empty.
                OLCSetting_Variable.Rows[i].Cells[0].Value = OLCSetting_Time[i];
                OLCSetting_Variable.Rows[i].Cells[1].Value = OLCSetting_Dimming[i];
                OLCSetting_Variable.Rows[i].Cells[2].Value = OLCSetting_TimeSum[i];
                OLCSetting_Variable.Rows[i].ReadOnly = false;
            }
        }
        /// <summary>
        /// Rebuilds chart2 from the seven OLCSetting entries. Cumulative times go into TimeSum
        /// through Convert.ToInt32, dimming levels are copied into Dimming, and both are passed to
        /// updateCurveSeries.
        /// </summary>
        private void Initialize_OLCSetting_Curve()
        {
            chart2.Series.Clear();
            for (int j = 0; j < 7; j++)
            {
                TimeSum[j] = System.Convert.ToInt32(OLCSetting_TimeSum[j]);
                Dimming[j] = OLCSetting_Dimming[j];
            }
            // The X axis ends at the seventh cumulative time, so TimeSum[6] is treated as the
            // total, which holds when TimeSum grows with the index.
            chart2.ChartAreas[0].AxisX.Maximum = TimeSum[6];
            // The step is the total in whole thousands, times 100; with integer TimeSum a total of
            // 5400 gives 5*100 = 500.
            chart2.ChartAreas[0].AxisX.Interval = (TimeSum[6] / 1000) * 100;
            updateCurveSeries.UpdateOLCCurve(TimeSum, Dimming, 2);
        }
        /// <summary>
        /// Reads the device's stored parameters and fills each supported tab in a fixed order:
        /// model id, corridor, emergency, time-share dimming, timer segments, dimming curve, then
        /// temperature protection. A readPower capability flag gates each step, and one catch
        /// covers the whole sequence.
        /// </summary>
        public void ReadPorchLight()
        {
            byte[] retDataArray = new byte[50];
            byte[] Corridor = new byte[9];
            byte[] contingency = new byte[2];
            byte[] TimeDim = new byte[38];
            try
            {
                // Layout of this reply as used below: byte 0 is the mode id, bytes 1..9 are the
                // corridor settings and bytes 10..11 are the emergency settings. If the reply is
                // null, any copy that runs throws, and the catch reports it.
                retDataArray = SerialPortBox1.Read_Parameter_Status(9);
                if (retDataArray != null)
                {
                    ShowModelId(retDataArray[0]);
                }

                if (readPower.ISSupportCorridor == 1)
                {
                    Array.Copy(retDataArray, 1, Corridor, 0, Corridor.Length);
                    ShowPorchLight(Corridor);
                }
                if (readPower.ISSupportEmg == 1)
                {
                    Array.Copy(retDataArray, 10, contingency, 0, contingency.Length);
                    ShowContingency(contingency);
                }

                if (readPower.ISSupportTimeLight == 1)
                {
                    //读取时间调光参数
                    Console.WriteLine("ReadTimeShareDim" + "ReadTimeShareDim" + "ReadTimeShareDim");
                    byte[] buffer = SerialPortBox1.ReadTimeShareDim(1);

                    Console.WriteLine("ReadTimeShareDim" + "ReadTimeShareDim" + "ReadTimeShareDim" + "--------");
                    // Replies shorter than 51 bytes leave the time-share tab unchanged; the 38
                    // bytes copied start at offset 11.
                    if (buffer != null && buffer.Length >= 51)
                    {
                        Array.Copy(buffer, 11, TimeDim, 0, TimeDim.Length);
                        ShowTimeShareDim(TimeDim);
                    }
                }

                if (readPower.ISSupportTimeSegModel == 1)
                {
                    byte[] timerBuffer = SerialPortBox1.Read_Parameter_Status(11);
                    // A null timer reply ends the whole method here, so the dimming-curve and
                    // temperature reads below are skipped as well.
                    if (timerBuffer == null)
                    {
                        return;
                    }
                    // The reply is passed untrimmed, so TimerSettingUI reads its pairs from offset
                    // 0 of this buffer.
                    TimerSettingUI(timerBuffer);
                    TimeSettingAction(timerBuffer);
                }

                if (readPower.ISSupportDimmingCurve == 1)
                {
                    byte[] receiveBytes = SerialPortBox1.ReadLightAdjustmentMethod(1);
                    // Byte 11 picks the curve: 0 checks the logarithmic button, 1 checks the
                    // linear one, and any other value leaves both unchecked.
                    byte tagName = receiveBytes[11];

                    switch (tagName)
                    {
                        case 0:                 // 对数调光
                            logRadioButton.Checked = true;
                            linerRadioButton.Checked = false;
                            break;

                        case 1:                 // 线性调光
                            logRadioButton.Checked = false;
                            linerRadioButton.Checked = true;
                            break;

                        default:
                            logRadioButton.Checked = false;
                            linerRadioButton.Checked = false;
                            break;
                    }
                }
                if (readPower.ISSupportOutOverTemp == 1 || readPower.ISSupportInsideOverTemp == 1)
                {
                    // One reply covers both sensors. Bytes 11..18 hold the external settings and
                    // bytes 19..26 the internal ones, and every 16-bit value is stored high byte
                    // first.
                    byte[] receiveBytes = SerialPortBox1.ReadTemperatureMethod(1);
                    if (readPower.ISSupportOutOverTemp == 1)
                    {
                        int extTpPoint = receiveBytes[11];
                        // Setting SelectedIndex or a track bar Value outside its range throws
                        // ArgumentOutOfRangeException, which reaches the catch and skips the rest
                        // of the read.
                        comboBoxExtTpMode.SelectedIndex = extTpPoint;
                        int extTpLevel = receiveBytes[12];
                        trackBarExtTpDerateLevel.Value = extTpLevel;
                        textBoxExtTpDerateLevel.Text = extTpLevel.ToString();

                        // For example, bytes 0x27 and 0x10 give (0x27<<8)+0x10 = 10000.
                        int extTpDerateStartR = (receiveBytes[13] << 8) + receiveBytes[14];
                        // Only the start value is guarded. A reading at or below the track bar
                        // minimum leaves the start controls as they were, while the stop and
                        // shutdown values are written as read.
                        if (extTpDerateStartR > trackBarExtTpDerateStart.Minimum)
                        {
                            trackBarExtTpDerateStart.Value = extTpDerateStartR;
                            textBoxExtTpDerateStart.Text = extTpDerateStartR.ToString();
                            // The label reads back the track bar value and shows it as an
                            // approximate temperature from calcNtcTempByRes.
                            labelExtTpDerateStartTemp.Text = "(≈" + calcNtcTempByRes(trackBarExtTpDerateStart.Value).ToString() + "°C)";
                        }

                        int extTpDerateEndR = (receiveBytes[15] << 8) + receiveBytes[16];
                        trackBarExtTpDerateStop.Value = extTpDerateEndR;
                        textBoxExtTpDerateStop.Text = extTpDerateEndR.ToString();
                        labelExtTpDerateStopTemp.Text = "(≈" + calcNtcTempByRes(trackBarExtTpDerateStop.Value).ToString() + "°C)";


                        int extTpShutDownR = (receiveBytes[17] << 8) + receiveBytes[18];
                        trackBarExtTpShutdown.Value = extTpShutDownR;
                        textBoxExtTpShutdown.Text = extTpShutDownR.ToString();
                        labelExtTpShutdownTemp.Text = "(≈" + calcNtcTempByRes(trackBarExtTpShutdown.Value).ToString() + "°C)";

                    }
                    if (readPower.ISSupportInsideOverTemp == 1)
                    {
                        // Internal sensor values appear as raw numbers only, with no temperature
                        // labels.
                        int intTpPoint = receiveBytes[19];
                        comboBoxIntTpMode.SelectedIndex = intTpPoint;
                        int intTpLevel = receiveBytes[20];
                        trackBarIntTpDerateLevel.Value = intTpLevel;
                        textBoxIntTpDerateLevel.Text = intTpLevel.ToString();

                        int intTpDerateStart = (receiveBytes[21] << 8) + receiveBytes[22];
                        trackBarIntTpDerateStart.Value = intTpDerateStart;
                        textBoxIntTpDerateStart.Text = intTpDerateStart.ToString();
                        int intTpDerateEnd = (receiveBytes[23] << 8) + receiveBytes[24];
                        trackBarIntTpDerateStop.Value = intTpDerateEnd;
                        textBoxIntTpDerateStop.Text = intTpDerateEnd.ToString();

                        int intTpShutDown = (receiveBytes[25] << 8) + receiveBytes[26];
                        trackBarIntTpShutdown.Value = intTpShutDown;
                        textBoxIntTpShutdown.Text = intTpShutDown.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure above, such as an out-of-range control value or a short or null
                // reply, is reported here, and the later steps do not run.
                MessageBox.Show("Error:" + ex.Message, "Error");
            }
        }
        /// <summary>
        /// Decodes the first 30 bytes of a timer reply as fifteen big-endian 16-bit values. The
        /// first value checks checkBox1 only when it equals 1. Then seven (time, level) pairs fill
        /// TimerSeg1..7 and LevelSeg1..7, where segment n reads bytes 4n-2..4n+1. Segment 2, for
        /// example, uses bytes 6..9, and bytes 0x01 0x2C there give time 300.
        /// </summary>
        private void TimerSettingUI(byte[] dataArray)
        {
            int value = (dataArray[0] << 8) | dataArray[1];
            if (value == 1)
            {
                checkBox1.Checked = true;
            }
            else
            {
                checkBox1.Checked = false;
            }
            int time = (dataArray[2] << 8) | dataArray[3];
            int Level = (dataArray[4] << 8) | dataArray[5];
            TimerSeg1.Text = string.Format("{0}", time);
            LevelSeg1.Text = string.Format("{0}", Level);

            time = (dataArray[6] << 8) | dataArray[7];
            Level = (dataArray[8] << 8) | dataArray[9];
            TimerSeg2.Text = string.Format("{0}", time);
            LevelSeg2.Text = string.Format("{0}", Level);

            time = (dataArray[10] << 8) | dataArray[11];
            Level = (dataArray[12] << 8) | dataArray[13];
            TimerSeg3.Text = string.Format("{0}", time);
            LevelSeg3.Text = string.Format("{0}", Level);


            time = (dataArray[14] << 8) | dataArray[15];
            Level = (dataArray[16] << 8) | dataArray[17];
            TimerSeg4.Text = string.Format("{0}", time);
            LevelSeg4.Text = string.Format("{0}", Level);


            time = (dataArray[18] << 8) | dataArray[19];
            Level = (dataArray[20] << 8) | dataArray[21];
            TimerSeg5.Text = string.Format("{0}", time);
            LevelSeg5.Text = string.Format("{0}", Level);

            time = (dataArray[22] << 8) | dataArray[23];
            Level = (dataArray[24] << 8) | dataArray[25];
            TimerSeg6.Text = string.Format("{0}", time);
            LevelSeg6.Text = string.Format("{0}", Level);

            time = (dataArray[26] << 8) | dataArray[27];
            Level = (dataArray[28] << 8) | dataArray[29];
            TimerSeg7.Text = string.Format("{0}", time);
            LevelSeg7.Text = string.Format("{0}", Level);
        }


        /// <summary>
        /// Shows tabPage3..5 by attaching them to tabControl1, or hides them by detaching them. A
        /// detached page keeps its controls and their values while hidden.
        /// </summary>
        private void CorridorTabControlShowHide(bool OnOff)
        {
            if (OnOff)
            {
                this.tabPage3.Parent = this.tabControl1;
                this.tabPage4.Parent = this.tabControl1;
                this.tabPage5.Parent = this.tabControl1;
            }
            else
            {
                this.tabPage3.Parent = null;
                this.tabPage4.Parent = null;
                this.tabPage5.Parent = null;
            }
        }

        /// <summary>
        /// Copies the emergency track bar value into TBoxContingency while the user drags it.
        /// </summary>
        private void trackBarContingency_Scroll(object sender, EventArgs e)
        {
            TBoxContingency.Text = this.trackBarContingency.Value.ToString();
        }
        /// <summary>
        /// Attaches or detaches tab pages to match the readPower capability flags, then places and
        /// labels the mode radio buttons in the current language. Later blocks override earlier
        /// ones, so their order matters.
        /// </summary>
        private void RefreshModelDeviceFunction(string DeviceText)
        {
            if (readPower.ISSupportTimeSegModel == 1)
            {
                tabPage8.Parent = tabControl1;
            }
            else
            {
                tabPage8.Parent = null;
            }

            if (readPower.ISSupportFading == 1)
            {
                tabPage2.Parent = tabControl1;
            }
            else
            {
                tabPage2.Parent = null;
            }
            if (readPower.ISSupportDimmingCurve == 1)
            {
                lightAdjustTabPage.Parent = tabControl1;
            }
            else
            {
                lightAdjustTabPage.Parent = null;
            }
            if (readPower.ISSupportOutOverTemp == 1)
            {
                tmpProTabPage.Parent = tabControl1;
            }
            else
            {
                tmpProTabPage.Parent = null;
            }
            if (readPower.ISSupportInsideOverTemp == 1)
            {
                tabPage7.Parent = tabControl1;
            }
            else
            {
                tabPage7.Parent = null;
            }

            if (readPower.ISSupportCorridor == 1)
            {
                tabPage3.Parent = tabControl1;
                // This label is replaced below when time-share dimming is also supported.
                radioButton4.Text = "走廊灯功能";
            }
            else
            {
                tabPage4.Parent = null;
            }
            // In the end tabPage3 is shown only when at least two of DALI, time-share and corridor
            // are supported, which overrides the corridor block above; corridor alone gives tabSm
            // 1 and hides the page.
            int tabSm = 0;
            if (readPower.ISSupportDALI == 1) { tabSm++; }
            if (readPower.ISSupportTimeLight == 1) { tabSm++; }
            if (readPower.ISSupportCorridor == 1) { tabSm++; }
            if (tabSm == 0 || tabSm == 1)
            {
                this.tabPage3.Parent = null;
            }
            else
            {
                this.tabPage3.Parent = this.tabControl1;
            }


            if (readPower.ISSupportEmg == 1)
            {
                tabPage5.Parent = tabControl1;
            }
            else
            {
                tabPage5.Parent = null;
            }
            if (readPower.ISSupportTimeLight == 1)
            {
                tabPage6.Parent = this.tabControl1;
                // This runs after the corridor label is set, so a device with both features shows
                // the time-share label.
                radioButton4.Text = "Smart TimeDIM";
            }
            else
            {
                tabPage6.Parent = null;
            }

            radioButton3.Show(); //TouchDIM 
            // The position is reset to 209 before any shift, so repeated calls do not keep moving
            // the button up. Without push support the button ends at 159 and fills the hidden
            // TouchDIM slot.
            radioButton4.Top = 209;
            if (readPower.ISSupportPush == 0)
            {
                radioButton3.Hide();//TouchDIM 
                radioButton4.Top -= 50;
            }

            //中英文切换模块设置
            if (isEnglish)
            {
                radioButton1.Text = "AutoDetect";
                radioButton2.Text = "DALI";

                radioButton3.Text = "TouchDIM";

                // Only the two known radioButton4 labels are swapped between languages; any other
                // text stays as it is.
                if (radioButton4.Text == "走廊灯功能") { radioButton4.Text = "Corridor Functionality"; }
                if (radioButton4.Text == "分时调光") { radioButton4.Text = "Smart TimeDIM"; }
            }
            else
            {
                radioButton1.Text = "自动检测";
                radioButton2.Text = "DALI";

                radioButton3.Text = "TouchDIM";

                if (radioButton4.Text == "Corridor Functionality") { radioButton4.Text = "走廊灯功能"; }
                if (radioButton4.Text == "Smart TimeDIM") { radioButton4.Text = "分时调光"; }
            }
        }
        /// <summary>
        /// Converts a thermistor resistance to whole degrees using NtcRtTable. The table's entries
        /// fall as the index rises and are NTC_RT_STEP degrees apart, starting at NTC_RT_MIN. A
        /// value beyond either end of the table is clamped to NTC_RT_MIN or NTC_RT_MAX.
        /// </summary>
        private int calcNtcTempByRes(int ntc_r)
        {
            int retTemp = 0;
            int resDelta = 0;
            int delta = 0;
            int i = 0;

            if (ntc_r > NtcRtTable[0])
            {
                return NTC_RT_MIN;
            }

            if (ntc_r < NtcRtTable[NTC_RT_SIZE - 1])
            {
                return NTC_RT_MAX;
            }

            // Finds the segment with NtcRtTable[i] >= ntc_r >= NtcRtTable[i+1]; its lower
            // temperature is NTC_RT_MIN + i*NTC_RT_STEP.
            for (i = 0; i < NTC_RT_SIZE - 1; ++i)
            {
                if ((ntc_r <= NtcRtTable[i]) && (ntc_r >= NtcRtTable[i + 1]))
                {
                    // Splits the segment into NTC_RT_STEP equal resistance slices using integer
                    // division, then adds one degree for each full slice that ntc_r lies below the
                    // upper entry. With entries 1000 and 800 and a step of 5, each slice is 40,
                    // and ntc_r 900 gives delta 100, which is two full slices, so the base
                    // temperature plus 2.
                    resDelta = (NtcRtTable[i] - NtcRtTable[i + 1]) / NTC_RT_STEP;
                    retTemp = NTC_RT_MIN + (i * NTC_RT_STEP);
                    delta = NtcRtTable[i] - ntc_r;

                    // The inner loop reuses i, so the outer loop has to end at the break that
                    // follows it.
                    for (i = 0; i < NTC_RT_STEP; ++i)
                    {
                        if (delta < resDelta)
                        {
                            break;
                        }

                        retTemp += 1;
                        delta -= resDelta;
                    }

                    break;
                }
            }

            Console.WriteLine("NTC r:" + ntc_r.ToString() + " -> t:" + retTemp.ToString());
            return retTemp;
        }
        /// <summary>
        /// Checks the mode radio button for the id in the reply's first byte. Ids 0..3 map to
        /// radioButton1..4, id 4 also maps to radioButton4, and any other id leaves the selection
        /// unchanged.
        /// </summary>
        private void ShowModelId(int ID)
        {
            switch (ID)
            {
                case 0x00:
                    {
                        radioButton1.Checked = true;
                        break;
                    }
                case 0x01:
                    {
                        radioButton2.Checked = true;
                        break;
                    }
                case 0x02:
                    {
                        radioButton3.Checked = true;
                        break;
                    }
                case 0x03:
                    {
                        radioButton4.Checked = true;
                        break;
                    }
                case 0x04:
                    {
                        radioButton4.Checked = true;
                        break;
                    }
            }
        }
        /// <summary>
        /// Fills the corridor tab from 9 bytes. Bytes 0, 1, 4, 5 and 8 are single-byte values shown
        /// only when they fall within 0..100. Bytes 2..3 and 6..7 are big-endian second counts,
        /// which are also split into hours, minutes and seconds.
        /// </summary>
        private void ShowPorchLight(byte[] date)
        {
            Console.WriteLine("ShowPorchLight:" + ControlUntil.byteToString(date, date.Length));
            if (date[0] >= 0 && date[0] <= 100)
            {
                TxtSlowInTime.Text = date[0].ToString();
                trackBarSlowIn.Value = date[0];
            }

            if (date[1] >= 0 && date[1] <= 100)
            {
                TxtInteractionLuminance.Text = date[1].ToString();
                trackBarInteractionLuminance.Value = date[1];
            }

            // For example, 3725 s gives 1 h, (3725 % 3600) / 60 = 2 min and 3725 % 60 = 5 s in
            // numericUpDown4..6. A value outside a NumericUpDown's range throws, and the calling
            // method's catch reports it.
            int inductionTime = ((date[2] & 0xFF) << 8) | ((date[3] & 0xFF) << 0);
            TxtInductionTime.Text = inductionTime.ToString();
            this.numericUpDown4.Value = inductionTime / 60 / 60;
            this.numericUpDown5.Value = (inductionTime % (60 * 60)) / 60;
            this.numericUpDown6.Value = (inductionTime % (60 * 60)) % 60;

            if (date[4] >= 0 && date[4] <= 100)
            {
                TxtSlowOutTime.Text = date[4].ToString();
                trackBarSlowOut.Value = date[4];
            }

            if (date[5] >= 0 && date[5] <= 100)
            {
                TxtWaitLuminance.Text = date[5].ToString();
                trackBarWaitLuminance.Value = date[5];
            }
            int WaitTime = ((date[6] & 0xFF) << 8) | ((date[7] & 0xFF) << 0);
            TxtWaitTime.Text = WaitTime.ToString();
            numericUpDown1.Value = WaitTime / 60 / 60;
            numericUpDown2.Value = (WaitTime % (60 * 60)) / 60;
            numericUpDown3.Value = (WaitTime % (60 * 60)) % 60;

            if (date[8] >= 0 && date[8] <= 100)
            {
                TxtCloseTime.Text = date[8].ToString();
                trackBarCloseTime.Value = date[8];
            }
        }
        /// <summary>
        /// A first byte of 1 turns emergency mode on and shows the level from the second byte. Any
        /// other value selects the off button and disables GBoxContingency. The on branch does not
        /// set GBoxContingency.Enabled, so the group box keeps whatever state it had.
        /// </summary>
        private void ShowContingency(byte[] data)
        {
            if (data == null)
            {
                return;
            }
            if (data[0] == 1)
            {
                RdBtnContingencyTrue.Checked = true;
                trackBarContingency.Value = data[1];
                TBoxContingency.Text = data[1].ToString();
            }
            else
            {
                RdBtnContingencyFalse.Checked = true;
                GBoxContingency.Enabled = false;

            }
        }
        /// <summary>
        /// Fills the time-share tab from 38 bytes. Byte 0 picks radioButton5 when it is 0 and
        /// radioButton6 otherwise, and byte 1 is a combo index used only when it is below 3. From
        /// byte 2, five 5-byte segments each hold a luminance, a run time and a fade time, and a
        /// sixth luminance follows at byte 27.
        /// </summary>
        private void ShowTimeShareDim(byte[] data)
        {
            int t;
            if (data[0] == 0)
                radioButton5.Checked = true;
            else
                radioButton6.Checked = true;
            if (data[1] < 3) comboBox2.SelectedIndex = data[1];

            // A field is shown only when it is nonzero and in range: luminance 1..100, run time
            // 1..720, and fade time 1..60 for the first two segments and 1..720 after that. Zero
            // or out-of-range data leaves the control as it was.
            if (data[2] > 0 && data[2] <= 100)
            {
                this.textBoxLuminance_1.Text = data[2].ToString();
                this.trackBar2.Value = data[2];
            }

            // Segment k (counting from 0) starts at byte 2+5k, and its run time is the big-endian
            // pair after the luminance; bytes 0x01 0x68 give 360.
            t = data[3] << 8 | data[4];
            if (t > 0 && t <= 720)
            {
                textBoxRunTime_1.Text = t.ToString();
                this.trackBar3.Value = t;
            }
            t = data[5] << 8 | data[6];
            if (t > 0 && t <= 60)
            {
                textBoxFadeTime_1.Text = t.ToString();
                this.trackBar4.Value = t;
            }

            // Track bars are not numbered in segment order: segment 2 uses trackBar7, 6 and 5,
            // segment 3 uses 10, 9 and 8, segment 4 uses 19, 18 and 17, and segment 5 uses 16, 15
            // and 14.
            if (data[7] > 0 && data[7] <= 100)
            {
                this.textBoxLuminance_2.Text = data[7].ToString();
                this.trackBar7.Value = data[7];
            }
            t = data[8] << 8 | data[9];
            if (t > 0 && t <= 720)
            {
                textBoxRunTime_2.Text = t.ToString();
                this.trackBar6.Value = t;
            }
            t = data[10] << 8 | data[11];
            if (t > 0 && t <= 60)
            {
                textBoxFadeTime_2.Text = t.ToString();
                this.trackBar5.Value = t;
            }

            if (data[12] > 0 && data[12] <= 100)
            {
                this.textBoxLuminance_3.Text = data[12].ToString();
                this.trackBar10.Value = data[12];
            }
            t = data[13] << 8 | data[14];
            if (t > 0 && t <= 720)
            {
                textBoxRunTime_3.Text = t.ToString();
                this.trackBar9.Value = t;
            }
            t = data[15] << 8 | data[16];
            if (t > 0 && t <= 720)
            {
                textBoxFadeTime_3.Text = t.ToString();
                this.trackBar8.Value = t;
            }

            if (data[17] > 0 && data[17] <= 100)
            {
                this.textBoxLuminance_4.Text = data[17].ToString();
                this.trackBar19.Value = data[17];
            }
            t = data[18] << 8 | data[19];
            if (t > 0 && t <= 720)
            {
                textBoxRunTime_4.Text = t.ToString();
                this.trackBar18.Value = t;
            }
            t = data[20] << 8 | data[21];
            if (t > 0 && t <= 720)
            {
                textBoxFadeTime_4.Text = t.ToString();
                this.trackBar17.Value = t;
            }

            if (data[22] > 0 && data[22] <= 100)
            {
                this.textBoxLuminance_5.Text = data[22].ToString();
                this.trackBar16.Value = data[22];
            }
            t = data[23] << 8 | data[24];
            if (t > 0 && t <= 720)
            {
                textBoxRunTime_5.Text = t.ToString();
                this.trackBar15.Value = t;
            }
            t = data[25] << 8 | data[26];
            if (t > 0 && t <= 720)
            {
                textBoxFadeTime_5.Text = t.ToString();
                this.trackBar14.Value = t;
            }

            if (data[27] > 0 && data[27] <= 100)
            {
                this.textBoxLuminance_6.Text = data[27].ToString();
                this.trackBar13.Value = data[27];
            }

            // Bytes 32..37 are three big-endian 16-bit values, shown as plain numbers with no
            // range check.
            labelTime1.Text = ((data[32] << 8) | (data[33] << 0)).ToString();
            labelTime2.Text = ((data[34] << 8) | (data[35] << 0)).ToString();
            labelTime3.Text = ((data[36] << 8) | (data[37] << 0)).ToString();
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer's non-control components and is disposed only on the
            // explicit path; base.Dispose then releases the form and its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

/*
 * Reads device settings over the serial box, cuts each reply at fixed byte offsets and pushes the
 * values into this form's controls. It also shows or hides tab pages to match the capability flags
 * in readPower, and keeps text boxes, track bars and hour/minute/second spinners in step.
 * ReadPorchLight is the main read path: it hands each slice to a Show... or TimerSettingUI helper,
 * and each section runs only when its readPower flag is 1. The refresh menu items start background
 * threads that read one block and use Invoke to run the display method on the UI thread. All the
 * Enter-key handlers parse into the shared class-level field result, and the chart methods use the
 * shared limits Lo_Max, Lo_Min, Volt_Max and Volt_Min.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Windows.Forms.DataVisualization.Charting;


namespace GenericHid
{
    public partial class ReadBoxForm : Form
    {
   
        /// <summary>
        /// Parameter block 8 comes first: byte 0 is the mode, bytes 1 to 9 the corridor settings
        /// and bytes 10 and 11 the emergency settings. A null reply returns before any control
        /// changes. Any exception ends the whole read and shows one message box, so every section
        /// after the failing one is skipped. Exceptions include an index past the end of a short
        /// reply, or a byte outside a track bar's range or outside a combo box's item count.
        /// </summary>
        public void ReadPorchLight()     //开机默认读取功能参数
        {
            byte[] buffer = new byte[50];

            // These sizes match the slices copied below: 9 corridor bytes, 2 emergency bytes and
            // 38 time-share bytes.
            byte[] Corridor = new byte[9];
            byte[] contingency = new byte[2];

            byte[] TimeShareDim = new byte[38];

            try
            {

                //读取光强度参数
                buffer = SerialPortBox1.Read_Parameter_Status(8);
                if (buffer == null)
                    return;

                // The mode byte picks which operating-mode radio button is checked; values outside
                // 0 to 4 leave the current choice.
                ShowModelId(buffer[0]);
                //走廊参数
                if (readPower.ISSupportCorridor == 1)
                {
                    // Copies reply bytes 1 to 9 so that buffer[1] becomes Corridor[0], the layout
                    // ShowPorchLight expects at index 0.
                    Array.Copy(buffer, 1, Corridor, 0, Corridor.Length);
                    ShowPorchLight(Corridor);                 
                }

                //应急模块
                if (readPower.ISSupportEmg == 1)
                {
                    // Bytes 10 and 11 are the emergency enable flag and then its level.
                    Array.Copy(buffer, 10, contingency, 0, contingency.Length);
                    ShowContingency(contingency);

                }

                //分时调光参数
                if (readPower.ISSupportTimeLight == 1)
                {
                    Console.WriteLine("ReadTimeShareDimReadTimeShareDimReadTimeShareDim");
                    // The time-share read is a separate request. A reply shorter than 51 bytes
                    // leaves the time-share page unchanged. The copy itself uses reply indexes 11
                    // to 48.
                    byte[] buffer2 = SerialPortBox1.ReadTimeShareDim(2);
                    Console.WriteLine("ReadTimeShareDimReadTimeShareDimReadTimeShareDim--------");
                    if (buffer2.Length < 51)
                    {

                    }
                    else
                    {
                        Array.Copy(buffer2, 11, TimeShareDim, 0, TimeShareDim.Length);
                        ShowTimeShareDim(TimeShareDim);
                    }
                }


                //时间段调光
                if (readPower.ISSupportTimeSegModel == 1)
                {
                    //读取光强度参数
                    byte[] bufferTimerSet = SerialPortBox1.Read_Parameter_Status(10);
                    // A null reply here returns from the whole method, so the dimming-curve and
                    // temperature sections below are not read either.
                    if (bufferTimerSet == null)
                        return;
                    // The same reply goes to both updates, first the text boxes and then the timer
                    // display.
                    TimerSettingUI(bufferTimerSet);//更新时间设置界面
                    TimeSettingAction(bufferTimerSet);//更新时间设置控制台图像
                }

                //调光曲线
                if (readPower.ISSupportDimmingCurve == 1)
                {
                    byte[] bufferCurveModel = SerialPortBox1.ReadLightAdjustmentMethod(2);
                    // Byte 11 is the curve flag: 0 checks the log button and 1 the linear one. Any
                    // other value sets both to unchecked.
                    byte nLogEn = bufferCurveModel[11];

                    logRadioButton.Checked = nLogEn == 0;
                    linerRadioButton.Checked = nLogEn == 1;
                }

                
                if (readPower.ISSupportOutOverTemp == 1 || readPower.ISSupportInsideOverTemp == 1)
                {

                    byte[] bufferTemp = SerialPortBox1.ReadTemperatureMethod(2);
                    // The reply is used only when bytes 7 and 8 are exactly 0x80 and 0x00;
                    // otherwise both temperature pages keep their current values.
                    if (bufferTemp[7] == 0x80 && bufferTemp[8] == 0x00)
                    {
                        if (readPower.ISSupportOutOverTemp == 1)
                        {
                            // The external sensor block is bytes 11 to 18: mode, derate level,
                            // then three big-endian 16-bit values. For example, bytes 13 and 14 of
                            // 0x0F and 0xA0 give a derate start of 4000.
                            int tpMode = bufferTemp[11];
                            comboBoxExtTpMode.SelectedIndex = tpMode;

                            int tpLevel = bufferTemp[12];

                            // Assigning a TrackBar.Value outside its Minimum to Maximum throws
                            // ArgumentOutOfRangeException, which lands in the catch below.
                            trackBarExtTpDerateLevel.Value = tpLevel; textBoxExtTpDerateLevel.Text = tpLevel.ToString();
                            int tpDerateStart = (bufferTemp[13] << 8) | bufferTemp[14];
                            int tpDerateEnd = (bufferTemp[15] << 8) | bufferTemp[16];
                            int tpShutDown = (bufferTemp[17] << 8) | bufferTemp[18];

                            // Each label adds an approximate temperature converted from the
                            // resistance value by calcNtcTempByRes.
                            trackBarExtTpDerateStart.Value = tpDerateStart; textBoxExtTpDerateStart.Text = tpDerateStart.ToString(); labelExtTpDerateStartTemp.Text = "(≈" + calcNtcTempByRes(trackBarExtTpDerateStart.Value).ToString() + "°C)";
                            trackBarExtTpDerateStop.Value = tpDerateEnd; textBoxExtTpDerateStop.Text = tpDerateEnd.ToString(); labelExtTpDerateStopTemp.Text = "(≈" + calcNtcTempByRes(trackBarExtTpDerateStop.Value).ToString() + "°C)";
                            trackBarExtTpShutdown.Value = tpShutDown; textBoxExtTpShutdown.Text = tpShutDown.ToString(); labelExtTpShutdownTemp.Text = "(≈" + calcNtcTempByRes(trackBarExtTpShutdown.Value).ToString() + "°C)";
                        }


                        if (readPower.ISSupportInsideOverTemp == 1)
                        {
                            // The internal sensor block has the same layout at bytes 19 to 26, but
                            // no temperature labels are updated for it.
                            int tpMode = bufferTemp[19];
                            comboBoxIntTpMode.SelectedIndex = tpMode;

                            int tpLevel = bufferTemp[20];

                            trackBarIntTpDerateLevel.Value = tpLevel; textBoxIntTpDerateLevel.Text = tpLevel.ToString();
                            int tpDerateStart = (bufferTemp[21] << 8) | bufferTemp[22];
                            int tpDerateEnd = (bufferTemp[23] << 8) | bufferTemp[24];
                            int tpShutDown = (bufferTemp[25] << 8) | bufferTemp[26];

                            trackBarIntTpDerateStart.Value = tpDerateStart; textBoxIntTpDerateStart.Text = tpDerateStart.ToString();
                            trackBarIntTpDerateStop.Value = tpDerateEnd; textBoxIntTpDerateStop.Text = tpDerateEnd.ToString();
                            trackBarIntTpShutdown.Value = tpShutDown; textBoxIntTpShutdown.Text = tpShutDown.ToString();
                        }
                    }
               }

            }
            catch (Exception exception)
            {
                // Every failure in the sections above ends up here as one message box.
                MessageBox.Show("Error:" + exception.Message, "Error");
            }
        }
        /// <summary>
        /// Reads 15 big-endian 16-bit words, so dataArray needs at least 30 bytes. Word 0 is the
        /// switch, and words 1 to 14 are seven pairs of time then level, written to TimerSeg1..7
        /// and LevelSeg1..7.
        /// </summary>
        private void TimerSettingUI(byte[] dataArray)//更新时间设置面板
        {
            // The check box is set only when the word is exactly 1. For example, bytes 0x00,0x01
            // give 1 and check it, while 0x01,0x00 give 256 and clear it.
            int TimerSettingSwitch = (dataArray[0] << 8) | dataArray[1];
            if (TimerSettingSwitch != 1)
                checkBox1.Checked = false;
            else
                checkBox1.Checked = true;
            int TimerSet1 = (dataArray[2] << 8) | dataArray[3];
            int luminanceSet1 = (dataArray[4] << 8) | dataArray[5];

            TimerSeg1.Text = string.Format("{0}", TimerSet1);
            LevelSeg1.Text = string.Format("{0}", luminanceSet1);

            int TimerSet2 = (dataArray[6] << 8) | dataArray[7];
            int luminanceSet2 = (dataArray[8] << 8) | dataArray[9];
            TimerSeg2.Text = string.Format("{0}", TimerSet2);
            LevelSeg2.Text = string.Format("{0}", luminanceSet2);

            int TimerSet3 = (dataArray[10] << 8) | dataArray[11];
            int luminanceSet3 = (dataArray[12] << 8) | dataArray[13];
            TimerSeg3.Text = string.Format("{0}", TimerSet3);
            LevelSeg3.Text = string.Format("{0}", luminanceSet3);

            int TimerSet4 = (dataArray[14] << 8) | dataArray[15];
            int luminanceSet4 = (dataArray[16] << 8) | dataArray[17];
            TimerSeg4.Text = string.Format("{0}", TimerSet4);
            LevelSeg4.Text = string.Format("{0}", luminanceSet4);

            int TimerSet5 = (dataArray[18] << 8) | dataArray[19];
            int luminanceSet5 = (dataArray[20] << 8) | dataArray[21];
            TimerSeg5.Text = string.Format("{0}", TimerSet5);
            LevelSeg5.Text = string.Format("{0}", luminanceSet5);

            int TimerSet6 = (dataArray[22] << 8) | dataArray[23];
            int luminanceSet6 = (dataArray[24] << 8) | dataArray[25];
            TimerSeg6.Text = string.Format("{0}", TimerSet6);
            LevelSeg6.Text = string.Format("{0}", luminanceSet6);

            int TimerSet7 = (dataArray[26] << 8) | dataArray[27];
            int luminanceSet7 = (dataArray[28] << 8) | dataArray[29];
            TimerSeg7.Text = string.Format("{0}", TimerSet7);
            LevelSeg7.Text = string.Format("{0}", luminanceSet7);

        }

        /// <summary>
        /// Joins a high and a low byte into one unsigned value as text; for example, 0x01 and 0x2C
        /// give "300".
        /// </summary>
        public static string DataToShow(byte DataH, byte DataL)
        {
            return (DataH * 256 + DataL).ToString();

        }

        ////调整最大，最小工作电压 和 线形效果


        private void Limit_Current_Curve(int IDelta, int VDelta, int VInterval)
        {
            // The X axis is padded by 1.5 × IDelta above Lo_Max and by IDelta below Lo_Min, and
            // the lower bound is clamped at 0. For example, Lo_Min 40 with IDelta 100 gives -60,
            // which becomes 0.
            chart1.ChartAreas[0].AxisX.Maximum = Lo_Max + IDelta * 3 / 2;
            chart1.ChartAreas[0].AxisX.Minimum = Lo_Min - IDelta;
            if (chart1.ChartAreas[0].AxisX.Minimum < 0)
                chart1.ChartAreas[0].AxisX.Minimum = 0;
            chart1.ChartAreas[0].AxisX.Interval = (Lo_Max - Lo_Min) / 100 * 15;


            // The Y axis is padded by VDelta on both sides of the voltage range.
            chart1.ChartAreas[0].AxisY.Maximum = Volt_Max + VDelta;
            chart1.ChartAreas[0].AxisY.Minimum = Volt_Min - VDelta;
            chart1.ChartAreas[0].AxisY.Interval = VInterval;
        }
        /// <summary>
        /// Clears the curve chart, sets the axis ranges with Limit_Current_Curve, then redraws the
        /// series through updateCurveSeries.
        /// </summary>
        private void Read_Current_Curve()           //读取当前工作状态误差线，显示在曲线上
        {
            chart1.Series.Clear();
            // voltInterval is an int, so the divisions below truncate. For example, a span of 40
            // gives a Y padding of 40 / 16 = 2 and a tick interval of 40 / 20 = 2 for the general
            // case.
            int voltInterval = Volt_Max - Volt_Min;
            // This one model name gets a narrower X padding of 50, a Y padding of three quarters
            // of the span and a fixed tick interval of 2.
            if (ReadModel_comboBox.Text == "LF-GSD022YH")
                Limit_Current_Curve(50, voltInterval / 4 * 3, 2);
            else
                Limit_Current_Curve(100, voltInterval / 16, voltInterval / 20);
            updateCurveSeries.UpdateLoCurve(PowerValue, Volt_Max, Volt_Min, Lo_Max, Lo_Min, Lo_Set, 1);
        }

        /// <summary>
        /// Appends seven rows and fills them by index 0 to 6 from the three setting arrays. The
        /// values land in the new rows only when the grid starts empty; otherwise they overwrite
        /// the existing first seven rows.
        /// </summary>
        private void Read_OLCSetting_Variable()
        {
            for (int i = 0; i < 7; i++)         //显示当前设定值
            {
                OLCSetting_Variable.Rows.Add();
                OLCSetting_Variable.Rows[i].Cells[0].Value = OLCSetting_Time[i];
                OLCSetting_Variable.Rows[i].Cells[1].Value = OLCSetting_Dimming[i];
                OLCSetting_Variable.Rows[i].Cells[2].Value = OLCSetting_TimeSum[i];
                OLCSetting_Variable.Rows[i].ReadOnly = false;
            }
        }

        /// <summary>
        /// Copies the seven cumulative times and dimming levels into the chart arrays. It then
        /// sizes the X axis to the last cumulative time before updateCurveSeries draws the curve.
        /// </summary>
        private void Initialize_OLCSetting_Curve()     //读取当前设定值，并显示在曲线上
        {
            chart2.Series.Clear();
            for (int i = 0; i < 7; i++)
            {
                TimeSum[i] = Convert.ToInt32(OLCSetting_TimeSum[i]);
                Dimming[i] = OLCSetting_Dimming[i];
            }

            // TimeSum[6] is the end of the seventh segment, so the whole schedule fits the axis.
            chart2.ChartAreas[0].AxisX.Maximum = TimeSum[6];
            chart2.ChartAreas[0].AxisX.Interval = TimeSum[6] / 1000 * 100;

            updateCurveSeries.UpdateOLCCurve(TimeSum, Dimming, 1);
        }


        // 模式选择

        private void radioButton1_MouseDown(object sender, MouseEventArgs e)
        {
            // Each mode button sends its mode number, 0 to 3, on MouseDown. Nothing is sent while
            // serialPortBox is null.
            if (SerialPortBox.serialPortBox != null)
                SerialPortBox.serialPortBox.setOperatMode(0);
        }

        private void radioButton2_MouseDown(object sender, MouseEventArgs e)
        {
            if (SerialPortBox.serialPortBox != null)
                SerialPortBox.serialPortBox.setOperatMode(1);
        }

        private void radioButton3_MouseDown(object sender, MouseEventArgs e)
        {
            if (SerialPortBox.serialPortBox != null)
                SerialPortBox.serialPortBox.setOperatMode(2);
        }

        private void radioButton4_MouseDown(object sender, MouseEventArgs e)
        {
            if (SerialPortBox.serialPortBox != null)
                SerialPortBox.serialPortBox.setOperatMode(3);
        }

        /// <summary>
        /// Runs on a background thread started from the refresh menu. It reads the operating mode
        /// and hands byte 11 to ShowModelId through Invoke.
        /// </summary>
        private void ReadModelThread()//读取识别码线程
        {
            UpdateModel updbObj = new UpdateModel(this.ShowModelId);
            // With no serial box the thread ends without touching the form.
            if (SerialPortBox.serialPortBox == null)
            {
            }
            else
            {
                byte[] buffer1 = SerialPortBox.serialPortBox.ReadOperatMode(1);
                // Byte 11 of the reply holds the mode, so the reply needs at least 12 bytes. Invoke
                // marshals the update onto the UI thread, because this runs on a background thread.
                if (buffer1 == null || buffer1.Length < 12)
                {
                    return;
                }

                this.Invoke(updbObj, buffer1[11]);
            }
        }

        /// <summary>
        /// Background read of the corridor settings. The nine bytes are passed to ShowPorchLight on
        /// the UI thread.
        /// </summary>
        private void UpdatePorchLightThread()//读取走廊灯参数线程
        {
            UpdatePorchLightInfo upPorchLightObj = new UpdatePorchLightInfo(this.ShowPorchLight);
            if (SerialPortBox.serialPortBox == null)
            {
            }
            else
            {
                byte[] buffer2 = SerialPortBox.serialPortBox.ReadPorchLightConfig();
                byte[] PorchLight = new byte[9];

                // The copy takes reply bytes 11 to 19, so any reply under 20 bytes is dropped.
                if (buffer2 == null || buffer2.Length < 20)
                {
                    return;
                }

                // This reply carries the nine settings from offset 11, while ReadPorchLight takes
                // them from offset 1 of block 8. ShowPorchLight receives the same nine-byte layout
                // in both cases.
                Array.Copy(buffer2, 11, PorchLight, 0, 9);
                this.Invoke(upPorchLightObj, PorchLight);
            }
        }

        #region 文本框和滚动条

        //慢启动时间
        private void trackBarSlowIn_Scroll(object sender, EventArgs e)  //滚动条
        {
            // Dragging the bar copies its value straight into the text box.
            TxtSlowInTime.Text = trackBarSlowIn.Value.ToString();
        }
        /// <summary>
        /// Acts only on Enter (character 13); typing alone does not move the bar. A whole number
        /// from 0 to 100 moves the track bar. A number outside that range, or text that is not a
        /// number, shows an error and resets both the box and the bar to 0.
        /// </summary>
        private void TxtSlowInTime_KeyPress(object sender, KeyPressEventArgs e)//文本框
        {
            if (e.KeyChar == 13)
            {
                if (int.TryParse(TxtSlowInTime.Text, out result))
                {
                    if (result < 0 || result > 100)
                    {
                        MessageBox.Show("数据范围输入错误！", "错误提示");
                        TxtSlowInTime.Text = "0"; trackBarSlowIn.Value = 0;
                    }
                    else
                        trackBarSlowIn.Value = result;
                }
                else
                {
                    MessageBox.Show("数据类型输入错误！", "错误提示");
                    TxtSlowInTime.Text = "0"; trackBarSlowIn.Value = 0;
                }

            }
        }

        //待机亮度
        private void trackBarInteractionLuminance_Scroll(object sender, EventArgs e)  //滚动条
        {
            // Mirrors the bar into its text box the same way as the slow-in pair.
            TxtInteractionLuminance.Text = trackBarInteractionLuminance.Value.ToString();
        }
        /// <summary>
        /// Same Enter-only 0 to 100 check and reset to 0 as TxtSlowInTime_KeyPress, applied to this
        /// box and bar.
        /// </summary>
        private void TxtInteractionLuminance_KeyPress(object sender, KeyPressEventArgs e)//文本框
        {
            if (e.KeyChar == 13)
            {
                if (int.TryParse(TxtInteractionLuminance.Text, out result))
                {
                    if (result < 0 || result > 100)
                    {
                        MessageBox.Show("数据范围输入错误！", "错误提示");
                        TxtInteractionLuminance.Text = "0"; trackBarInteractionLuminance.Value = 0;
                    }
                    else
                        trackBarInteractionLuminance.Value = result;
                }
                else
                {
                    MessageBox.Show("数据类型输入错误！", "错误提示");
                    TxtInteractionLuminance.Text = "0"; trackBarInteractionLuminance.Value = 0;
                }

            }
        }

        //慢熄灭时间
        private void trackBarSlowOut_Scroll(object sender, EventArgs e)  //滚动条
        {
            TxtSlowOutTime.Text = trackBarSlowOut.Value.ToString();
        }
        /// <summary>
        /// Same Enter-only 0 to 100 check and reset to 0 as TxtSlowInTime_KeyPress, applied to this
        /// box and bar.
        /// </summary>
        private void TxtSlowOutTime_KeyPress(object sender, KeyPressEventArgs e)//文本框
        {
            if (e.KeyChar == 13)
            {
                if (int.TryParse(TxtSlowOutTime.Text, out result))
                {
                    if (result < 0 || result > 100)
                    {
                        MessageBox.Show("数据范围输入错误！", "错误提示");
                        TxtSlowOutTime.Text = "0"; trackBarSlowOut.Value = 0;
                    }
                    else
                        trackBarSlowOut.Value = result;
                }
                else
                {
                    MessageBox.Show("数据类型输入错误！", "错误提示");
                    TxtSlowOutTime.Text = "0"; trackBarSlowOut.Value = 0;
                }

            }
        }
        
        //间隔亮度
        private void trackBarWaitLuminance_Scroll(object sender, EventArgs e)  //滚动条
        {
            TxtWaitLuminance.Text = trackBarWaitLuminance.Value.ToString();
        }
        /// <summary>
        /// Same Enter-only 0 to 100 check and reset to 0 as TxtSlowInTime_KeyPress, applied to this
        /// box and bar.
        /// </summary>
        private void TxtWaitLuminance_KeyPress(object sender, KeyPressEventArgs e)//文本框
        {
            if (e.KeyChar == 13)
            {
                if (int.TryParse(TxtWaitLuminance.Text, out result))
                {
                    if (result < 0 || result > 100)
                    {
                        MessageBox.Show("数据范围输入错误！", "错误提示");
                        TxtWaitLuminance.Text = "0"; trackBarWaitLuminance.Value = 0;
                    }
                    else
                        trackBarWaitLuminance.Value = result;
                }
                else
                {
                    MessageBox.Show("数据类型输入错误！", "错误提示");
                    TxtWaitLuminance.Text = "0"; trackBarWaitLuminance.Value = 0;
                }

            }
        }

        //慢关闭时间
        private void trackBarCloseTime_Scroll(object sender, EventArgs e)  //滚动条
        {
            TxtCloseTime.Text = trackBarCloseTime.Value.ToString();
        }
        /// <summary>
        /// Same Enter-only 0 to 100 check and reset to 0 as TxtSlowInTime_KeyPress, applied to this
        /// box and bar.
        /// </summary>
        private void TxtCloseTime_KeyPress(object sender, KeyPressEventArgs e)//文本框
        {
            if (e.KeyChar == 13)
            {
                if (int.TryParse(TxtCloseTime.Text, out result))
                {
                    if (result < 0 || result > 100)
                    {
                        MessageBox.Show("数据范围输入错误！", "错误提示");
                        TxtCloseTime.Text = "0"; trackBarCloseTime.Value = 0;
                    }
                    else
                        trackBarCloseTime.Value = result;
                }
                else
                {
                    MessageBox.Show("数据类型输入错误！", "错误提示");
                    TxtCloseTime.Text = "0"; trackBarCloseTime.Value = 0;
                }

            }
        }

        //检测时间
        private void TxtInductionTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            // On Enter, splits the seconds typed into hours, minutes and seconds on
            // numericUpDown4, 5 and 6. Text that is not a number is ignored with no message. Each
            // spinner change fires its ValueChanged handler, which rewrites the text box from all
            // three spinners, so the box ends up holding the normalized total.
            int DataInt = 0;
            if (e.KeyChar == 13)
            {
                if (int.TryParse(TxtInductionTime.Text, out result))
                {
                    DataInt = result;
                   
                    // For example, 3725 gives 1 hour, then the remainder 125 gives 2 minutes and 5
                    // seconds. An exact multiple such as 7200 gives 2, 0, 0.
                    if (DataInt >= 3600)
                    {
                        numericUpDown4.Value = DataInt / 3600;
                        DataInt %= 3600;
                        if (DataInt > 0)
                        {
                            numericUpDown5.Value = DataInt / 60;
                            numericUpDown6.Value = DataInt % 60;
                        }
                        else
                        {
                            numericUpDown5.Value = 0;
                            numericUpDown6.Value = 0;
                        }
                    }
                    else if (DataInt >= 60)
                    {
                        numericUpDown4.Value = 0;
                        numericUpDown5.Value = DataInt / 60;
                        numericUpDown6.Value = DataInt % 60;
                    }
                    else
                    {
                        numericUpDown4.Value = 0;
                        numericUpDown5.Value = 0;
                        numericUpDown6.Value = DataInt;
                    }
                }                
            }
        }
        private void numericUpDown4_ValueChanged(object sender, EventArgs e)
        {
            // Rebuilds total seconds from the spinners; for example, 1, 2 and 5 give 3725. The
            // decimal Value is cast to int.
            TxtInductionTime.Text = ((int)numericUpDown4.Value * 3600 + (int)numericUpDown5.Value * 60 + (int)numericUpDown6.Value).ToString();
        }

        private void numericUpDown5_ValueChanged(object sender, EventArgs e)
        {
            TxtInductionTime.Text = ((int)numericUpDown4.Value * 3600 + (int)numericUpDown5.Value * 60 + (int)numericUpDown6.Value).ToString();
        }

        private void numericUpDown6_ValueChanged(object sender, EventArgs e)
        {
            TxtInductionTime.Text = ((int)numericUpDown4.Value * 3600 + (int)numericUpDown5.Value * 60 + (int)numericUpDown6.Value).ToString();
        }

        //待机时间
        private void TxtWaitTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same seconds split as TxtInductionTime_KeyPress, here onto numericUpDown1, 2 and 3.
            // Text that is not a number is ignored.
            int DataInt = 0;
            if (e.KeyChar == 13)
            {
                if (int.TryParse(TxtWaitTime.Text, out result))
                {
                    DataInt = result;

                    if (DataInt >= 3600)
                    {
                        numericUpDown1.Value = DataInt / 3600;
                        DataInt %= 3600;
                        if (DataInt > 0)
                        {
                            numericUpDown2.Value = DataInt / 60;
                            numericUpDown3.Value = DataInt % 60;
                        }
                        else
                        {
                            numericUpDown2.Value = 0;
                            numericUpDown3.Value = 0;
                        }
                    }
                    else if (DataInt >= 60)
                    {
                        numericUpDown1.Value = 0;
                        numericUpDown2.Value = DataInt / 60;
                        numericUpDown3.Value = DataInt % 60;
                    }
                    else
                    {
                        numericUpDown1.Value = 0;
                        numericUpDown2.Value = 0;
                        numericUpDown3.Value = DataInt;
                    }
                }
            }
        }
        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            // Rebuilds total wait seconds from the three spinners; for example, 0, 1 and 30 give
            // 90.
            TxtWaitTime.Text = ((int)numericUpDown1.Value * 3600 + (int)numericUpDown2.Value * 60 + (int)numericUpDown3.Value).ToString();

        }

        private void numericUpDown2_ValueChanged(object sender, EventArgs e)
        {
            TxtWaitTime.Text = ((int)numericUpDown1.Value * 3600 + (int)numericUpDown2.Value * 60 + (int)numericUpDown3.Value).ToString();
        }

        private void numericUpDown3_ValueChanged(object sender, EventArgs e)
        {
            TxtWaitTime.Text = ((int)numericUpDown1.Value * 3600 + (int)numericUpDown2.Value * 60 + (int)numericUpDown3.Value).ToString();
        }


        #endregion

        /// <summary>
        /// The thread is a background thread, so it does not keep the process alive if the form
        /// closes during a read.
        /// </summary>
        private void 刷新ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Thread Readthread = new Thread(UpdatePorchLightThread) { IsBackground = true };
            Readthread.Start();
        }

        private void 刷新ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Starts the mode read off the UI thread; the result comes back through Invoke in
            // ReadModelThread.
            Thread Readthread = new Thread(ReadModelThread) { IsBackground = true };
            Readthread.Start();
        }

        private void ReadModel_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Setting a tab page's Parent to the tab control adds it at the end of the tab strip, and
        /// setting it to null removes it. Re-shown pages therefore follow the order of these
        /// assignments.
        /// </summary>
        private void CorridorTabControlShowHide(bool OnOff)
        {            
            if (OnOff)
            {
                tabPage3.Parent = tabControl1;
                tabPage4.Parent = tabControl1;
                tabPage5.Parent = tabControl1;
            }
            else
            {
                tabPage3.Parent = null;
                tabPage4.Parent = null;
                tabPage5.Parent = null;

            }
        }

        //刷新设备功能页面
        private void RefreshModelDeviceFunction(String DeviceText)
        {
            // Recomputes every optional tab page and the mode button labels from readPower. Pages
            // are attached in the order of the checks below, which sets their left-to-right order.
            if(readPower.ISSupportTimeSegModel == 1)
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


            // Counts how many of DALI, time-share and corridor are supported. tabPage3 is shown
            // only for two or more; for example, corridor alone gives 1 and hides it.
            int StatusCount = 0;
            if (readPower.ISSupportDALI == 1)
            {
                StatusCount += 1;
            }

            if (readPower.ISSupportTimeLight == 1)
            {
                StatusCount += 1;
            }
            if (readPower.ISSupportCorridor == 1)
            {
                StatusCount += 1;
            }

            if (StatusCount == 0 || StatusCount == 1) {

                tabPage3.Parent = null;
            }
            else
            {
                tabPage3.Parent = tabControl1;
            }

           


                // Labels are first set in English. When both corridor and time-share are
                // supported, the time-share label wins because it is assigned later.
                if (readPower.ISSupportCorridor == 1)
            {            
                tabPage4.Parent = tabControl1;
                radioButton4.Text = "Corridor Functionality";
            }else
            {
                
                tabPage4.Parent = null;
            }


            if (readPower.ISSupportTimeLight == 1)
            {              
                tabPage6.Parent = tabControl1;
                radioButton4.Text = "Smart TimeDIM";
            }
            else
            {
                
                tabPage6.Parent = null;
            }
                       


            if (readPower.ISSupportEmg == 1)      
            {            
                tabPage5.Parent = tabControl1;
            }
            else
            {
                
                tabPage5.Parent = null;
            }

            // radioButton3 is always shown first and radioButton4 reset to 209. Hiding
            // radioButton3 then moves radioButton4 up 50 into the gap, so repeated calls never add
            // up offsets.
            radioButton3.Show();
            radioButton4.Top = 209;
            if (readPower.ISSupportPush == 0)
            {               
                radioButton3.Hide();             
                radioButton4.Top -= 50;
            }



            // Only the two known radioButton4 labels are translated between languages; any other
            // label is left as it is.
            if (isEnglish)
            {
                radioButton1.Text = "AutoDetect";
                radioButton2.Text = "DALI";
                radioButton3.Text = "TouchDIM";
                if (radioButton4.Text == "走廊灯功能")
                {
                    radioButton4.Text = "Corridor Functionality";
                }
                if (radioButton4.Text == "分时调光")
                {
                    radioButton4.Text = "Smart TimeDIM";
                }
                
            }
            else
            {
                radioButton1.Text = "自动检测";
                radioButton2.Text = "DALI";
                radioButton3.Text = "TouchDIM";
                if (radioButton4.Text == "Corridor Functionality") {
                    radioButton4.Text = "走廊灯功能";
                }
                if (radioButton4.Text == "Smart TimeDIM")
                {
                    radioButton4.Text = "分时调光";
                }                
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

        }

        /// <summary>
        /// NtcRtTable holds resistances in descending order, where entry i stands for NTC_RT_MIN +
        /// i × NTC_RT_STEP degrees. A resistance above the first entry returns NTC_RT_MIN and one
        /// below the last entry returns NTC_RT_MAX; anything between is interpolated within its
        /// segment.
        /// </summary>
        private int calcNtcTempByRes(int ntc_r)
        {
            int retTemp = 0, resDelta = 0, delta = 0, i;

            if (ntc_r > NtcRtTable[0])
            {
                return NTC_RT_MIN;
            }
            else if (ntc_r < NtcRtTable[NTC_RT_SIZE - 1])
            {
                return NTC_RT_MAX;
            }
            else
            {
                for (i = 0; i < (NTC_RT_SIZE - 1); i++)
                {
                    if ((ntc_r <= NtcRtTable[i]) && (ntc_r >= NtcRtTable[i + 1]))
                    {
                        // resDelta is the resistance drop per degree inside the matched segment,
                        // in integer units. For example, with neighbouring entries 1000 and 800
                        // and a step of 5, resDelta is 40. An input of 900 gives delta of 100,
                        // which counts up two degrees (100, then 60, then 20), so retTemp is the
                        // segment base plus 2, truncated. If the segment drops by less than
                        // NTC_RT_STEP, resDelta is 0 and retTemp runs to the next entry's
                        // temperature.
                        resDelta = (NtcRtTable[i] - NtcRtTable[i + 1]) / NTC_RT_STEP;
                        retTemp = NTC_RT_MIN + i * NTC_RT_STEP;
                        delta = NtcRtTable[i] - ntc_r;
                        // The inner loop reuses i. The break right after it also leaves the outer
                        // loop, so the changed counter is never read again.
                        for (i = 0; i < NTC_RT_STEP; i++)
                        {
                            if (delta < resDelta)
                            {
                                break;
                            }
                            else
                            {
                                retTemp++;
                                delta = delta - resDelta;
                            }
                        }
                        break;
                    }
                }
                // Traces each conversion to the console; values outside the table return earlier
                // without a trace.
                Console.WriteLine("NTC r:" + ntc_r.ToString() + " -> t:" + retTemp.ToString());
            }
            return retTemp;
        }

        /// <summary>
        /// Codes 0 to 3 check the matching mode button, and 4 also checks radioButton4. Any other
        /// code leaves the current selection unchanged.
        /// </summary>
        private void ShowModelId(int ID)
        {
            switch (ID)
            {
                case 0: radioButton1.Checked = true; break;
                case 1: radioButton2.Checked = true; break;
                case 2: radioButton3.Checked = true; break;
                case 3: radioButton4.Checked = true; break;
                case 4: radioButton4.Checked = true; break;
            }
        }

        private void trackBarContingency_Scroll(object sender, EventArgs e)
        {
            TBoxContingency.Text = trackBarContingency.Value.ToString();
        }

        /// <summary>
        /// Expects nine bytes: slow-in, interaction luminance, induction seconds (big-endian, bytes
        /// 2 and 3), slow-out, wait luminance, wait seconds (bytes 6 and 7) and close time.
        /// Single-byte values over 100 leave their controls unchanged. The two time values are
        /// shown without a range check.
        /// </summary>
        private void ShowPorchLight(byte[] date)
        {            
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
            int inductionTime = (date[2] << 8) | date[3];
            TxtInductionTime.Text = inductionTime.ToString();
            // Splits the seconds with % so the spinners show hours, minutes and seconds; for
            // example, 3725 gives 1, 2 and 5. Their ValueChanged handlers then rewrite the text
            // box with the same total.
            numericUpDown4.Value = inductionTime / 3600;
            numericUpDown5.Value = inductionTime % 3600 / 60;
            numericUpDown6.Value = inductionTime % 3600 % 60;

            if (date[4] >= 0 && date[4] <= 100)
            {
                TxtSlowOutTime.Text = date[4].ToString();
                trackBarSlowOut.Value = date[4];
            }
            if (date[5] >= 0 && date[5]<= 100)
            {
                TxtWaitLuminance.Text = date[5].ToString();
                trackBarWaitLuminance.Value = date[5];
            }
            
            // Wait time uses the same big-endian join and split as the induction time, with bytes
            // 6 and 7 onto numericUpDown1 to 3.
            int LongWaitTime = (date[6] << 8) | date[7];
            TxtWaitTime.Text = LongWaitTime.ToString();
            numericUpDown1.Value = LongWaitTime / 3600;
            numericUpDown2.Value = LongWaitTime % 3600 / 60;
            numericUpDown3.Value = LongWaitTime % 3600 % 60;

            if (date[8] >= 0 && date[8] <= 100)
            {
                TxtCloseTime.Text = date[8].ToString();
                trackBarCloseTime.Value = date[8];
            }
        }

        private void ShowControlInfo()
        {

        }

        /// <summary>
        /// Byte 0 equal to 1 selects the enabled button and shows byte 1 as the level. Any other
        /// value selects the disabled button and disables the level group box. A null array leaves
        /// everything unchanged.
        /// </summary>
        private void ShowContingency(byte[] data) //应急
        {
            if (data == null)
                return;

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
        /// Reads 38 bytes. Byte 0 picks radioButton5 when 0 and radioButton6 otherwise, and byte 1
        /// is the combo index. Five 5-byte segments at offsets 2, 7, 12, 17 and 22 each hold
        /// luminance, big-endian run time and big-endian fade time. Segment six shows only its
        /// luminance at byte 27, and bytes 32 to 37 go to three labels as big-endian words. Bytes
        /// 28 to 31 are not displayed.
        /// </summary>
        private void ShowTimeShareDim(byte[] data) //分时调光数据显示 , 更新sets_0000 时间 数值
        {
            if (data[0] == 0)
            {
                radioButton5.Checked = true;
            }
            else
            {
                radioButton6.Checked = true;
            }

            comboBox2.SelectedIndex = data[1];

            textBoxLuminance_1.Text = data[2].ToString(); trackBar2.Value = data[2];
            textBoxRunTime_1.Text = ((data[3] << 8) | data[4]).ToString(); trackBar3.Value = (data[3] << 8) | data[4];
            textBoxFadeTime_1.Text = ((data[5] << 8) | data[6]).ToString(); trackBar4.Value = (data[5] << 8) | data[6];

            textBoxLuminance_2.Text = data[7].ToString(); trackBar7.Value = data[7];
            // The track bars do not follow segment order; segment 2's run time goes to trackBar6
            // and its fade time to trackBar5.
            textBoxRunTime_2.Text = ((data[8] << 8) | data[9]).ToString(); trackBar6.Value = (data[8] << 8) | data[9];
            textBoxFadeTime_2.Text = ((data[10] << 8) | data[11]).ToString(); trackBar5.Value = (data[10] << 8) | data[11];

            textBoxLuminance_3.Text = data[12].ToString(); trackBar10.Value = data[12];
            textBoxRunTime_3.Text = ((data[13] << 8) | data[14]).ToString(); trackBar9.Value = (data[13] << 8) | data[14];
            textBoxFadeTime_3.Text = ((data[15] << 8) | data[16]).ToString(); trackBar8.Value = (data[15] << 8) | data[16];

            textBoxLuminance_4.Text = data[17].ToString(); trackBar19.Value = data[17];
            textBoxRunTime_4.Text = ((data[18] << 8) | data[19]).ToString(); trackBar18.Value = (data[18] << 8) | data[19];
            textBoxFadeTime_4.Text = ((data[20] << 8) | data[21]).ToString(); trackBar17.Value = (data[20] << 8) | data[21];

            textBoxLuminance_5.Text = data[22].ToString(); trackBar16.Value = data[22];
            textBoxRunTime_5.Text = ((data[23] << 8) | data[24]).ToString(); trackBar15.Value = (data[23] << 8) | data[24];
            textBoxFadeTime_5.Text = ((data[25] << 8) | data[26]).ToString(); trackBar14.Value = (data[25] << 8) | data[26];

            textBoxLuminance_6.Text = data[27].ToString(); trackBar13.Value = data[27];

            label21.Text = ((data[32] << 8) | data[33]).ToString();
            label22.Text = ((data[34] << 8) | data[35]).ToString();
            label25.Text = ((data[36] << 8) | data[37]).ToString();
        }

        /// <summary>
        /// Disposes the designer's component container only on an explicit dispose, then lets Form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


    }
}

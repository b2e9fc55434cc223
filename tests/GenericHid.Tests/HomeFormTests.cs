using GenericHid.Util;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace GenericHid.Tests
{
    public class HomeFormTests
    {
        const string Catalogue = "<Powers><Power><Name>LF-60</Name><PowerId>1A</PowerId><RatedPower>60</RatedPower><MaxVoltage>54</MaxVoltage>"
                               + "<MinVoltage>30</MinVoltage><MaxCurrent>1500</MaxCurrent><MinCurrent>350</MinCurrent>"
                               + "<ISSupportFading>1</ISSupportFading><ISSupportCorridor>1</ISSupportCorridor><ISSupportEmg>1</ISSupportEmg></Power></Powers>";

        static HomeForm StartWithModel()
        {
            HomeForm home = Ui.Start();
            File.WriteAllText(Ui.Catalogue, Catalogue);
            home.TMSI_Update_model.PerformClick();
            home.Model_comboBox.SelectedItem = "LF-60";
            return home;
        }

        [Fact]
        public void ChoosingAModelFillsTheFieldsAndChart1AndEnterChecksTheCurrent()
        {
            HomeForm home = StartWithModel();
            Assert.Equal(new[] { 60, 54, 30, 1500, 350 }, new[] { home.Power, home.Volt_Max, home.Volt_Min, home.Lo_Max, home.Lo_Min });
            Assert.Equal("1500", home.Lo_textBox.Text);
            Assert.Equal(10, home.chart1.Series.Count);
            Assert.Equal(1650, home.chart1.ChartAreas[0].AxisX.Maximum);

            Ui.Enter(home.Lo_textBox, "1000");
            Assert.Equal(1000, home.chart1.Series[6].Points[0].XValue);
            Ui.Enter(home.Lo_textBox, "15000");
            Assert.Equal("1500", home.Lo_textBox.Text);
        }

        [Fact]
        public void EditingAnOLCRowMovesTheSumsAndChart2()
        {
            HomeForm home = Ui.Start();
            home.OLCSetting_Variable.Rows[1].Cells[0].Value = "5000";
            Ui.Raise(home.OLCSetting_Variable, "OnCellEndEdit", new DataGridViewCellEventArgs(0, 1));
            Assert.Equal("15000", home.OLCSetting_Variable.Rows[1].Cells[2].Value);
            Assert.Equal("65000", home.OLCSetting_Variable.Rows[6].Cells[2].Value);
            Assert.Equal(65000, home.chart2.ChartAreas[0].AxisX.Maximum);
            Assert.Equal(13, home.chart2.Series.Count);
            Assert.Equal(15000, home.chart2.Series[8].Points[0].XValue);
        }

        [Fact]
        public void WritingTheBoxThenReadingItShowsTheSameValues()
        {
            HomeForm home = StartWithModel();
            Ui.Enter(home.Lo_textBox, "1200");
            home.OLCSetting_Variable.Rows[0].Cells[1].Value = "70";
            home.Enable_RadioButton.Checked = true;
            home.TimeHH_textBox.Text = "2";
            home.TimeMM_textBox.Text = "30";
            home.TxtSlowInTime.Text = "15";
            home.TxtWaitTime.Text = "400";
            home.RdBtnContingencyTrue.Checked = true;
            home.TBoxContingency.Text = "40";
            Ui.Modal<Form>(() => Ui.Click(home.WriteBox_label));
            Assert.Equal(new[] { "设定盒写入成功！" }, Ui.Messages);
            Ui.Memory(0x02, 0x0208)[32] = 12;

            Ui.Modal<ReadBoxForm>(() => Ui.Click(home.ReadBox_label), form =>
            {
                Assert.Equal("LF-60", form.ReadModel_comboBox.Text);
                Assert.Equal("1200", form.ReadLo_textBox.Text);
                Assert.Equal("70", form.OLCSetting_Variable.Rows[0].Cells[1].Value.ToString());
                Assert.True(form.Enable_RadioButton.Checked);
                Assert.Equal(new[] { "2", "30", "00" }, new[] { form.TimeHH_textBox.Text, form.TimeMM_textBox.Text, form.TimeSS_textBox.Text });
                Assert.Equal("15", Ui.Get<TextBox>(form, "TxtSlowInTime").Text);
                Assert.Equal("400", Ui.Get<TextBox>(form, "TxtWaitTime").Text);
                Assert.True(form.RdBtnContingencyTrue.Checked);
                Assert.Equal("40", Ui.Get<TextBox>(form, "TBoxContingency").Text);
            });
            Assert.Equal(new[] { "设定盒写入成功！" }, Ui.Messages);
            // VoltageInputRange hands the box's switch values back in tenths.
            Assert.Equal(new[] { 12, 90, 8 }, new[] { "turnOn", "turnMax", "turnOff" }.Select(n => Ui.Get<int>(home, n)));

            // A box that takes the model but refuses the parameter frame is reported as a failure.
            ProtocolTests.Line(ProtocolTests.Frame(0x80, 0x00), ProtocolTests.Frame(0x83));
            Ui.Messages.Clear();
            Ui.Modal<Form>(() => Ui.Click(home.WriteBox_label));
            Assert.Equal(new[] { "设定盒写入失败！" }, Ui.Messages);
        }

        [Fact]
        public void WritingTheDriverStoresTheFrameWritePowerStatusBuilds()
        {
            HomeForm home = StartWithModel();
            home.TimerSeg1.Text = "300";
            home.radioButton4.Checked = true;
            home.TxtInductionTime.Text = "3600";
            Ui.Modal<Form>(() => Ui.Click(home.WritePower_label1));
            Assert.Equal(new[] { "电源写入成功！" }, Ui.Messages);
            byte[] stored = Ui.Memory(0x01, 0x0300);
            Assert.Equal(100, stored.Length);
            Assert.Equal(new byte[] { 0x00, 60, 0x00, 54, 0x05, 0xDC }, stored.Skip(5).Take(6));
            Assert.Equal(new byte[] { 0x01, 0x2C }, stored.Skip(23).Take(2));
            Assert.Equal(0xff, stored[81]);
            Assert.Equal(new byte[] { 3, 0, 0, 0x0E, 0x10 }, stored.Skip(85).Take(5));
        }

        [Fact]
        public void SavingAppendsAModelElementToDataXml()
        {
            File.Delete("data.xml");
            HomeForm home = StartWithModel();
            Ui.Modal<Form>(() => Ui.Click(home.SaveLo_button));
            Ui.Modal<Form>(() => Ui.Click(home.SaveOLC_button));
            XmlDocument doc = new XmlDocument();
            doc.Load("data.xml");
            XmlElement model = (XmlElement)doc.SelectSingleNode("root/model[2]");
            Assert.Equal("LF-60", model.GetAttribute("Config"));
            Assert.Equal("1500", model.GetAttribute("Iset"));
            Assert.Equal("100", model.GetAttribute("LoDelta"));
            Assert.Equal("80", model.GetAttribute("Dimming1"));
            Assert.Equal("1A", model.InnerText);
        }

        [Fact]
        public void DirectWritesLandInTheDriver()
        {
            HomeForm home = Ui.Start();
            home.TxtSlowInTime.Text = "12";
            home.TxtCloseTime.Text = "34";
            Ui.Click(home.buttonSave);
            Assert.Equal(new byte[] { 0, 12, 0, 0, 0, 0, 0, 0, 0, 34 }, Ui.Memory(0x01, 0x0604));

            home.radioButton6.Checked = true;
            home.textBoxRunTime_1.Text = "300";
            Ui.Click(home.btnSvaeShare);
            Assert.Equal(new byte[] { 0, 1, 0, 100, 0x01, 0x2C }, Ui.Memory(0x01, 0x0704).Take(6));

            Ui.MouseDown(home.radioButton2);
            Assert.Equal(new byte[] { 0, 1 }, Ui.Memory(0x01, 0x0600));

            home.TBoxContingency.Text = "70";
            Ui.MouseDown(home.RdBtnContingencyTrue);
            Assert.Equal(new byte[] { 0, 1, 70 }, Ui.Memory(0x01, 0x0702));
        }

        [Fact]
        public void HelpOpensTheDocument()
        {
            HomeForm home = Ui.Start();
            Assert.True(File.Exists(Path.Combine(Ui.Dir, ControlUntil.DocFileName)));
            string marker = Path.Combine(Path.GetTempPath(), "help-opened");
            string script = Path.Combine(Path.GetTempPath(), "help.sh");
            File.Delete(marker);
            File.WriteAllText(script, "#!/bin/sh\ntouch " + marker + "\n");
            Process.Start("chmod", "+x " + script).WaitForExit();
            string document = ControlUntil.DocFileName;
            ControlUntil.DocFileName = script;
            try
            {
                home.TMSI_help.PerformClick();
                for (int i = 0; i < 50 && !File.Exists(marker); i++)
                    System.Threading.Thread.Sleep(100);
            }
            finally
            {
                ControlUntil.DocFileName = document;
            }
            Assert.True(File.Exists(marker));
        }
    }
}

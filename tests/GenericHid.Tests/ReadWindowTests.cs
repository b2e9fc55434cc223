using FenleNex;
using GenericHid.Util;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace GenericHid.Tests
{
    public class ReadWindowTests
    {
        // The two 刷新 items read on a background thread and hand the values to the window.
        static void WaitFor(System.Func<bool> done)
        {
            for (int i = 0; i < 100 && !done(); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
        }

        [Fact]
        public void ReadingTheDriverFillsModelLimitsAndThePagesItsFlagsTurnOn()
        {
            HomeForm home = Ui.Start();
            ReadPowerForm shown = null;
            Ui.Modal<ReadPowerForm>(() => Ui.Click(home.ReadPower_label1), form =>
            {
                shown = form;
                Assert.Equal("FLD-150W-C", form.ReadModel_comboBox.Text);
                Assert.Equal("3500", form.ReadLo_textBox.Text);
                Assert.Equal("4200mA", form.Max_button.Text);
                Assert.Equal("700mA", form.Min_button.Text);
                Assert.Equal(10, form.chart1.Series.Count);
                Assert.True(form.Enable_RadioButton.Checked);
                Assert.Equal("20000", form.OLCSetting_Variable.Rows[1].Cells[2].Value);
                Assert.Equal(new[] { "1", "02", "05" }, new[] { form.TimeHH_textBox.Text, form.TimeMM_textBox.Text, form.TimeSS_textBox.Text });
                Assert.Equal("300", Ui.Get<TextBox>(form, "TxtWaitTime").Text);
                Assert.True(form.RdBtnContingencyTrue.Checked);
                Assert.Equal("50", Ui.Get<TextBox>(form, "TBoxContingency").Text);
                Assert.Equal("80", Ui.Get<TextBox>(form, "textBoxLuminance_2").Text);
                Assert.Equal("600", Ui.Get<Label>(form, "labelTime1").Text);
                Assert.Equal("120", Ui.Get<TextBox>(form, "TimerSeg2").Text);
                Assert.True(Ui.Get<RadioButton>(form, "linerRadioButton").Checked);
                Assert.Equal("(≈80°C)", Ui.Get<Label>(form, "labelExtTpDerateStartTemp").Text);
                Assert.Equal("976", Ui.Get<TextBox>(form, "textBoxIntTpDerateStop").Text);
                foreach (string page in new[] { "tabPage2", "tabPage3", "tabPage4", "tabPage5", "tabPage6", "tabPage7", "tabPage8", "lightAdjustTabPage", "tmpProTabPage" })
                    Assert.Same(form.tabControl1, Ui.Get<TabPage>(form, page).Parent);
            });
            Assert.NotNull(shown);
            Assert.Empty(Ui.Messages);
            // TimeSettingAction hands the timer block to the main window.
            Assert.Equal("120", home.TimerSeg2.Text);
            Assert.Equal(0x78, home.TimerPmwArray[7]);
        }

        [Fact]
        public void AnUnknownModelIsWrittenFirstInTheCatalogueFileAndListedInTheMainWindow()
        {
            HomeForm home = Ui.Start("<Powers><Power><Name>LF-1</Name></Power></Powers>");
            Ui.Modal<ReadPowerForm>(() => Ui.Click(home.ReadPower_label1));
            XmlDocument doc = new XmlDocument();
            doc.Load(Ui.Catalogue);
            Assert.Equal("FLD-150W-C", doc.SelectSingleNode("Powers/Power[1]/Name").InnerText);
            Assert.Equal("1", doc.SelectSingleNode("Powers/Power[1]/ISSupportCorridor").InnerText);
            Assert.Equal("150", doc.SelectSingleNode("Powers/Power[1]/RatedPower").InnerText);
            Power power = ControlUntil.GetPowerByName("FLD-150W-C");
            Assert.Equal(4200, power.MaxCurrent);
            Assert.Contains("FLD-150W-C", home.Model_comboBox.Items.Cast<string>());
        }

        [Fact]
        public void ADriverAnswering0x83ToTheCodeReadIsListedButNotWrittenToTheFile()
        {
            HomeForm home = Ui.Start();
            Ui.Device.Memory.Remove(Launcher.DeviceStandIn.Key(0x01, 0x0205));
            Ui.Modal<ReadPowerForm>(() => Ui.Click(home.ReadPower_label1), form =>
                Assert.Null(Ui.Get<TabPage>(form, "tabPage5").Parent));
            Assert.DoesNotContain("FLD-150W-C", File.ReadAllText(Ui.Catalogue));
            Assert.Contains("FLD-150W-C", home.Model_comboBox.Items.Cast<string>());
        }

        [Fact]
        public void WithNoReplyEachReadWindowSaysSoAndCloses()
        {
            HomeForm home = Ui.Start();
            new SerialPortBox("no-device", ControlUntil.BaudRate);
            Ui.Modal<ReadPowerForm>(() => Ui.Click(home.ReadPower_label1));
            Assert.False(Ui.ClosedByTest);
            Assert.Equal(new[] { "机型读取失败！" }, Ui.Messages);

            Ui.Messages.Clear();
            Ui.Modal<ReadBoxForm>(() => Ui.Click(home.ReadBox_label));
            Assert.False(Ui.ClosedByTest);
            Assert.StartsWith("Error:Array cannot be null", Assert.Single(Ui.Messages));
            Assert.False(home.IsDisposed);
        }

        [Fact]
        public void BoxWindowModeRadiosRefreshAndInputsKeepInStep()
        {
            Ui.Start();
            Ui.Device.Memory[Launcher.DeviceStandIn.Key(0x01, 0x0600)] = new byte[] { 0, 1 };
            ReadBoxForm form = new ReadBoxForm(SerialPortBox.serialPortBox);
            Assert.NotEqual(System.IntPtr.Zero, form.Handle);
            Ui.MouseDown(Ui.Get<RadioButton>(form, "radioButton3"));
            Assert.Equal(new byte[] { 0, 2 }, Ui.Memory(0x01, 0x0600));

            Ui.Device.Memory[Launcher.DeviceStandIn.Key(0x01, 0x0604)] = new byte[] { 0, 20, 40, 0, 90, 10, 20, 0, 30, 40 };
            TextBox slowIn = Ui.Get<TextBox>(form, "TxtSlowInTime");
            RadioButton mode = Ui.Get<RadioButton>(form, "radioButton3");
            Ui.Get<ToolStripMenuItem>(form, "刷新ToolStripMenuItem").PerformClick();
            WaitFor(() => slowIn.Text == "20");
            Ui.Get<ToolStripMenuItem>(form, "刷新ToolStripMenuItem1").PerformClick();
            WaitFor(() => mode.Checked);
            Assert.Equal("20", slowIn.Text);
            Assert.Equal("90", Ui.Get<TextBox>(form, "TxtInductionTime").Text);
            Assert.True(mode.Checked);

            // Replies too short for what the two refresh threads take from them change nothing and
            // throw nothing, which on those threads would end the program.
            ProtocolTests.Line(ProtocolTests.Frame(0x83).Take(11).ToArray(), ProtocolTests.Frame(0x80, new byte[7]));
            foreach (string thread in new[] { "ReadModelThread", "UpdatePorchLightThread" })
                typeof(ReadBoxForm).GetMethod(thread, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
            Assert.True(mode.Checked);
            Assert.Equal("20", slowIn.Text);

            TextBox induction = Ui.Get<TextBox>(form, "TxtInductionTime");
            Ui.Enter(induction, "3725");
            Assert.Equal(new decimal[] { 1, 2, 5 }, new[] { "numericUpDown4", "numericUpDown5", "numericUpDown6" }.Select(n => Ui.Get<NumericUpDown>(form, n).Value));
            Ui.Get<NumericUpDown>(form, "numericUpDown6").Value = 10;
            Assert.Equal("3730", induction.Text);

            TrackBar slowInBar = Ui.Get<TrackBar>(form, "trackBarSlowIn");
            Ui.Modal<Form>(() => Ui.Enter(slowIn, "150"));
            Assert.Equal(new[] { "数据范围输入错误！" }, Ui.Messages);
            Assert.Equal("0", slowIn.Text);
            Assert.Equal(0, slowInBar.Value);
            Ui.Enter(slowIn, "60");
            Assert.Equal(60, slowInBar.Value);
            form.Dispose();
        }
    }
}

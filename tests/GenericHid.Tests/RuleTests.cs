using FenleNex;
using GenericHid.Languages;
using GenericHid.Util;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace GenericHid.Tests
{
    public class RuleTests
    {
        [Fact]
        public void CatalogueHelpersDecodeBitsNamesAndIds()
        {
            Power power = ControlUntil.CreatPowerByByte(new byte[] { 0xA1, 0x42 }, "X");
            // Flags are read from each byte's most significant bit down: 0xA1 is 10100001, so the
            // first, third and eighth flags are set.
            Assert.Equal(new[] { 1, 0, 1, 0, 0, 0, 0, 1 }, new[] { power.ISSupportFading, power.ISSupportEmg, power.ISSupportCorridor, power.ISSupportPush,
                                                             power.ISSupportDT8, power.ISSupportD4I, power.ISSupportPart251_2_3, power.ISSupportDALI });
            // 0x42 is 01000010, which sets the second and seventh flags.
            Assert.Equal(new[] { 0, 1, 0, 0, 0, 0, 1, 0 }, new[] { power.ISSupportTimeLight, power.ISSupportInsideOverTemp, power.ISSupportOutOverTemp, power.ISSupport10VModel,
                                                             power.ISSupportOnoffModel, power.ISSupportTimeSegModel, power.ISSupportDimmingCurve, power.ISSupportConstV });
            Assert.Equal(0, ControlUntil.CreatPowerByByte(new byte[] { 0xFF, 0xFF }, null).ISSupportFading);

            ControlUntil.powerCla = new Powers();
            ControlUntil.powerCla.Data.Add(new Power { Name = "NEW-1", OldName = "OLD-1", PowerId = "1A" });
            // Lookup by name also matches OldName, and GetPowerByID reads PowerId as hex, so "1A"
            // matches 26.
            Assert.Equal("NEW-1", ControlUntil.GetPowerByName("OLD-1").Name);
            Assert.Equal("NEW-1", ControlUntil.GetPowerByID(26).Name);

            byte[] name = { 0x41, 0x42, 0x00, 0x43 };
            // GetMachineTypeName stops at the first zero byte, while GetPowerNameWithByte skips
            // zero bytes and reads on.
            Assert.Equal("AB", ControlUntil.GetMachineTypeName(name));
            Assert.Equal("ABC", ControlUntil.GetPowerNameWithByte(name));

            byte[] pair = { 0x01, 0x80 };
            // By default the first byte is the high one, giving 0x0180 with bits 7 and 8 set; with
            // the third argument true, bit 7 reads as clear.
            Assert.True(ControlUntil.GetBitFrom2Byte(pair, 7));
            Assert.False(ControlUntil.GetBitFrom2Byte(pair, 7, true));
            Assert.True(ControlUntil.GetBitFrom2Byte(pair, 8));
        }

        [Fact]
        public void UpdateDataTrimsAValueOutsideItsRange()
        {
            TextBox box = new TextBox { Text = "123" };
            // 123 is above 100, so the call returns false and drops the last character; 12 then
            // passes.
            Assert.False(ControlUntil.UpdateData(box, 0, 100));
            Assert.Equal("12", box.Text);
            Assert.True(ControlUntil.UpdateData(box, 0, 100));
        }

        [Fact]
        public void CatalogueFileSkipsAKnownNameAndReadsBackIntoPowers()
        {
            HomeForm home = Ui.Start();
            Power power = new Power { Name = "LF-2", PowerId = "2B", RatedPower = 75, ISSupportEmg = 1 };
            ControlUntil.insertPowerToXml(power, Ui.Catalogue);
            ControlUntil.powerCla.Data.Add(power);
            // The name is now in powerCla.Data, so this second insert leaves the file alone and
            // only one matching line remains.
            ControlUntil.insertPowerToXml(power, Ui.Catalogue);
            Assert.Single(File.ReadAllLines(Ui.Catalogue), l => l.Contains("<Name>LF-2</Name>"));

            // The update item reloads powerCla from the file, and the null OldName reads back as
            // an empty string.
            home.TMSI_Update_model.PerformClick();
            Power read = Assert.Single(ControlUntil.powerCla.Data);
            Assert.Equal(new object[] { "LF-2", "2B", 75, 1, "" }, new object[] { read.Name, read.PowerId, read.RatedPower, read.ISSupportEmg, read.OldName });

            Power target = new Power { Name = "T", OldName = "T0", PowerId = "9" };
            // CopyModel copies ratings and flags but keeps the target's Name, OldName and PowerId.
            Power.CopyModel(target, read);
            Assert.Equal(new object[] { "T", "T0", "9", 75, 1 }, new object[] { target.Name, target.OldName, target.PowerId, target.RatedPower, target.ISSupportEmg });
        }

        [Fact]
        public void AnEmptyConfigNameIsSavedAsAutoCreate()
        {
            File.Delete("data.xml");
            // Deleting the file first means this call builds it anew; of the eleven settings,
            // index 9 is the empty config name.
            new UpdateFileData().UpdateFile(Enumerable.Repeat("1", 9).Concat(new[] { "", "id" }).ToArray(), new string[7], new string[7]);
            XmlDocument doc = new XmlDocument();
            doc.Load("data.xml");
            Assert.Equal("auto-create", ((XmlElement)doc.SelectSingleNode("root/model")).GetAttribute("Config"));
        }

        [Fact]
        public void CurrentCurveMarksTheThreeSetCurrentRegionsAndDrawsWithATooHighMinimumVoltage()
        {
            HomeForm home = Ui.Start();
            UpdateCurveSeries curve = new UpdateCurveSeries();
            // 60 W at 54 V meets the voltage limit at 1111 mA; at 1300 mA the set line stops at 46 V.
            int[] setLine = { 25, 17, 0 };
            int[] set = { 1000, 1300, 2000 };
            for (int i = 0; i < 3; i++)
            {
                home.chart1.Series.Clear();
                curve.UpdateLoCurve(60, 54, 30, 1500, 350, set[i], 0);
                Assert.Equal(setLine[i], home.chart1.Series[6].Points.Count);
                // Series 9 gets points only at 1300 mA, where the set line is cut short rather
                // than drawn in full or left out.
                Assert.Equal(i == 1, home.chart1.Series[9].Points.Count > 0);
            }
            // With the minimum voltage above the curve's end the right edge stays empty and the rest is drawn.
            home.chart1.Series.Clear();
            curve.UpdateLoCurve(60, 54, 45, 1500, 350, 1000, 0);
            Assert.Empty(home.chart1.Series[1].Points);
            // All ten series are still created, even though series 1 holds no points.
            Assert.Equal(10, home.chart1.Series.Count);
        }

        [Fact]
        public void ALanguageFileSkipsCommentsAndRefusesARepeatedKey()
        {
            string file = Path.Combine(Ui.Dir, "Languages", "Repeated.xml");
            File.WriteAllText(file, "<Language><!-- a --><!-- b --><A>1</A></Language>");
            try
            {
                Assert.Equal(new[] { "A" }, new Language("Repeated").DicLanguage.Keys);
                File.WriteAllText(file, "<Language><A>1</A><A>2</A></Language>");
                // A repeated key raises ArgumentException, the error a dictionary's Add gives on a
                // duplicate key.
                Assert.Throws<ArgumentException>(() => new Language("Repeated"));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void TemperaturePageShowsNtcResistanceAsClampedOrInterpolatedDegrees()
        {
            HomeForm home = Ui.Start();
            byte[] temperature = Ui.Memory(0x01, 0x0802);
            temperature[3] = 0x13; temperature[4] = 0x88;   // 5000 Ω, above the table
            temperature[5] = 0x01; temperature[6] = 0x90;   // 400 Ω, below the table
            temperature[7] = 0x07; temperature[8] = 0x08;   // 1800 Ω, between 75 and 80 °C
            // A resistance that is too high clamps to the table's 50 °C end, and one that is too
            // low clamps to its 125 °C end; 1800 Ω interpolates to about 77 °C.
            Ui.Modal<ReadPowerForm>(() => Ui.Click(home.ReadPower_label1), form =>
                Assert.Equal(new[] { "(≈50°C)", "(≈125°C)", "(≈77°C)" },
                    new[] { "labelExtTpDerateStartTemp", "labelExtTpDerateStopTemp", "labelExtTpShutdownTemp" }.Select(n => Ui.Get<Label>(form, n).Text)));
        }
    }
}

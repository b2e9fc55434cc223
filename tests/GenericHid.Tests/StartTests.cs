/*
 * Starts the home window on a one-entry catalogue and checks that the catalogue and the Chinese
 * texts load. It then switches to English through the menu and checks that the home, box, power
 * and value windows all take the English texts.
 */
using FenleNex;
using GenericHid.Languages;
using GenericHid.Util;
using System.Linq;
using Xunit;

namespace GenericHid.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartLoadsCatalogueAndChineseTextsThenEnglishMenuSwitchesEveryWindow()
        {
            HomeForm home = Ui.Start("<Powers><Power><Name>LF-1</Name></Power></Powers>");
            Assert.Same(home, HomeForm.FrmMy);
            Assert.Equal("LF-1", Assert.Single(ControlUntil.powerCla.Data).Name);
            Assert.Equal(new object[] { "LF-1" }, home.Model_comboBox.Items.Cast<object>());
            Assert.Equal("读设定盒", home.ReadBox_label.Text);

            // This click is expected to update the other windows as well, reached through their
            // static FrmBox, FrmPower and FrmValue fields.
            home.englishToolStripMenuItem.PerformClick();

            Language english = new Language("English");
            Assert.Equal(english.DicLanguage["DC_ReadBox_label"], home.ReadBox_label.Text);
            Assert.Equal(english.DicLanguage["DC_tabPage1"], ReadBoxForm.FrmBox.tabPage1.Text);
            Assert.Equal(english.DicLanguage["DC_ReadPowerForm"], ReadPowerForm.FrmPower.Text);
            Assert.Equal(english.DicLanguage["DC_buttonOK"], ChangeVal.FrmValue.buttonOK.Text);
            Assert.True(Ui.Get<bool>(home, "isEnglish"));
        }
    }
}

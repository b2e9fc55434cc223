/*
 * Loads a flat XML file of interface strings for one language into a dictionary, then writes those
 * strings onto controls of several forms reached through static references. The constructor reads
 * Languages\<name>.xml under the application base directory and turns each child element of the
 * root into an entry, keyed by element name with its text as the value. SetLanguage then looks up
 * fixed keys and assigns the results to labels, buttons, tab pages, group boxes, chart axis
 * titles, grid headers and one combo box. Every form reference it touches must hold a live
 * instance before the call, and every key it reads must exist in the file.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace GenericHid.Languages
{
    public class Language
    {
        /// <summary>
        /// Filled by XmLoad and read by SetLanguage. Entries are only ever added, so loading a
        /// second file into the same instance throws on the first key both files share.
        /// </summary>
        public Dictionary<string,string> DicLanguage = new Dictionary<string,string>();
        /// <summary>
        /// The argument becomes the file name stem unchanged. Any failure to find or parse the file
        /// leaves the constructor, so no instance is produced.
        /// </summary>
        public Language(string language)
        {
            XmLoad(language);
        }
        /// <summary>
        /// Builds the path, parses the file and adds one dictionary entry per child element of the
        /// root, in document order.
        /// </summary>
        protected void XmLoad(string language)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, Load does not fetch external DTDs or entities that the file
                // refers to.
                xmlDoc.XmlResolver = null;
                string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
                // BaseDirectory normally ends with a separator, so "Languages\\" is appended
                // directly. For example, a language of "en" gives <base>\Languages\en.xml.
                string xmlAbsPath = baseDirectory + "Languages\\" + language + ".xml";
                xmlDoc.Load(xmlAbsPath);
                XmlElement xmlEle = xmlDoc.DocumentElement; //获得该XML文件的根节点
                //遍历根节点下的所有子节点
                // Only the child elements are read, so comments and text under the root are skipped.
                XmlNodeList xmlNodesList = xmlEle.SelectNodes("*");
                // An element such as <DC_tabPage1>Text</DC_tabPage1> becomes key "DC_tabPage1"
                // with value "Text". InnerText joins the text of all descendants, so nested markup
                // flattens into one string.
                foreach (XmlNode node in xmlNodesList)  //遍历子节点
                {
                    // Echoes each value to standard output and does not affect the dictionary.
                    System.Console.WriteLine("---------"+ node.InnerText);
                    // Add throws on a repeated element name, so every key must appear once per
                    // file.
                    DicLanguage.Add(node.Name,node.InnerText);
                }

            }
            catch (Exception ex)
            {
                // Load and parse errors, and a duplicate key from Add, all reach the caller.
                // Entries added before the failure stay in DicLanguage.
                throw ex;
            }
        }
        //复写语言的方法
        public void SetLanguage()
        {
            #region 主界面

            // Each line indexes the dictionary directly, so a missing key throws
            // KeyNotFoundException at that line. Controls after it keep their previous text, and
            // the order of the lines decides how far an incomplete file gets.
            HomeForm.FrmMy.ReadBox_label.Text = DicLanguage["DC_ReadBox_label"];
            HomeForm.FrmMy.WriteBox_label.Text = DicLanguage["DC_WriteBox_label"];
            HomeForm.FrmMy.ReadPower_label1.Text = DicLanguage["DC_ReadPower_label1"];
            // ReadDataBtn, ReadEmgBtn, ReadCorBtn and ReadWorkModelBtn all reuse the
            // DC_ReadPower_label1 text. Editing that one entry relabels these four buttons as well
            // as ReadPower_label1.
            HomeForm.FrmMy.ReadDataBtn.Text = DicLanguage["DC_ReadPower_label1"];
            // The main form's btnSvaeShare takes its text from a key of the box form group, so it
            // shows the same text as the box form's SaveLo_button.
            HomeForm.FrmMy.btnSvaeShare.Text = DicLanguage["DC_BoxSaveLo_button"];
            HomeForm.FrmMy.ReadEmgBtn.Text = DicLanguage["DC_ReadPower_label1"];
            HomeForm.FrmMy.ReadCorBtn.Text = DicLanguage["DC_ReadPower_label1"];
            HomeForm.FrmMy.ReadWorkModelBtn.Text = DicLanguage["DC_ReadPower_label1"];

            HomeForm.FrmMy.WritePower_label1.Text = DicLanguage["DC_WritePower_label1"];

            HomeForm.FrmMy.tabPage1.Text = DicLanguage["DC_tabPage1"];
            HomeForm.FrmMy.textBox1.Text = DicLanguage["DC_textBox1"];
            HomeForm.FrmMy.textBox2.Text = DicLanguage["DC_textBox2"];
            HomeForm.FrmMy.ReadLo_button.Text = DicLanguage["DC_ReadLo_button"];
            HomeForm.FrmMy.SaveLo_button.Text = DicLanguage["DC_SaveLo_button"];
            // ChartAreas[0] requires chart1 to have at least one chart area, otherwise the indexer
            // throws. The same holds for chart2 further down.
            HomeForm.FrmMy.chart1.ChartAreas[0].AxisX.Title = DicLanguage["DC_LoChart_AxisX"];
            HomeForm.FrmMy.chart1.ChartAreas[0].AxisY.Title = DicLanguage["DC_LoChart_AxisY"];
            HomeForm.FrmMy.tabPage2.Text = DicLanguage["DC_tabPage2"];
            HomeForm.FrmMy.ReadOLC_button.Text = DicLanguage["DC_ReadOLC_button"];
            HomeForm.FrmMy.SaveOLC_button.Text = DicLanguage["DC_SaveOLC_button"];
            HomeForm.FrmMy.textBox10.Text = DicLanguage["DC_textBox10"];
            HomeForm.FrmMy.textBox17.Text = DicLanguage["DC_textBox17"];
            HomeForm.FrmMy.textBox16.Text = DicLanguage["DC_textBox16"];
            HomeForm.FrmMy.textBox18.Text = DicLanguage["DC_textBox18"];
            // OLCSetting_Variable must already have at least three columns. Headers 0, 1 and 2
            // take DC_Time, DC_Dimming and DC_TimeSum in that order.
            HomeForm.FrmMy.OLCSetting_Variable.Columns[0].HeaderText = DicLanguage["DC_Time"];
            HomeForm.FrmMy.OLCSetting_Variable.Columns[1].HeaderText = DicLanguage["DC_Dimming"];
            HomeForm.FrmMy.OLCSetting_Variable.Columns[2].HeaderText = DicLanguage["DC_TimeSum"];
            HomeForm.FrmMy.groupBox3.Text = DicLanguage["DC_groupBox3"];
            HomeForm.FrmMy.ReadTime_button.Text = DicLanguage["DC_ReadTime_button"];
            HomeForm.FrmMy.UpdateTime_button.Text = DicLanguage["DC_UpdateTime_button"];
            HomeForm.FrmMy.chart2.ChartAreas[0].AxisX.Title = DicLanguage["DC_OLCChart_AxisX"];
            HomeForm.FrmMy.chart2.ChartAreas[0].AxisY.Title = DicLanguage["DC_OLCChart_AxisY"];
            HomeForm.FrmMy.tabPage4.Text = DicLanguage["DC_tabPage4"];
            HomeForm.FrmMy.groupBox14.Text = DicLanguage["DC_actionModel"];
            HomeForm.FrmMy.tabPage3.Text = DicLanguage["DC_tabPage3"];
            HomeForm.FrmMy.groupBox4.Text = DicLanguage["DC_boxCorridor"];
            HomeForm.FrmMy.buttonSave.Text = DicLanguage["DC_SaveConfig_butt"];
            HomeForm.FrmMy.groupBox13.Text = DicLanguage["DC_CorridorLightInfo_1"];
            HomeForm.FrmMy.groupBox12.Text = DicLanguage["DC_CorridorLightInfo_2"];
            HomeForm.FrmMy.groupBox6.Text = DicLanguage["DC_CorridorLightInfo_3"];
            HomeForm.FrmMy.groupBox7.Text = DicLanguage["DC_CorridorLightInfo_4"];
            HomeForm.FrmMy.groupBox10.Text = DicLanguage["DC_CorridorLightInfo_5"];
            HomeForm.FrmMy.groupBox9.Text = DicLanguage["DC_CorridorLightInfo_6"];
            HomeForm.FrmMy.groupBox8.Text = DicLanguage["DC_CorridorLightInfo_7"];
            HomeForm.FrmMy.tabPage5.Text = DicLanguage["DC_tabPage5"];
            HomeForm.FrmMy.label16.Text = DicLanguage["DC_label16"];
            HomeForm.FrmMy.label17.Text = DicLanguage["DC_label17"];
            HomeForm.FrmMy.RdBtnContingencyTrue.Text = DicLanguage["DC_RdBtnContingencyTrue"];
            HomeForm.FrmMy.RdBtnContingencyFalse.Text = DicLanguage["DC_RdBtnContingencyFalse"];
            HomeForm.FrmMy.tabPage6.Text = DicLanguage["DC_tabPage6"];
            // These keys have no DC_ prefix, so the XML element names must match them exactly.
            // tabPage8 and groupBox18 both show TimerLightSetting.
            HomeForm.FrmMy.tabPage8.Text = DicLanguage["TimerLightSetting"];  //定时灯设置
            HomeForm.FrmMy.label70.Text = DicLanguage["TimerLightEnable"];
            HomeForm.FrmMy.groupBox18.Text = DicLanguage["TimerLightSetting"];   //定时灯设置
            HomeForm.FrmMy.label14.Text = DicLanguage["TimerLightTimeSeg"];  //定时时间
            // label15 reuses DC_label17 and so shows the same text as label17.
            HomeForm.FrmMy.label15.Text = DicLanguage["DC_label17"];

            // The tabPage6 group keys start here and run through label40.
            HomeForm.FrmMy.groupBox22.Text = DicLanguage["DC_tabPage6_able"];
            HomeForm.FrmMy.groupBoxModel.Text = DicLanguage["DC_tabPage6_model"];
            HomeForm.FrmMy.groupBoxHistory.Text = DicLanguage["DC_tabPage6_three_time"];
            HomeForm.FrmMy.label19.Text = DicLanguage["DC_tabPage6_first_time"];
            HomeForm.FrmMy.label24.Text = DicLanguage["DC_tabPage6_second_time"];
            HomeForm.FrmMy.label27.Text = DicLanguage["DC_tabPage6_third_time"];
            // label20, label23 and label26 share one string for the three history time rows.
            HomeForm.FrmMy.label20.Text = DicLanguage["DC_tabPage6_mintu"];
            HomeForm.FrmMy.label23.Text = DicLanguage["DC_tabPage6_mintu"];
            HomeForm.FrmMy.label26.Text = DicLanguage["DC_tabPage6_mintu"];
            //ComboBox
            HomeForm.FrmMy.comboBox2.Items.Clear();
            HomeForm.FrmMy.comboBox2.Items.Add("固定时间模式");
            HomeForm.FrmMy.comboBox2.Items.Add("自适应_中间对齐模式");
            HomeForm.FrmMy.comboBox2.Items.Add("自适应_百分比模式");
            HomeForm.FrmMy.comboBox2.Items.Clear();
            // After this call the combo box holds exactly three entries. Index 0 is fix_time_mode,
            // 1 is adaptive_mid_align and 2 is adaptive_pct, so each mode's position follows this
            // order and every language file needs all three keys.
            HomeForm.FrmMy.comboBox2.Items.AddRange(new object[] {
                DicLanguage["fix_time_mode"], //固定时间模式
                DicLanguage["adaptive_mid_align"],   //自适应_中间对齐模式
                DicLanguage["adaptive_pct"]
            });
            // Clear resets the selection to -1, so setting SelectedIndex to 0 is always a change.
            // Any SelectedIndexChanged handler on comboBox2 therefore runs during each language
            // switch, with the first mode selected.
            HomeForm.FrmMy.comboBox2.Text = HomeForm.FrmMy.comboBox2.Items[0].ToString();
            HomeForm.FrmMy.comboBox2.SelectedIndex = 0;
            //END
            HomeForm.FrmMy.label28.Text = DicLanguage["DC_tabPage6_liangdulevel"];
            HomeForm.FrmMy.label29.Text = DicLanguage["DC_tabPage6_runtime"];
            HomeForm.FrmMy.label30.Text = DicLanguage["DC_tabPage6_changetime"];
            HomeForm.FrmMy.label31.Text = DicLanguage["DC_tabPage6_INDEX1"];
            HomeForm.FrmMy.label35.Text = DicLanguage["DC_tabPage6_liangdulevel"];
            HomeForm.FrmMy.label34.Text = DicLanguage["DC_tabPage6_runtime"];
            HomeForm.FrmMy.label33.Text = DicLanguage["DC_tabPage6_changetime"];
            HomeForm.FrmMy.label32.Text = DicLanguage["DC_tabPage6_INDEX2"];
            HomeForm.FrmMy.label39.Text = DicLanguage["DC_tabPage6_liangdulevel"];
            HomeForm.FrmMy.label38.Text = DicLanguage["DC_tabPage6_runtime"];
            HomeForm.FrmMy.label37.Text = DicLanguage["DC_tabPage6_changetime"];
            HomeForm.FrmMy.label36.Text = DicLanguage["DC_tabPage6_INDEX3"];

            // Groups four and five follow the same four-key pattern, but their label numbers count
            // down (label51 to label44).
            HomeForm.FrmMy.label51.Text = DicLanguage["DC_tabPage6_liangdulevel"];
            HomeForm.FrmMy.label50.Text = DicLanguage["DC_tabPage6_runtime"];
            HomeForm.FrmMy.label49.Text = DicLanguage["DC_tabPage6_changetime"];
            HomeForm.FrmMy.label48.Text = DicLanguage["DC_tabPage6_INDEX4"];
            HomeForm.FrmMy.label47.Text = DicLanguage["DC_tabPage6_liangdulevel"];
            HomeForm.FrmMy.label46.Text = DicLanguage["DC_tabPage6_runtime"];
            HomeForm.FrmMy.label45.Text = DicLanguage["DC_tabPage6_changetime"];
            HomeForm.FrmMy.label44.Text = DicLanguage["DC_tabPage6_INDEX5"];
            HomeForm.FrmMy.label43.Text = DicLanguage["DC_tabPage6_liangdulevel"];
            // label43 and label40 make up the sixth group, which gets only the level and INDEX6
            // keys.
            HomeForm.FrmMy.label40.Text = DicLanguage["DC_tabPage6_INDEX6"];

            // Both refresh items share DC_Refresh.
            HomeForm.FrmMy.TMSI_updateParameter.Text = DicLanguage["DC_Refresh"];
            HomeForm.FrmMy.TMSI_Update_model.Text = DicLanguage["DC_Refresh"];
            HomeForm.FrmMy.TMSI_help.Text = DicLanguage["DC_TMSI_help"];
            // ChangeVal.FrmValue must already exist here, because it is reached in the main form
            // section.
            ChangeVal.FrmValue.label2.Text = DicLanguage["DC_label2"];
            ChangeVal.FrmValue.buttonOK.Text = DicLanguage["DC_buttonOK"];
            ChangeVal.FrmValue.button2.Text = DicLanguage["DC_button2"];

            #endregion

            #region 管理配置窗口

            // The caption of the configuration manager window is set from DC_ManageConfigForm. The
            // box form below reuses that key for its own caption.
            ManageConfigForm.FrmManageConfig.Text = DicLanguage["DC_ManageConfigForm"];
            ManageConfigForm.FrmManageConfig.CreateConfig_butt.Text = DicLanguage["DC_CreateConfig_butt"];
            ManageConfigForm.FrmManageConfig.DeleteConfig_butt.Text = DicLanguage["DC_DeleteConfig_butt"];
            ManageConfigForm.FrmManageConfig.CreateModel_butt.Text = DicLanguage["DC_CreateModel_butt"];
            ManageConfigForm.FrmManageConfig.DeleteModel_butt.Text = DicLanguage["DC_DeleteModel_butt"];
            ManageConfigForm.FrmManageConfig.RefreshConfig_butt.Text = DicLanguage["DC_RefreshConfig_butt"];

            ManageConfigForm.FrmManageConfig.textBox1.Text = DicLanguage["DC_ConfigtextBox1"];
            ManageConfigForm.FrmManageConfig.textBox2.Text = DicLanguage["DC_ConfigtextBox2"];
            ManageConfigForm.FrmManageConfig.textBox3.Text = DicLanguage["DC_ConfigtextBox3"];
            ManageConfigForm.FrmManageConfig.textBox5.Text = DicLanguage["DC_ConfigtextBox5"];

            #endregion

            #region 重命名配置窗口

            // Reached through its full namespace. Its keys all carry the DC_Rename prefix.
            GenericHid.Configuration_Management.RenameConfigForm.FrmRenameConfig.Text = DicLanguage["DC_RenameConfigForm"];
            GenericHid.Configuration_Management.RenameConfigForm.FrmRenameConfig.groupBox1.Text = DicLanguage["DC_RenamegroupBox1"];
            GenericHid.Configuration_Management.RenameConfigForm.FrmRenameConfig.textBox2.Text = DicLanguage["DC_RenametextBox2"];
            GenericHid.Configuration_Management.RenameConfigForm.FrmRenameConfig.buttonOK.Text = DicLanguage["DC_RenamebuttonOK"];
            GenericHid.Configuration_Management.RenameConfigForm.FrmRenameConfig.button2.Text = DicLanguage["DC_Renamebutton2"];

            #endregion

            #region 创建配置窗口

            CreateConfigForm.FrmCreateConfig.Text = DicLanguage["DC_CreateConfigForm"];
            CreateConfigForm.FrmCreateConfig.textBox1.Text = DicLanguage["DC_CreateConfigtextBox1"];
            CreateConfigForm.FrmCreateConfig.textBox3.Text = DicLanguage["DC_CreateConfigtextBox3"];
            CreateConfigForm.FrmCreateConfig.textBox32.Text = DicLanguage["DC_ConfigtextBox32"];
            // The check boxes take keys named after radio buttons, and the numbers are crossed:
            // checkBox7 takes radioButton5, checkBox8 takes radioButton4 and checkBox9 takes
            // radioButton6.
            CreateConfigForm.FrmCreateConfig.checkBox7.Text = DicLanguage["DC_ConfigradioButton5"];
            CreateConfigForm.FrmCreateConfig.checkBox8.Text = DicLanguage["DC_ConfigradioButton4"];
            CreateConfigForm.FrmCreateConfig.checkBox9.Text = DicLanguage["DC_ConfigradioButton6"];
            CreateConfigForm.FrmCreateConfig.textBox29.Text = DicLanguage["DC_ConfigtextBox29"];
            CreateConfigForm.FrmCreateConfig.textBox30.Text = DicLanguage["DC_ConfigtextBox30"];
            CreateConfigForm.FrmCreateConfig.checkBox1.Text = DicLanguage["DC_ConfigcheckBox1"];
            CreateConfigForm.FrmCreateConfig.checkBox2.Text = DicLanguage["DC_ConfigcheckBox2"];
            CreateConfigForm.FrmCreateConfig.checkBox3.Text = DicLanguage["DC_ConfigcheckBox3"];
            CreateConfigForm.FrmCreateConfig.checkBox4.Text = DicLanguage["DC_ConfigcheckBox4"];
            CreateConfigForm.FrmCreateConfig.checkBox5.Text = DicLanguage["DC_ConfigcheckBox5"];
            CreateConfigForm.FrmCreateConfig.checkBox6.Text = DicLanguage["DC_ConfigcheckBox6"];
            CreateConfigForm.FrmCreateConfig.CreateConfig_butt.Text = DicLanguage["DC_ConfigCreateConfig_butt"];
            CreateConfigForm.FrmCreateConfig.Exit_butt.Text = DicLanguage["DC_ConfigExit_butt"];

            #endregion

            #region 创建模板窗口

            // The model form mirrors the create form's layout with DC_Model keys, including the
            // same crossed checkBox7/8/9 mapping, but it has no textBox3.
            CreateModelForm.FrmCreateModel.Text = DicLanguage["DC_CreateModelForm"];

            CreateModelForm.FrmCreateModel.textBox1.Text = DicLanguage["DC_ModeltextBox1"];
            CreateModelForm.FrmCreateModel.textBox32.Text = DicLanguage["DC_ModeltextBox32"];
            CreateModelForm.FrmCreateModel.checkBox7.Text = DicLanguage["DC_ModelradioButton5"];
            CreateModelForm.FrmCreateModel.checkBox8.Text = DicLanguage["DC_ModelradioButton4"];
            CreateModelForm.FrmCreateModel.checkBox9.Text = DicLanguage["DC_ModelradioButton6"];
            CreateModelForm.FrmCreateModel.textBox29.Text = DicLanguage["DC_ModeltextBox29"];
            CreateModelForm.FrmCreateModel.textBox30.Text = DicLanguage["DC_ModeltextBox30"];
            CreateModelForm.FrmCreateModel.checkBox1.Text = DicLanguage["DC_ModelcheckBox1"];
            CreateModelForm.FrmCreateModel.checkBox2.Text = DicLanguage["DC_ModelcheckBox2"];
            CreateModelForm.FrmCreateModel.checkBox3.Text = DicLanguage["DC_ModelcheckBox3"];
            CreateModelForm.FrmCreateModel.checkBox4.Text = DicLanguage["DC_ModelcheckBox4"];
            CreateModelForm.FrmCreateModel.checkBox5.Text = DicLanguage["DC_ModelcheckBox5"];
            CreateModelForm.FrmCreateModel.checkBox6.Text = DicLanguage["DC_ModelcheckBox6"];
            CreateModelForm.FrmCreateModel.CreateModel_butt.Text = DicLanguage["DC_ModelCreateConfig_butt"];
            CreateModelForm.FrmCreateModel.Exit_butt.Text = DicLanguage["DC_ModelExit_butt"];

            #endregion

            #region 读取配置窗口

            // The read form uses real radio buttons 5, 4 and 6 with matching DC_Read keys.
            ReadConfigForm.FrmReadConfig.Text = DicLanguage["DC_ReadConfigForm"];

            ReadConfigForm.FrmReadConfig.textBox1.Text = DicLanguage["DC_ReadtextBox1"];
            ReadConfigForm.FrmReadConfig.textBox32.Text = DicLanguage["DC_ReadtextBox32"];
            ReadConfigForm.FrmReadConfig.radioButton5.Text = DicLanguage["DC_ReadradioButton5"];
            ReadConfigForm.FrmReadConfig.radioButton4.Text = DicLanguage["DC_ReadradioButton4"];
            ReadConfigForm.FrmReadConfig.radioButton6.Text = DicLanguage["DC_ReadradioButton6"];
            ReadConfigForm.FrmReadConfig.textBox29.Text = DicLanguage["DC_ReadtextBox29"];
            ReadConfigForm.FrmReadConfig.textBox30.Text = DicLanguage["DC_ReadtextBox30"];
            ReadConfigForm.FrmReadConfig.checkBox1.Text = DicLanguage["DC_ReadcheckBox1"];
            ReadConfigForm.FrmReadConfig.checkBox2.Text = DicLanguage["DC_ReadcheckBox2"];
            ReadConfigForm.FrmReadConfig.checkBox3.Text = DicLanguage["DC_ReadcheckBox3"];
            ReadConfigForm.FrmReadConfig.checkBox4.Text = DicLanguage["DC_ReadcheckBox4"];
            ReadConfigForm.FrmReadConfig.checkBox5.Text = DicLanguage["DC_ReadcheckBox5"];
            ReadConfigForm.FrmReadConfig.checkBox6.Text = DicLanguage["DC_ReadcheckBox6"];

            #endregion

            #region 操作盒子窗口

            // The box form's caption is the same string as the configuration manager's caption,
            // and its tabPage1 shares the main form's DC_tabPage1 text.
            ReadBoxForm.FrmBox.Text = DicLanguage["DC_ManageConfigForm"];
            ReadBoxForm.FrmBox.tabPage1.Text = DicLanguage["DC_tabPage1"];
            ReadBoxForm.FrmBox.textBox1.Text = DicLanguage["DC_BoxtextBox1"];
            ReadBoxForm.FrmBox.textBox2.Text = DicLanguage["DC_BoxtextBox2"];
            ReadBoxForm.FrmBox.ReadLo_button.Text = DicLanguage["DC_BoxReadLo_button"];
            ReadBoxForm.FrmBox.SaveLo_button.Text = DicLanguage["DC_BoxSaveLo_button"];
            // Keys named for chart axes are written into the Text of plain text boxes here, not
            // onto chart axis titles.
            ReadBoxForm.FrmBox.LoOutput_textBox.Text = DicLanguage["DC_BoxLoChart_AxisX"];
            ReadBoxForm.FrmBox.VoltOutput_textBox.Text = DicLanguage["DC_BoxLoChart_AxisY"];
            ReadBoxForm.FrmBox.tabPage2.Text = DicLanguage["DC_BoxtabPage2"];
            ReadBoxForm.FrmBox.ReadOLC_button.Text = DicLanguage["DC_BoxReadOLC_button"];
            ReadBoxForm.FrmBox.SaveOLC_button.Text = DicLanguage["DC_BoxSaveOLC_button"];
            ReadBoxForm.FrmBox.textBox10.Text = DicLanguage["DC_BoxtextBox10"];
            ReadBoxForm.FrmBox.textBox17.Text = DicLanguage["DC_BoxtextBox17"];
            ReadBoxForm.FrmBox.textBox16.Text = DicLanguage["DC_BoxtextBox16"];
            ReadBoxForm.FrmBox.textBox18.Text = DicLanguage["DC_BoxtextBox18"];
            ReadBoxForm.FrmBox.textBox11.Text = DicLanguage["DC_BoxTime"];
            ReadBoxForm.FrmBox.textBox13.Text = DicLanguage["DC_BoxDimming"];
            ReadBoxForm.FrmBox.textBox12.Text = DicLanguage["DC_BoxTimeSum"];
            ReadBoxForm.FrmBox.groupBox3.Text = DicLanguage["DC_BoxgroupBox3"];
            ReadBoxForm.FrmBox.ReadTime_button.Text = DicLanguage["DC_BoxReadTime_button"];
            ReadBoxForm.FrmBox.UpdateTime_button.Text = DicLanguage["DC_BoxUpdateTime_button"];
            ReadBoxForm.FrmBox.Time_textBox.Text = DicLanguage["DC_BoxOLCChart_AxisX"];
            ReadBoxForm.FrmBox.Dim_textBox.Text = DicLanguage["DC_BoxOLCChart_AxisY"];
            // The tab page number and key suffix differ: tabPage3 takes DC_tabPage4 and tabPage4
            // takes DC_tabPage3. Each therefore shows the same text as the main form's page of the
            // opposite number.
            ReadBoxForm.FrmBox.tabPage3.Text = DicLanguage["DC_tabPage4"];
            ReadBoxForm.FrmBox.groupBox14.Text = DicLanguage["DC_actionModel"];


            ReadBoxForm.FrmBox.tabPage5.Text = DicLanguage["DC_tabPage5"];
            ReadBoxForm.FrmBox.label16.Text = DicLanguage["DC_label16"];
            ReadBoxForm.FrmBox.label17.Text = DicLanguage["DC_label17"];
            ReadBoxForm.FrmBox.RdBtnContingencyTrue.Text= DicLanguage["DC_RdBtnContingencyTrue"];
            ReadBoxForm.FrmBox.RdBtnContingencyFalse.Text = DicLanguage["DC_RdBtnContingencyFalse"];


            // ReadPowerForm assignments are mixed into the box section, so FrmPower must be
            // non-null before its own section is reached. It uses the same crossed tab mapping as
            // the box form.
            ReadPowerForm.FrmPower.tabPage3.Text = DicLanguage["DC_tabPage4"];
            ReadPowerForm.FrmPower.groupBox14.Text = DicLanguage["DC_actionModel"];

            ReadBoxForm.FrmBox.tabPage4.Text = DicLanguage["DC_tabPage3"];
            ReadBoxForm.FrmBox.groupBox4.Text = DicLanguage["DC_boxCorridor"];


            ReadPowerForm.FrmPower.tabPage4.Text = DicLanguage["DC_tabPage3"];
            ReadPowerForm.FrmPower.groupBox4.Text = DicLanguage["DC_boxCorridor"];

            // The emergency tab on both the box and power forms reuses the main form's
            // DC_tabPage5, DC_label16, DC_label17 and contingency radio keys, so all three forms
            // show identical text there.
            ReadPowerForm.FrmPower.tabPage5.Text = DicLanguage["DC_tabPage5"];
            ReadPowerForm.FrmPower.label16.Text = DicLanguage["DC_label16"];
            ReadPowerForm.FrmPower.label17.Text = DicLanguage["DC_label17"];
            ReadPowerForm.FrmPower.RdBtnContingencyTrue.Text= DicLanguage["DC_RdBtnContingencyTrue"];
            ReadPowerForm.FrmPower.RdBtnContingencyFalse.Text = DicLanguage["DC_RdBtnContingencyFalse"];

            #endregion

            #region 读取电源窗口

            // The power form's remaining controls take DC_Power keys that parallel the box form's
            // DC_Box keys, with axis keys again going into text boxes.
            ReadPowerForm.FrmPower.Text = DicLanguage["DC_ReadPowerForm"];
            ReadPowerForm.FrmPower.tabPage1.Text = DicLanguage["DC_PowertabPage1"];
            ReadPowerForm.FrmPower.textBox1.Text = DicLanguage["DC_PowertextBox1"];
            ReadPowerForm.FrmPower.textBox2.Text = DicLanguage["DC_PowertextBox2"];
            ReadPowerForm.FrmPower.ReadLo_button.Text = DicLanguage["DC_PowerReadLo_button"];
            ReadPowerForm.FrmPower.SaveLo_button.Text = DicLanguage["DC_PowerSaveLo_button"];
            ReadPowerForm.FrmPower.LoOutput_textBox.Text = DicLanguage["DC_PowerLoChart_AxisX"];
            ReadPowerForm.FrmPower.VoltOutput_textBox.Text = DicLanguage["DC_PowerLoChart_AxisY"];
            ReadPowerForm.FrmPower.tabPage2.Text = DicLanguage["DC_PowertabPage2"];
            ReadPowerForm.FrmPower.ReadOLC_button.Text = DicLanguage["DC_PowerReadOLC_button"];
            ReadPowerForm.FrmPower.SaveOLC_button.Text = DicLanguage["DC_PowerSaveOLC_button"];
            ReadPowerForm.FrmPower.textBox10.Text = DicLanguage["DC_PowertextBox10"];
            ReadPowerForm.FrmPower.textBox17.Text = DicLanguage["DC_PowertextBox17"];
            ReadPowerForm.FrmPower.textBox16.Text = DicLanguage["DC_PowertextBox16"];
            ReadPowerForm.FrmPower.textBox18.Text = DicLanguage["DC_PowertextBox18"];
            ReadPowerForm.FrmPower.textBox11.Text = DicLanguage["DC_PowerTime"];
            ReadPowerForm.FrmPower.textBox13.Text = DicLanguage["DC_PowerDimming"];
            ReadPowerForm.FrmPower.textBox12.Text = DicLanguage["DC_PowerTimeSum"];
            ReadPowerForm.FrmPower.groupBox3.Text = DicLanguage["DC_PowergroupBox3"];
            ReadPowerForm.FrmPower.ReadTime_button.Text = DicLanguage["DC_PowerReadTime_button"];
            ReadPowerForm.FrmPower.UpdateTime_button.Text = DicLanguage["DC_PowerUpdateTime_button"];
            ReadPowerForm.FrmPower.Time_textBox.Text = DicLanguage["DC_PowerOLCChart_AxisX"];
            ReadPowerForm.FrmPower.Dim_textBox.Text = DicLanguage["DC_PowerOLCChart_AxisY"];
            #endregion


        }

    }
}

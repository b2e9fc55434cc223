/*
 * Appends one model record to data.xml in the current working directory. On first use it creates
 * the file with an XML declaration and an empty root element. Every call adds a new model element
 * after the earlier ones, so saving the same data twice produces duplicates rather than an update.
 */
using System;
using System.IO;
using System.Xml;

namespace GenericHid
{
    class UpdateFileData
    {
        public void UpdateFile(string[] config,string[] OLC_Time,string[] OLC_Dim)
        {
            //创建数据文件
            XmlDocument doc = new XmlDocument();
            if (File.Exists("data.xml"))
            {
                doc.Load("data.xml");  
            }
            else
            {
                XmlDeclaration dec = doc.CreateXmlDeclaration("1.0", "utf-8", "yes");
                doc.AppendChild(dec);
                XmlElement root = doc.CreateElement("root");
                doc.AppendChild(root);
            }

            //创建model节点
            XmlElement model = doc.CreateElement("model");
            DateTime UpdateTime= DateTime.Now; 
            // config needs at least 11 entries, and OLC_Time and OLC_Dim at least 7 each.
            // Otherwise an IndexOutOfRangeException is thrown before anything is saved.
            model.SetAttribute("Pmax", config[0]);
            model.SetAttribute("Vmax", config[1]);
            model.SetAttribute("Vmin", config[2]);
            model.SetAttribute("Imax", config[3]);
            model.SetAttribute("Imin", config[4]);
            model.SetAttribute("Iset", config[5]);
            model.SetAttribute("PowerDelta", config[6]);
            model.SetAttribute("VoltDelta", config[7]);
            model.SetAttribute("LoDelta", config[8]);
            // An empty tenth entry is stored as the literal text auto-create; any other value is
            // stored as given.
            if(config[9]=="")
            {
                model.SetAttribute("Config", "auto-create");
            }
            else
                model.SetAttribute("Config", config[9]);
            model.SetAttribute("Time1", OLC_Time[0]);
            model.SetAttribute("Time2", OLC_Time[1]);
            model.SetAttribute("Time3", OLC_Time[2]);
            model.SetAttribute("Time4", OLC_Time[3]);
            model.SetAttribute("Time5", OLC_Time[4]);
            model.SetAttribute("Time6", OLC_Time[5]);
            model.SetAttribute("Time7", OLC_Time[6]);
            model.SetAttribute("Dimming1", OLC_Dim[0]);
            model.SetAttribute("Dimming2", OLC_Dim[1]);
            model.SetAttribute("Dimming3", OLC_Dim[2]);
            model.SetAttribute("Dimming4", OLC_Dim[3]);
            model.SetAttribute("Dimming5", OLC_Dim[4]);
            model.SetAttribute("Dimming6", OLC_Dim[5]);
            model.SetAttribute("Dimming7", OLC_Dim[6]);
            // The date uses local time formatted with the current culture, so the text differs
            // between machines with different regional settings.
            model.SetAttribute("Date", UpdateTime.ToString());
            // The eleventh entry becomes the element's text rather than an attribute.
            model.InnerText = config[10];
            doc.DocumentElement.AppendChild(model);

            //保存数据，退出
            doc.Save("data.xml");
            
        }
    }
}

/*
 * Static helpers. The lookups search the shared powerCla collection by name, old name or hex id.
 * CreatPowerByByte turns two capability bytes into a Power through GetBitFromByte, and
 * insertPowerToXml writes a Power's public properties into an XML file. The remaining helpers
 * convert between bytes and text, test single bits, and keep a text box inside an integer range.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using FenleNex;

namespace GenericHid.Util
{
    class ControlUntil
    {
        /// <summary>
        /// Every lookup below scans its Data in order, and insertPowerToXml never adds to it.
        /// </summary>
        public static Powers powerCla = new Powers();
        public static string DocFileName = "DocumentCN.pdf";
        public static string PassWord = "YOUR_PASSWORD";
        public static int BaudRate = 9600;
        /// <summary>
        /// 根据名称，查找数据库
        /// </summary>
        /// <param name="powerName"></param>
        /// <returns></returns>
        public static Power GetPowerByName(string powerName)
        {

            foreach (Power power in powerCla.Data)
            {
                // Matches either the current or the old name and returns the first hit in
                // collection order, or null when nothing matches.
                if (power.Name == powerName || power.OldName ==powerName)
                {
                    return power;

                }
            }

            return null;
        }
        /// <summary>
        /// Data must hold at least two bytes even when name is null, because all bits are read
        /// first. Byte 0 is read from bit 7 down and byte 1 from bit 0 up, and each flag is stored
        /// as 0 or 1. Example: Data[0] = 0x81 sets fading and DALI support.
        /// </summary>
        public static Power CreatPowerByByte(byte[] Data, string name)
        {
            Power power = new FenleNex.Power();

            bool fadeBool = GetBitFromByte(Data[0], 7);
            bool emgBool = GetBitFromByte(Data[0], 6);
            bool corridorBool = GetBitFromByte(Data[0], 5);
            bool pushBool = GetBitFromByte(Data[0], 4);

            bool dt8Bool = GetBitFromByte(Data[0], 3);
            bool d4IControllerBool = GetBitFromByte(Data[0], 2);
            bool part251Bool = GetBitFromByte(Data[0], 1);
            bool daliBool = GetBitFromByte(Data[0], 0);

            bool timelightBool = GetBitFromByte(Data[1], 0);
            bool insideOverTempBool = GetBitFromByte(Data[1], 1);   //内部过温
            bool outOverTempBool = GetBitFromByte(Data[1], 2);      //外部过温
            bool model10VBool = GetBitFromByte(Data[1], 3);

            bool onOffModelBool = GetBitFromByte(Data[1], 4);
            bool timeSegModelBool = GetBitFromByte(Data[1], 5);
            bool dimCurveBool = GetBitFromByte(Data[1], 6);
            bool constVBool = GetBitFromByte(Data[1], 7);
            

            // With a null name, none of the flags is copied and the Power keeps only its default
            // values.
            if (name != null)
            {
                power.Name = name;
                power.ISSupportFading = Convert.ToInt32(fadeBool);
                power.ISSupportPush = Convert.ToInt32(pushBool);
                power.ISSupportDT8 = Convert.ToInt32(dt8Bool);
                power.ISSupportCorridor = Convert.ToInt32(corridorBool);


                power.ISSupportPart251_2_3 = Convert.ToInt32(part251Bool);
                power.ISSupportD4I = Convert.ToInt32(d4IControllerBool);
                power.ISSupportDALI = Convert.ToInt32(daliBool);
                power.ISSupportEmg = Convert.ToInt32(emgBool);

                power.ISSupportInsideOverTemp = Convert.ToInt32(insideOverTempBool);
                power.ISSupportOutOverTemp = Convert.ToInt32(outOverTempBool);
                power.ISSupportTimeLight = Convert.ToInt32(timelightBool);
                power.ISSupport10VModel = Convert.ToInt32(model10VBool);

                power.ISSupportOnoffModel = Convert.ToInt32(onOffModelBool);
                power.ISSupportTimeSegModel = Convert.ToInt32(timeSegModelBool);
                power.ISSupportDimmingCurve = Convert.ToInt32(dimCurveBool);
                power.ISSupportConstV = Convert.ToInt32(constVBool);

            }

            return power;
        }
        //验证10V调节值是否需要显示（当10V模式，降压模式，色温模式，不支持时就需要显示）

        public static bool IsSupportChange10VValue(byte[] array)
        {
            // Returns true when any of the three lowest bits of array[0] is set, i.e. array[0] &
            // 0x07 is non-zero. For example, 0x04 gives true and 0x08 gives false.
            bool supportModel10V = GetBitFromByte(array[0], 0);
            bool supportModeDecVolt = GetBitFromByte(array[0], 1);
            bool supportModeLo = GetBitFromByte(array[0], 2);
            return supportModel10V || supportModeDecVolt || supportModeLo;
        }

        public static Power GetPowerByID(int powerID)
        {

            foreach (Power power in powerCla.Data)
            {
                // PowerId is parsed as hexadecimal for each record until one matches, so "1A"
                // matches 26. A record with a non-hex id before the match throws FormatException.
                int id = Convert.ToInt32(power.PowerId, 16);
                if (powerID == id)
                {
                    return power;
                }
            }

            return null;
        }
        /// <summary>
        /// 判断xml中是否有该电源
        /// </summary>
        /// <param name="powerName"></param>
        /// <returns></returns>
        public static bool JuddgeHavePower(string powerName)
        {
            foreach (var power in powerCla.Data)
            {
                // Compares Name only, unlike GetPowerByName, which also accepts OldName.
                if (power.Name == powerName)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 动态创建powers.xml
        /// </summary>
        /// <param name="power"></param>
        public static void insertPowerToXml(Power power, string xmlPath)
        {
            try
            {

                // Duplicates are checked against the in-memory collection, not the file. Because
                // this method does not add to that collection, calling it twice with a new name
                // writes two Power elements.
                if (JuddgeHavePower(power.Name))
                {
                    return;
                }

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(xmlPath);
                // The document element must be named Powers. Otherwise Powers is null, the
                // exception lands in the catch below, and the file is left unchanged.
                XmlNode Powers = xmlDoc.SelectSingleNode("Powers");
                XmlElement root = xmlDoc.CreateElement("Power");

                Type type = power.GetType();//获得类型  
                PropertyInfo[] propertys = type.GetProperties();//获得此模型的所有属性
                foreach (PropertyInfo pi in propertys)
                {
                    string attribute = pi.Name;//获得属性名称  

                    string value = Convert.ToString(pi.GetValue(power, null));//获得属性值  


                    XmlElement element = xmlDoc.CreateElement(attribute);
                    // A property whose value converts to an empty string, null included, gets no
                    // child element. Each child is named after its property.
                    if (!string.IsNullOrEmpty(value))
                    {
                        element.InnerText = value;
                        root.AppendChild(element);
                    }
                    Console.WriteLine(attribute + "------------" + value);
                }

                // Inserting before the first child puts the new power at the top; when there are
                // no children, InsertBefore with a null reference node appends it.
                XmlNode firNode = Powers.FirstChild;
                Powers.InsertBefore(root, firNode);
                xmlDoc.Save(xmlPath);
            }
            catch(Exception ex)
            {
                // Any failure in loading, finding the node or saving is shown in a message box and
                // not rethrown.
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// byte数组输出字符串内容（从0开始截取）（转换为ASCII码）
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        public static string GetPowerNameWithByte(byte[] Model)
        {
            if (Model == null)
            {
                return "";
            }
            List<byte> temp = new List<byte>();
            for (int i = 0; i < Model.Length; i++)
            {
                // Drops every zero byte, not only trailing padding, then decodes with the system
                // default encoding. Example: {0x41, 0x00, 0x42} gives "AB", where
                // GetMachineTypeName gives "A".
                if (Model[i] != 0)
                {
                    temp.Add(Model[i]);
                }
            }
            string result = Encoding.Default.GetString(temp.ToArray());
            return result;
        }
        /// <summary>
        /// byte数组转换为string
        /// </summary>
        /// <param name="responseHeader"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static string byteToString(byte[] responseHeader,int length)
        {
            string str = "";
            if (responseHeader != null)
            {
                for (int i = 0; i < length; i++)
                {
                    // Each byte becomes two uppercase hex digits plus a space, so {0x01, 0xAB}
                    // gives "01 AB " with a trailing space. length must not exceed the array's
                    // length.
                    str += responseHeader[i].ToString("X2") + " ";

                }
            }

            return str;
        }
        /// <summary>
        /// 获取电源名称
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        public static string GetMachineTypeName(byte[] Model)
        {
            if (Model == null)
            {
                return "";
            }
            bool isNullItem = true;
            string result = "";
            for (int i = 0; i < Model.Length; i++)
            {
                // Stops at the first zero byte, so a leading zero yields an empty string; with no
                // zero byte, the whole array is decoded.
                if (Model[i] == 0)
                {
                    byte[] temp = new byte[i];
                    Array.Copy(Model, 0, temp, 0, i);
                    result = Encoding.Default.GetString(temp);
                    isNullItem = false;
                    break;
                }
            }
            if (isNullItem)
            {
                result = Encoding.Default.GetString(Model);

            }
            return result;
        }
        /// <summary>
        /// 获取一个字节中指定的bit位上的值，返回bool类型
        /// </summary>
        /// <param name="b"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        public static bool GetBitFromByte(byte b, int offset)
        {
            if ((offset >= 0) && (offset <= 7))
            {
                // Math.Pow(2, offset) builds the mask; for example, offset 7 gives 128 (0x80).
                return (b & (int)Math.Pow(2, offset)) != 0;
            }
            else
            {
                throw new Exception("操作位数必须在0-7之间");
            }
        }
        /// <summary>
        /// 获取两个字节（灯具开关保护）
        /// </summary>
        /// <param name="b"></param>
        /// <param name="offset"></param>
        /// <param name="reverse"></param>
        /// <returns></returns>
        public static bool GetBitFrom2Byte(byte[] b, int offset, bool reverse = false)
        {
            // By default "high" is b[1] and serves offsets 0 to 7, while offsets 8 to 15 read
            // b[0]; reverse swaps the two. Example: for b = {0x01, 0x00}, offset 8 reads bit 0 of
            // b[0] and returns true. b needs at least two bytes.
            byte high = reverse ? b[0] : b[1];
            byte low = reverse ? b[1] : b[0];
            if ((offset >= 0) && (offset <= 15))
            {
                if ((offset >= 0) && (offset <= 7))
                {
                    return GetBitFromByte(high, offset);
                }
                else
                {
                    return GetBitFromByte(low, offset - 8);
                }
            }
            else
            {
                throw new Exception("操作位数必须在0-15之间");
            }
        }
        /// <summary>
        /// 防止用户输入大于最大值或小于最小值,返回true即为符合规格
        /// </summary>
        /// <param name="textBox">文本框控件</param>
        /// <param name="minValue">最小值</param>
        /// <param name="maxValue">最大值</param>
        public static bool UpdateData(TextBox textBox, int minValue, int maxValue)
        {
            int num;
            bool IsValidate = false;
            string str = textBox.Text;
            if (int.TryParse(textBox.Text, out num))
            {
                Console.WriteLine("转换后的整型数值为：{0}", num);
                // A value out of range loses only its last character, or all of it if it is one
                // character long, and false is returned even if the shortened text is valid.
                // Example: with range 0 to 100, "1005" becomes "100" and the method returns false.
                if (num < minValue || num > maxValue)
                {
                    if (str.Length > 1)
                    {
                        textBox.Text = str.Substring(0, str.Length - 1);
                    }
                    else
                    {
                        textBox.Text = "";
                    }
                }
                else
                {
                    IsValidate = true;
                }
            }
            else
            {
                // Text that is not an integer, such as "-" or "12a", is trimmed the same way, and
                // empty text stays empty.
                if (str.Length > 1)
                {
                    textBox.Text = str.Substring(0, str.Length - 1);
                }
                else
                {
                    textBox.Text = "";
                }
                Console.WriteLine("无法完成转换！");
            }
            // On every path, focus returns to the box with the caret at the end, so typing
            // continues after the trimmed text.
            textBox.Focus();
            textBox.Select(textBox.TextLength, 0);
            textBox.ScrollToCaret();

            return IsValidate;
        }
    }
}

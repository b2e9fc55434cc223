/*
 * Builds byte-frame requests for a box on a serial line, sends them through one SerialPortElect,
 * and reads the reply back in chunks until its declared length has arrived. In most frames, byte 9
 * equals the frame size minus 12. Requests put 0x80 at index 7 and end with a two-byte checksum
 * from ToModbus, low byte first; a reply with 0x83 at index 7 is treated as an error.
 * Bool-returning requests go through ReciveResponseDate, which fills the shared myByteRcArray
 * buffer that Read_Parameter_Status then slices at fixed offsets, while byte-array requests go
 * through ReciveResponseDate_z and return their own copy. Write_Box_Status and Write_Power_Status
 * fill their frames from HomeForm.FrmMy values and the Intent.dict OLC flag, which several reads
 * also update. Calls are strictly send, sleep, then poll, one request at a time, and each reply
 * overwrites the shared buffer.
 */
using GenericHid.Util;
using System;

namespace GenericHid
{
    /// <summary>
    /// 工作业务封装
    /// </summary>
    class SerialPortBox
    {
        /// <summary>
        /// Holds the most recently constructed instance, set by the constructor; a second
        /// construction replaces it without disposing the first.
        /// </summary>
        public static SerialPortBox serialPortBox;
        /// <summary>
        /// The single port every request goes through; Dispose sets it to null, after which
        /// IsConnect reports false and ReadOperatMode returns null instead of sending.
        /// </summary>
        public SerialPortElect SerialPort = null; // 串口

        /// <summary>
        /// The result slice handed out by Read_Parameter_Status; every call replaces it with a
        /// fresh array before any return, so the initial 32-byte array is never handed out.
        /// </summary>
        private byte[] myRcArray = new byte[32];
        /// <summary>
        /// Shared reply buffer filled by ReciveResponseDate; 165 bytes is the longest frame it can
        /// take, and bytes past the latest frame keep older content unless Read_Parameter_Status
        /// has cleared it first.
        /// </summary>
        private byte[] myByteRcArray = new byte[165];
        /// <summary>
        /// Milliseconds slept through SetTimer after each receive that reaches its end.
        /// </summary>
        private int timer = 10;

        /// <summary>
        /// Serial实例初始化
        /// </summary>
        /// <param name="com">串口号</param>
        /// <param name="boud">波特率</param>
        public SerialPortBox(string com, int boud)
        {
            // The wrapper is only created here; opening is done by Connect, whose result tells
            // whether requests can be sent.
            SerialPort = new SerialPortElect(com, boud);
            serialPortBox = this;
        }

        /// <summary>
        /// 打开串口
        /// </summary>
        /// <returns></returns>
        public bool Connect()
        {            
            bool _status = false;
            // SerialPortElect.Connect signals success with 0; any other value leaves the result
            // false and prints nothing.
            int status = SerialPort.Connect();
            if (status == 0)
            {
                _status = true;
                Console.WriteLine(" 串口关联成功");
            }            
            return _status;
            
        }
       
        /// <summary>
        /// 判断是否连接成功
        /// </summary>
        /// <returns></returns>
        public bool IsConnect()
        {
            // Covers the disposed state: after Dispose the field is null, so the box counts as not
            // connected.
            if(SerialPort!=null)
            {                
                return SerialPort.IsConnect();
            }
            return false;
        }

        /// <summary>
        /// 关闭
        /// </summary>
        public void Dispose()
        {
            if(SerialPort!=null)
            {
                SerialPort.Dispose();
                // Clearing the field makes a second Dispose do nothing and lets IsConnect report
                // false.
                SerialPort = null;
            }
        }

        /// <summary>
        /// 读设定盒或者功率盒数值
        /// </summary>
        /// <param name="select">1:设置, 0:状态</param>
        /// <returns></returns>
        public Byte[] Read_Parameter_Status(Byte select)
        {
            // Dispatches on select to one read request and, on success, returns a fixed slice of
            // the reply; null means the request or the reply failed. Because ischeck starts true,
            // a select value outside 0 to 12 sends nothing and returns the zeroed 50-byte array.
            bool ischeck = true;
            myRcArray = new byte[50];
            Array.Clear(myRcArray, 0, myRcArray.Length);
            // Clearing the shared reply buffer first makes bytes beyond a short reply read as zero
            // rather than as leftovers from an earlier frame, which matters for the fixed-offset
            // slices below.
            Array.Clear(myByteRcArray, 0, myByteRcArray.Length);
            switch (select)
            {
                case 0:
                   
                    // Case 0 sends the setting-box request and, on success, copies 21 bytes from
                    // index 11 (the first byte after the 0x00 at index 10) into the 50-byte
                    // result; the other 29 bytes stay zero.
                    ischeck = Read_SettingBox_Status();   // 读设定盒型号
                    if (ischeck)
                    {
                        Array.Copy(myByteRcArray, 11, myRcArray, 0, 21);
                    }                    
                    break;

                case 1:
                  
                    // The argument goes into byte 3 of the request; this case passes 0x02 and case
                    // 2 passes 0x01, and both are otherwise handled alike.
                    ischeck = Read_Power_Status(0x02);   // 读功率盒寄存器 在线
                    if (ischeck)
                    {
                        // Byte 9 counts index 10 up to the checksum, so byte 9 minus 1 is the
                        // payload after index 10; for example, byte 9 = 0x05 gives a 4-byte result
                        // copied from indices 11 to 14. With byte 9 at 0 or 1 the zeroed 50-byte
                        // array is returned instead.
                        if (myByteRcArray[9] > 0x01)
                        {
                            myRcArray = new byte[myByteRcArray[9] - 0x01];
                            Array.Copy(myByteRcArray, 11, myRcArray, 0, (myByteRcArray[9] - 0x01));
                        }
                    }                    
                    break;

                case 2:
                   
                    // Same handling as case 1, with 0x01 in byte 3 of the request.
                    ischeck = Read_Power_Status(0x01);   // 读功率盒寄存器 离线
                    if (ischeck)
                    {
                        if (myByteRcArray[9] > 0x01)
                        {
                            myRcArray = new byte[myByteRcArray[9] - 0x01];
                            Array.Copy(myByteRcArray, 11, myRcArray, 0, (myByteRcArray[9] - 0x01));
                        }
                    }                    
                    break;

                case 3:
                  
                    ischeck = Read_ROM_Parameter_Online();        // 读功率盒寄存器  在线
                    if (ischeck)
                    {
                        // A length byte below 0x1b (27) turns an otherwise good reply into a null
                        // result; otherwise the 32 bytes at indices 15 to 46 are returned, the
                        // span Write_Box_Status fills from its setting values onward.
                        if (myByteRcArray[9] < 0x1b)
                        {
                            ischeck = false;
                        }
                        else
                        {
                            Array.Copy(myByteRcArray, 15, myRcArray, 0, 32);
                        }
                    }                    
                    break;
                case 4:                                     // 用来识别OLC在线状态 和数组20
                    // Read_ROM_Parameter_Online has already set the OLC flag when byte 78 is
                    // exactly 0x01; the test below overrides that so any non-zero byte 78 counts
                    // as enabled.
                    ischeck = Read_ROM_Parameter_Online();        // 读参数
                  
                    if (ischeck)
                    {
                        if (myByteRcArray[78] == 0)
                        {
                            Intent.dict[Intent.isOLCEnable] = false;
                        }
                        else
                        {
                            Intent.dict[Intent.isOLCEnable] = true;
                        }
                        // Indices 79 to 110 are the seven 4-byte time-and-dim groups plus the four
                        // operating-time bytes, matching where Write_Box_Status writes them.
                        Array.Copy(myByteRcArray,79, myRcArray, 0, 32);
                    }
                    break;

                case 5:                                     // 用来识别OLC在线状态 和数组20
                    ischeck = Read_Power_Status(0x2);        // 读参数
                   
                    if (ischeck)
                    {
                        // Returns the shared 165-byte buffer itself, not a copy, so the next read
                        // that clears or refills myByteRcArray also changes what this caller
                        // holds.
                        return myByteRcArray;
                    }
                    break;
                case 6:
                    // Offline counterpart of case 3, without the check on the length byte.
                    ischeck = Read_ROM_Parameter_Offline();        // 读功率盒寄存器
                   
                    if (ischeck)
                    {
                        Array.Copy(myByteRcArray, 15, myRcArray, 0, 32);
                    }
                    break;
                case 7:
                    // Read_ROM_Parameter_Offline does not touch the OLC flag, so here it is set
                    // only from byte 78, with any non-zero value meaning enabled.
                    ischeck = Read_ROM_Parameter_Offline();        // 读参数
                    
                    if (ischeck)
                    {
                        if (myByteRcArray[78] == 0)
                        {
                            Intent.dict[Intent.isOLCEnable] = false;
                        }
                        else
                        {
                            Intent.dict[Intent.isOLCEnable] = true;
                        }
                        // The unboxing cast holds because one of the two branches above has just
                        // stored a bool.
                        Console.WriteLine("isOLCEnable_cmd:" + ((bool)Intent.dict[Intent.isOLCEnable]).ToString());
                        Array.Copy(myByteRcArray, 79, myRcArray, 0, 32);
                    }
                    break;

                case 8:
                    ischeck = Read_ROM_Parameter_Offline();        // 读参数
                   
                    if (ischeck)
                    {
                        // Indices 111 to 160 are where Write_Box_Status appends PorchLightParam
                        // and then ContingencyModel.
                        Array.Copy(myByteRcArray, 111, myRcArray, 0, 50);
                    }
                    break;

                case 9:
                    ischeck = Read_ROM_Parameter_Online();        // 读参数
                   
                    if (ischeck)
                    {
                        // Online counterpart of case 8, taking the same 50 bytes from index 111.
                        Array.Copy(myByteRcArray, 111, myRcArray, 0, 50);
                    }
                    break;
                   
                case 10:                                     // 读功率盒寄存器
                    ischeck = Read_ROM_Parameter_Offline();        // 读参数
                    
                    if (ischeck)
                    {
                        // Indices 47 to 76 are the span Write_Box_Status fills with zeros and
                        // TimerPmwArray values.
                        Array.Copy(myByteRcArray, 47, myRcArray, 0, 30);
                    }
                    break;

                case 11:                                     // 读功率盒寄存器
                    ischeck = Read_ROM_Parameter_Online();        // 读参数
                    
                    if (ischeck)
                    {
                        Array.Copy(myByteRcArray, 47, myRcArray, 0, 30);
                    }
                    break;
                case 12:
                    ischeck = Read_ROM_Parameter_Online();        // 读参数
                    
                    if (ischeck)
                    {
                        // Only the first four bytes after index 10 of the online ROM reply.
                        Array.Copy(myByteRcArray, 11, myRcArray, 0, 4);
                    }
                    break;

            } 
            // Every failed case leaves ischeck false, so null covers both a missing or refused
            // reply and, in case 3, a length byte below 0x1b.
            if (ischeck )
            {
                return myRcArray;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The byte's value as decimal text, as the forms' two-byte DataToShow gives H*256+L.
        /// </summary>
        public static string DataToShow(Byte a)
        {
            // For example, 0x2C gives "44", with no padding and no hex.
            return a.ToString();
        }

        public void SetTimer(int timer)
        {
            // Blocks the calling thread for the given milliseconds; the parameter shadows the
            // field, and ReciveResponseDate passes the field's 10 ms.
            System.Threading.Thread.Sleep(timer);
        }

        /// <summary>
        /// ModBus校验
        /// </summary>
        /// <param name="byteData"></param>
        /// <param name="byteLength"></param>
        /// <returns></returns>
        public static int ToModbus(byte[] byteData, int byteLength)
        {
            // Computes the standard CRC-16/Modbus: the value starts at 0xFFFF, each byte is XORed
            // into the low end, and each of eight right shifts XORs in 0xA001 when the bit shifted
            // out was 1. Only the first byteLength bytes count, so callers pass Length - 2 and
            // keep the two checksum slots out; with byteLength 0 the loop is skipped.
            int wIndex = 0xFFFF;
            int j;
            for (int ret = 0; ret <= byteLength - 1; ret++)//计算校验值
            {
                wIndex ^= (byteData[ret]);
                for (j = 0; j <= 7; j++)
                {
                    int wFlag = wIndex & 0x0001;
                    wIndex >>= 1;
                    wIndex &= 0x7FFF;
                    if (wFlag == 1) wIndex ^= 0xA001;
                    wIndex &= 0xffff;
                }
            }
            // The two bytes are swapped for the callers' masks: for a CRC of 0x1234 the result is
            // 0x12 + 0x123400 = 0x123412, so (x & 0xff00) >> 8 gives 0x34 for the first checksum
            // slot and x & 0xff gives 0x12 for the last, sending the low byte first. The left
            // shift is unmasked, so the return can exceed 16 bits and is meant to be read only
            // through those two masks.
            int CRC_Lo = (wIndex >> 8);
            int CRC_Hi = (wIndex << 8);
            wIndex = CRC_Lo + CRC_Hi;
            return wIndex;
        }

        /// <summary>
        ///  读设定盒型号
        /// </summary>
        /// <returns></returns>
        public bool Read_SettingBox_Status()
        {
            // Builds a 14-byte read with 0x00,0x01 in bytes 0 to 1, 0x02,0x00 in bytes 5 to 6 and
            // two zero payload bytes; unlike most requests, it polls for the reply without a 50 ms
            // pause first.
            Byte[] Power_Command = new Byte[14];
            Console.WriteLine("读取设定盒型号(0200)离线:");
            Power_Command[0] = 0x00;
            Power_Command[1] = 0x01;
            Power_Command[2] = 0x00;
            Power_Command[3] = 0x02;
            Power_Command[4] = 0x03;
            Power_Command[5] = 0x02;
            Power_Command[6] = 0x00;
            Power_Command[7] = 0x80;
            Power_Command[8] = 0x00;
            Power_Command[9] = 0x02;
            Power_Command[10] = 0x00;
            Power_Command[11] = 0x00;
            // Index 12 is overwritten by the checksum below, and the checksum covers only indices
            // 0 to 11, so this zero never enters it.
            Power_Command[12] = 0x00;

            // ToModbus runs twice over the same first 12 bytes; both calls see the same input
            // because the slot written by the first call lies outside the summed range.
            Power_Command[12] = (byte)(((SerialPortBox.ToModbus(Power_Command, Power_Command.Length - 2)) & 0xff00) >> 8);
            Power_Command[13] = (byte)((SerialPortBox.ToModbus(Power_Command, Power_Command.Length - 2)) & 0xff);

            SerialPort.Send(Power_Command);
            // On success the reply sits in myByteRcArray, where Read_Parameter_Status slices it.
            return ReciveResponseDate();

        }

        /// <summary>
        /// Sends the 14-byte request with 0x02,0x02 in bytes 5 to 6 and status in byte 3, waits 50
        /// ms, then collects the reply into myByteRcArray; true means a complete reply without the
        /// 0x83 marker.
        /// </summary>
        public bool Read_Power_Status(byte status)
        {
            Byte[] Power_Command = new Byte[14];
            Console.WriteLine("读取机型(0202)在线:" + status.ToString());
            Power_Command[0] = 0x00;
            Power_Command[1] = 0x04;
            Power_Command[2] = 0x00;
            Power_Command[3] = status;
            Power_Command[4] = 0x03;
            Power_Command[5] = 0x02;
            Power_Command[6] = 0x02;
            Power_Command[7] = 0x80;
            Power_Command[8] = 0x00;
            Power_Command[9] = 0x02;
            Power_Command[10] = 0x00;
            Power_Command[11] = 0x00;

            Power_Command[12] = (byte)(((SerialPortBox.ToModbus(Power_Command, Power_Command.Length - 2)) & 0xff00) >> 8);
            Power_Command[13] = (byte)((SerialPortBox.ToModbus(Power_Command, Power_Command.Length - 2)) & 0xff);

            SerialPort.Send(Power_Command);
            System.Threading.Thread.Sleep(50);
            return ReciveResponseDate();

        }

        /// <summary>
        ///  写机型
        /// </summary>
        /// <param name="Power"></param>
        /// <returns></returns>
        public bool Write_Model_Status(string Power)
        {
            int tmp = 0;
            int c = 11;
           
            // The frame size is the string length plus 13: ten header bytes, the 0x01 at index 10,
            // one byte per character and two checksum bytes. For "AB" that is 15 bytes, with byte
            // 9 = 3 and the checksum at 13 and 14.
            int Length = Power.Length + 13;
            Byte[] Power_Command = new Byte[Length];
            // Convert.ToByte(char) throws OverflowException for any character above U+00FF, so
            // only 8-bit characters can be sent.
            char[] power = Power.ToCharArray();

            Console.WriteLine("写入机型(0202)离线:");
            Power_Command[0] = 0x00;
            Power_Command[1] = 0x04;
            Power_Command[2] = 0x00;
            Power_Command[3] = 0x02;
            Power_Command[4] = 0x06;
            Power_Command[5] = 0x02;
            Power_Command[6] = 0x02;
            Power_Command[7] = 0x80;
            Power_Command[8] = 0x00;
            // Counts the 0x01 marker plus the characters; since it is one byte, it matches the
            // frame size only for strings of up to 254 characters.
            Power_Command[9] = (byte)(Power.Length + 1);

            Power_Command[10] = 0x01;

            // c starts at 11, so the characters follow the 0x01 marker directly.
            for (tmp = 0; tmp < power.Length; tmp++)
            {
                Power_Command[c++] = Convert.ToByte(power[tmp]);
            }
            // After the loop, c points just past the last character, which is Length - 2, so the
            // two checksum bytes fill the last two slots.
            Power_Command[c] = (byte)(((SerialPortBox.ToModbus(Power_Command, Power_Command.Length - 2)) & 0xff00) >> 8);
            c++;
            Power_Command[c] = (byte)((SerialPortBox.ToModbus(Power_Command, Power_Command.Length - 2)) & 0xff);


            SerialPort.Send(Power_Command);

            return ReciveResponseDate();

        }

        /// <summary>
        /// 读功率盒设定盒数值(V2下使用)
        /// </summary>
        /// <returns></returns>
        public bool Read_ROM_Parameter_Online()
        {
            bool ischeck = true;
            
            // A 14-byte read with 0x02,0x08 in bytes 5 to 6 and 0x01 in byte 3; the reply is the
            // full parameter block that Read_Parameter_Status slices at 15, 47, 79 and 111.
            Byte[] Power_Command = new Byte[14];

            Console.WriteLine("读取ROM及参数(0208)在线:");
            Power_Command[0] = 0x00;
            Power_Command[1] = 0x04;
            Power_Command[2] = 0x00;
            Power_Command[3] = 0x01;
            Power_Command[4] = 0x03;
            Power_Command[5] = 0x02;
            Power_Command[6] = 0x08;
            Power_Command[7] = 0x80;
            Power_Command[8] = 0x00;
            Power_Command[9] = 0x02;
            Power_Command[10] = 0x00;
            Power_Command[11] = 0x00;
            Power_Command[12] = (byte)(((SerialPortBox.ToModbus(Power_Command, Power_Command.Length - 2)) & 0xff00) >> 8);
            Power_Command[13] = (byte)((SerialPortBox.ToModbus(Power_Command, Power_Command.Length - 2)) & 0xff);

            SerialPort.Send(Power_Command);
            System.Threading.Thread.Sleep(50);
            // Waits 50 ms, then stores the reply in myByteRcArray and reports whether it arrived
            // whole and without the 0x83 marker.
            ischeck = ReciveResponseDate();
            if (ischeck)
            {
                // Here only exactly 0x01 at index 78 enables the OLC flag; cases 4 and 7 of
                // Read_Parameter_Status test for any non-zero value instead.
                if (myByteRcArray[78] == 0x01)
                {
                    Intent.dict[Intent.isOLCEnable] = true;
                }
                else
                {
                    Intent.dict[Intent.isOLCEnable] = false;
                }
            }
            return ischeck;

        }

        /// <summary>
        /// 读功率盒设定盒数值(V2下使用)
        /// </summary>
        /// <returns></returns>
        public bool Read_ROM_Parameter_Offline()
        {
            bool ischeck = true;
           
            Byte[] Power_Command = new Byte[14];

            Console.WriteLine("读取ROM及参数(0208)离线:");
            Power_Command[0] = 0x00;
            Power_Command[1] = 0x04;
            Power_Command[2] = 0x00;
            // Byte 3 of 0x02 is the only byte that differs from Read_ROM_Parameter_Online's
            // request.
            Power_Command[3] = 0x02;
            Power_Command[4] = 0x03;
            Power_Command[5] = 0x02;
            Power_Command[6] = 0x08;
            Power_Command[7] = 0x80;
            Power_Command[8] = 0x00;
            Power_Command[9] = 0x02;
            Power_Command[10] = 0x00;
            Power_Command[11] = 0x00;
            Power_Command[12] = (byte)(((SerialPortBox.ToModbus(Power_Command, Power_Command.Length - 2)) & 0xff00) >> 8);
            Power_Command[13] = (byte)((SerialPortBox.ToModbus(Power_Command, Power_Command.Length - 2)) & 0xff);

            SerialPort.Send(Power_Command);

            System.Threading.Thread.Sleep(50);

            ischeck = ReciveResponseDate();

            if(ischeck)
            {
                if(myByteRcArray[7]== 0x83)
                {
                    return false;
                }
            }
            
            // The newline is printed only on paths that reach this point.
            Console.Write("\n");
            return ischeck;

        }

        /// <summary>
        /// 写功率盒设定盒数值(V2下使用)
        /// </summary>
        /// <param name="MAXH">最大功率H位在寄存器的位置</param>
        /// <param name="MAXL">最大功率L位在寄存器的位置</param>
        /// <param name="OLCSetting_Time"> 7组时间（int）</param>
        /// <param name="dim">7组调光（string）</param>
        /// <param name="Operating_Time">4组运行时间(分钟)，integer类型</param>
        /// <param name="PorchLightParam">门廊灯参数，数组默认为10</param>
        /// <param name="ContingencyModel">应急模块参数，数组默认为5</param>
        /// <returns></returns>
        public bool Write_Box_Status(int MAXH, int MAXL, string[] OLCSetting_Time, string[] dim, Byte[] Operating_Time, Byte[] PorchLightParam, Byte[] ContingencyModel, 
                                    int turnOff = 8, int turnOn = 10, int turnMax = 90)
        {
            // PorchLightLength ends up as the combined size of both optional tails; either array
            // may be null and then adds nothing.
            int PorchLightLength = 0;
            if (PorchLightParam != null)
            {
                PorchLightLength = PorchLightParam.Length;
            }
            if (ContingencyModel != null)
            {
                PorchLightLength += ContingencyModel.Length;
            }
            
            // The 113 fixed bytes are indices 0 to 110 plus two checksum bytes. A 10-byte porch
            // array and a 5-byte contingency array give a 128-byte frame with byte 9 = 116. Byte 9
            // matches the size only while the tails together stay at or below 154 bytes.
            Byte[] Power_Command = new Byte[113 + PorchLightLength]; // 共113 Bytes

            Console.WriteLine("写入参数(0208)离线:");
            Power_Command[0] = 0x00;
            Power_Command[1] = 0x03;
            Power_Command[2] = 0x00;
            Power_Command[3] = 0x02;
            Power_Command[4] = 0x06;

            Power_Command[5] = 0x02;
            Power_Command[6] = 0x08;
            Power_Command[7] = 0x80;
            Power_Command[8] = 0x00;
            Power_Command[9] = (byte)(101 + PorchLightLength);
            Power_Command[10] = 0x00;

#region 参数重赋值
            Power_Command[11] = 0x20;   // "定值功能”"LO-SCENE-OLC 恒功"”的“低功共用字”
            Power_Command[12] = 0x40;   // "定值功能”"LO-SCENE-OLC 恒功"”的“高功共用字”
            Power_Command[13] = 0x00;
            Power_Command[14] = 0x00;
            // Each 16-bit setting goes out high byte first: masking with 0xff keeps Convert.ToByte
            // in range, and the (byte) cast on the next line keeps the low 8 bits, so a Power of
            // 1500 becomes 0x05, 0xDC.
            Power_Command[15] = Convert.ToByte((HomeForm.FrmMy.Power >> 8) & 0xff);   // 设定功率值H 
            Power_Command[16] = (byte)HomeForm.FrmMy.Power;                                           // 设定功带值L 
            Power_Command[17] = Convert.ToByte((HomeForm.FrmMy.Volt_Max >> 8) & 0xff); // 最大电压H 
            Power_Command[18] = (byte)HomeForm.FrmMy.Volt_Max;                                        // 最大电压L 
            Power_Command[19] = Convert.ToByte((HomeForm.FrmMy.Volt_Min >> 8) & 0xff); // 最小电压H 
            Power_Command[20] = (byte)HomeForm.FrmMy.Volt_Min;                                        // 最小电压L     
            Power_Command[21] = Convert.ToByte((HomeForm.FrmMy.Lo_Max >> 8) & 0xff);    // 最大电流H     
            Power_Command[22] = (byte)HomeForm.FrmMy.Lo_Max;                         // 最大电流L 
            Power_Command[23] = Convert.ToByte((HomeForm.FrmMy.Lo_Min >> 8) & 0xff);    // 最小电流H 
            Power_Command[24] = (byte)HomeForm.FrmMy.Lo_Min;                         // 最小电流L 
            Power_Command[25] = 0x00;   // 序列动作类型      低   高
            Power_Command[26] = 0x01;   //  0 0 : OFF↓OFF↓OFF
            Power_Command[27] = 0x00;   //  0 1 : SCENE↓OFF↓SCENE↓OFF
            Power_Command[28] = 0x01;   //  1 0 : LO↑↓HI↓LO
            Power_Command[29] = 0x00;
            Power_Command[30] = 0x0A;

            Power_Command[31] = Convert.ToByte((HomeForm.FrmMy.Power >> 8) & 0xff);   // OLC设定功率值H            
            Power_Command[32] = (byte)HomeForm.FrmMy.Power;                                           // OLC设定功带值L              
            Power_Command[33] = Convert.ToByte((HomeForm.FrmMy.Volt_Max >> 8) & 0xff); // OLC电压H 
            Power_Command[34] = (byte)HomeForm.FrmMy.Volt_Max;                                        // OLC电压L 

            // MAXH and MAXL are written as given, cut to their low 8 bits by the cast.
            Power_Command[35] = (byte)MAXH;// 最大感应的高位     // 时间最大值 90
            Power_Command[36] = (byte)MAXL;// 最大感应的低位

            Power_Command[37] = 0;
            Power_Command[38] = 0;
            Power_Command[39] = 0;
            Power_Command[40] = 0;
            Power_Command[41] = 0;
            // turnOn, turnMax and turnOff fill the low byte of 2-byte fields whose high byte stays
            // 0, so the default 90 goes out as 0x00, 0x5A, and values above 255 keep only their
            // low 8 bits.
            Power_Command[42] = (byte)turnOn; // PIR场景灯开抑制时间
            Power_Command[43] = 0;
            Power_Command[44] = (byte)turnMax; // PIR+OLC延时时间上限
            Power_Command[45] = 0;
            Power_Command[46] = (byte)turnOff; // PIR+OLC延时关闭时间上限
            Power_Command[47] = 0;
            // Indices 47 to 77 carry TimerPmwArray with frame index = array index + 47, except
            // that array indices divisible by 4, and index 30, go out as 0. For example,
            // TimerPmwArray[5] lands at 52 while 51 holds 0. The array needs at least 30 entries.
            Power_Command[48] = HomeForm.FrmMy.TimerPmwArray[1];// 1
            Power_Command[49] = HomeForm.FrmMy.TimerPmwArray[2];// 2
            Power_Command[50] = HomeForm.FrmMy.TimerPmwArray[3];
            Power_Command[51] = 0;
            Power_Command[52] = HomeForm.FrmMy.TimerPmwArray[5];
            Power_Command[53] = HomeForm.FrmMy.TimerPmwArray[6];
            Power_Command[54] = HomeForm.FrmMy.TimerPmwArray[7];
            Power_Command[55] = 0x00;
            Power_Command[56] = HomeForm.FrmMy.TimerPmwArray[9];
            Power_Command[57] = HomeForm.FrmMy.TimerPmwArray[10];
            Power_Command[58] = HomeForm.FrmMy.TimerPmwArray[11];
            Power_Command[59] = 0;
            Power_Command[60] = HomeForm.FrmMy.TimerPmwArray[13];
            Power_Command[61] = HomeForm.FrmMy.TimerPmwArray[14];
            Power_Command[62] = HomeForm.FrmMy.TimerPmwArray[15];
            Power_Command[63] = 0;
            Power_Command[64] = HomeForm.FrmMy.TimerPmwArray[17];
            Power_Command[65] = HomeForm.FrmMy.TimerPmwArray[18];
            Power_Command[66] = HomeForm.FrmMy.TimerPmwArray[19];
            Power_Command[67] = 0;
            Power_Command[68] = HomeForm.FrmMy.TimerPmwArray[21];
            Power_Command[69] = HomeForm.FrmMy.TimerPmwArray[22];
            Power_Command[70] = HomeForm.FrmMy.TimerPmwArray[23];
            Power_Command[71] = 0;
            Power_Command[72] = HomeForm.FrmMy.TimerPmwArray[25];
            Power_Command[73] = HomeForm.FrmMy.TimerPmwArray[26];
            Power_Command[74] = HomeForm.FrmMy.TimerPmwArray[27];
            Power_Command[75] = 0;
            Power_Command[76] = HomeForm.FrmMy.TimerPmwArray[29];
            Power_Command[77] = 0x00;
            // The OLC flag goes to index 78, the same index the ROM read methods test after
            // reading.
            if ((bool)Intent.dict[Intent.isOLCEnable])
                Power_Command[78] = 0x01; //  OLC开启
            else
                Power_Command[78] = 0x00;

            // Each of the seven groups is time high, time low, 0, dim. The time text is parsed
            // with Convert.ToInt32, so "300" gives 0x01, 0x2C, while text outside 0 to 65535 makes
            // Convert.ToByte throw. The first group uses >> 8 and the others / 256, which agree
            // for non-negative values. Both arrays need at least seven entries.
            Power_Command[79] = Convert.ToByte(Convert.ToInt32(OLCSetting_Time[0]) >> 8);
            Power_Command[80] = Convert.ToByte(Convert.ToInt32(OLCSetting_Time[0]) % 256);
            Power_Command[81] = 0x00;
            // Each dim text must parse to 0 to 255, or Convert.ToByte throws FormatException or
            // OverflowException before anything is sent.
            Power_Command[82] = Convert.ToByte(dim[0]);
            Power_Command[83] = Convert.ToByte(Convert.ToInt32(OLCSetting_Time[1]) / 256);
            Power_Command[84] = Convert.ToByte(Convert.ToInt32(OLCSetting_Time[1]) % 256);
            Power_Command[85] = 0x00;
            Power_Command[86] = Convert.ToByte(dim[1]);
            Power_Command[87] = Convert.ToByte(Convert.ToInt32(OLCSetting_Time[2]) / 256);
            Power_Command[88] = Convert.ToByte(Convert.ToInt32(OLCSetting_Time[2]) % 256);
            Power_Command[89] = 0x00;
            Power_Command[90] = Convert.ToByte(dim[2]);
            Power_Command[91] = Convert.ToByte(Convert.ToInt32(OLCSetting_Time[3]) / 256);
            Power_Command[92] = Convert.ToByte(Convert.ToInt32(OLCSetting_Time[3]) % 256);
            Power_Command[93] = 0x00;
            Power_Command[94] = Convert.ToByte(dim[3]);
            Power_Command[95] = Convert.ToByte(Convert.ToInt32(OLCSetting_Time[4]) / 256);
            Power_Command[96] = Convert.ToByte(Convert.ToInt32(OLCSetting_Time[4]) % 256);
            Power_Command[97] = 0x00;
            Power_Command[98] = Convert.ToByte(dim[4]);
            Power_Command[99] = Convert.ToByte(Convert.ToInt32(OLCSetting_Time[5]) / 256);
            Power_Command[100] = Convert.ToByte(Convert.ToInt32(OLCSetting_Time[5]) % 256);
            Power_Command[101] = 0x00;
            Power_Command[102] = Convert.ToByte(dim[5]);
            Power_Command[103] = Convert.ToByte(Convert.ToInt32(OLCSetting_Time[6]) / 256);
            Power_Command[104] = Convert.ToByte(Convert.ToInt32(OLCSetting_Time[6]) % 256);
            Power_Command[105] = 0x00;
            Power_Command[106] = Convert.ToByte(dim[6]);

            // OLC运行时间
            Power_Command[107] = Operating_Time[0];
            // Together with index 107 just above, the four Operating_Time bytes fill 107 to 110,
            // so the array needs at least four entries.
            Power_Command[108] = Operating_Time[1];
            Power_Command[109] = Operating_Time[2];
            Power_Command[110] = Operating_Time[3];

            // Porch bytes start at 111 and contingency bytes follow right after them; without
            // porch bytes, contingency starts at 111 itself. The frame was sized for both, so the
            // copies always fit.
            if(PorchLightParam != null)
            {
                Array.Copy(PorchLightParam, 0, Power_Command, 111, PorchLightParam.Length);

                if (ContingencyModel != null)
                {
                    Array.Copy(ContingencyModel, 0, Power_Command, 111 + PorchLightParam.Length, ContingencyModel.Length);
                }
            }
            else
            {
                if (ContingencyModel != null)
                {
                    Array.Copy(ContingencyModel, 0, Power_Command, 111, ContingencyModel.Length);
                }
            }
            
            #endregion

            // The checksum covers everything before the last two slots, whatever the tail length.
            Power_Command[Power_Command.Length - 2] = (byte)(((SerialPortBox.ToModbus(Power_Command, Power_Command.Length - 2)) & 0xff00) >> 8);
            Power_Command[Power_Command.Length - 1] = (byte)((SerialPortBox.ToModbus(Power_Command, Power_Command.Length - 2)) & 0xff);

            SerialPort.Send(Power_Command);

            Console.WriteLine("发送数据长度：" + Power_Command.Length.ToString());
            // A 50 ms pause before polling gives the box time to reply.
            System.Threading.Thread.Sleep(50);
            // The result says whether the box accepted the frame.
            bool ispower = ReciveResponseDate();
            
            Console.Write("\n");
            return ispower;

        }

        /// <summary>
        /// Online counterpart of Write_Box_Status, with 0x01 in byte 3 and 0x03,0x00 in bytes 5 to
        /// 6. It has no current limits or minimum voltage, places MAXH/MAXL at 19 to 20, and from
        /// the timer block onward every field sits 16 places earlier than in Write_Box_Status.
        /// </summary>
        public bool Write_Power_Status(int MAXH, int MAXL, string[] OLCSetting_Time, string[] dim, Byte[] Operating_Time, Byte[] PorchLightParam, Byte[] ContingencyModel,
                                     Byte[] TimeShareDim, int turnOff = 8, int turnOn = 10, int turnMax = 90)
        {
            Console.WriteLine("写入参数(0300)在线:");


            int PorchLightLength = 0;
            if (PorchLightParam != null)
            {
                PorchLightLength = PorchLightParam.Length;
            }
            if (ContingencyModel != null)
            {
                PorchLightLength += ContingencyModel.Length;
            }
            // ?. on a null array yields null, which string concatenation prints as empty text, so
            // an absent array logs an empty length.
            Console.WriteLine("指令长度：PorchLightParam：" + PorchLightParam?.Length.ToString() + "ContingencyModel:"
                + ContingencyModel?.Length.ToString() + "TimeShareDim:" + TimeShareDim?.Length.ToString());
            // The 97 fixed bytes are indices 0 to 94 plus two checksum bytes; byte 9 = 85 plus the
            // tails, again the frame size minus 12.
            Byte[] Power_Command = new Byte[97+ PorchLightLength]; // 共97 Bytes

            // Setting byte 9 before the header bytes is harmless because the checksum is computed
            // only after every byte is filled.
            Power_Command[9] = (byte)(85+ PorchLightLength);
            Power_Command[0] = 0x00;
            Power_Command[1] = 0x03;
            Power_Command[2] = 0x00;
            Power_Command[3] = 0x01;
            Power_Command[4] = 0x06;
            Power_Command[5] = 0x03;
            Power_Command[6] = 0x00;
            Power_Command[7] = 0x80;
            Power_Command[8] = 0x00;
            Power_Command[10] = 0x00;

            #region 参数重赋值
            Power_Command[11] = 0x20;   // "定值功能”"LO-SCENE-OLC 恒功"”的“低功共用字”
            Power_Command[12] = 0x40;   // "定值功能”"LO-SCENE-OLC 恒功"”的“高功共用字”
            Power_Command[13] = 0x00;
            Power_Command[14] = 0x00;
            Power_Command[15] = Convert.ToByte((HomeForm.FrmMy.Power >> 8) & 0xff);   // 设定功率值H 
            // Masking with 0xff before Convert.ToByte yields the same low 8 bits that
            // Write_Box_Status gets from a (byte) cast.
            Power_Command[16] = Convert.ToByte(HomeForm.FrmMy.Power & 0xff);     // 设定功带值L 
            Power_Command[17] = Convert.ToByte((HomeForm.FrmMy.Volt_Max >> 8) & 0xff);// 最大电压H 
            Power_Command[18] = Convert.ToByte(HomeForm.FrmMy.Volt_Max & 0xff);    // 最大电压L 
            Power_Command[19] = (byte)MAXH;                   // 时间最大值 90
            Power_Command[20] = (byte)MAXL;                   // 时间最大值 90
            Power_Command[21] = 0x00;   // 动作类型      低   高
            Power_Command[22] = 0x00;   //   0 0 : OFF↓OFF↓OFF
            Power_Command[23] = 0x00;   //   0 1 : SCENE↓OFF↓SCENE↓OFF
            Power_Command[24] = 0x00;   //   1 0 : LO↑↓HI↓LO
            Power_Command[25] = 0x00;
            // The same turnOn, turnMax and turnOff byte pairs as in Write_Box_Status, here at 25
            // to 30 with zero high bytes.
            Power_Command[26] = (byte)turnOn; // PIR场景灯开抑制时间
            Power_Command[27] = 0x00;
            Power_Command[28] = (byte)turnMax; // PIR+OLC延时时间上限
            Power_Command[29] = 0x00;
            Power_Command[30] = (byte)turnOff; // PIR+OLC延时关闭时间上限
            Power_Command[31] = 0x00;
            // TimerPmwArray maps to frame index = array index + 31, with zeros where the array
            // index is divisible by 4 and at 61; the array needs at least 30 entries.
            Power_Command[32] = HomeForm.FrmMy.TimerPmwArray[1];
            Power_Command[33] = HomeForm.FrmMy.TimerPmwArray[2];
            Power_Command[34] = HomeForm.FrmMy.TimerPmwArray[3];
            Power_Command[35] = 0;
            Power_Command[36] = HomeForm.FrmMy.TimerPmwArray[5];
            Power_Command[37] = HomeForm.FrmMy.TimerPmwArray[6];
            Power_Command[38] = HomeForm.FrmMy.TimerPmwArray[7];
            Power_Command[39] = 0x00;
            Power_Command[40] = HomeForm.FrmMy.TimerPmwArray[9];
            Power_Command[41] = HomeForm.FrmMy.TimerPmwArray[10];
            Power_Command[42] = HomeForm.FrmMy.TimerPmwArray[11];
            Power_Command[43] = 0;
            Power_Command[44] = HomeForm.FrmMy.TimerPmwArray[13];
            Power_Command[45] = HomeForm.FrmMy.TimerPmwArray[14];
            Power_Command[46] = HomeForm.FrmMy.TimerPmwArray[15];
            Power_Command[47] = 0;
            Power_Command[48] = HomeForm.FrmMy.TimerPmwArray[17];
            Power_Command[49] = HomeForm.FrmMy.TimerPmwArray[18];
            Power_Command[50] = HomeForm.FrmMy.TimerPmwArray[19];
            Power_Command[51] = 0;
            Power_Command[52] = HomeForm.FrmMy.TimerPmwArray[21];
            Power_Command[53] = HomeForm.FrmMy.TimerPmwArray[22];
            Power_Command[54] = HomeForm.FrmMy.TimerPmwArray[23];
            Power_Command[55] = 0;
            Power_Command[56] = HomeForm.FrmMy.TimerPmwArray[25];
            Power_Command[57] = HomeForm.FrmMy.TimerPmwArray[26];
            Power_Command[58] = HomeForm.FrmMy.TimerPmwArray[27];
            Power_Command[59] = 0;
            Power_Command[60] = HomeForm.FrmMy.TimerPmwArray[29];
            Power_Command[61] = 0x00;
            // The OLC flag goes to index 62 here.
            if ((bool)Intent.dict[Intent.isOLCEnable])
                Power_Command[62] = 0x01; //  OLC开启
            else
                Power_Command[62] = 0x00;

            // Seven time-high, time-low, 0, dim groups fill 63 to 90 under the same parse and
            // range rules as in Write_Box_Status.
            Power_Command[63] = Convert.ToByte(Convert.ToInt32(OLCSetting_Time[0]) / 256);
            Power_Command[64] = Convert.ToByte(Convert.ToInt32(OLCSetting_Time[0]) % 256);
            Power_Command[65] = 0x00;
            Power_Command[66] = Convert.ToByte(dim[0]);
            Power_Command[67] = Convert.ToByte(Convert.ToInt32(OLCSetting_Time[1]) / 256);
            Power_Command[68] = Convert.ToByte(Convert.ToInt32(OLCSetting_Time[1]) % 256);
            Power_Command[69] = 0x00;
            Power_Command[70] = Convert.ToByte(dim[1]);
            Power_Command[71] = Convert.ToByte(Convert.ToInt32(OLCSetting_Time[2]) / 256);
            Power_Command[72] = Convert.ToByte(Convert.ToInt32(OLCSetting_Time[2]) % 256);
            Power_Command[73] = 0x00;
            Power_Command[74] = Convert.ToByte(dim[2]);
            Power_Command[75] = Convert.ToByte(Convert.ToInt32(OLCSetting_Time[3]) / 256);
            Power_Command[76] = Convert.ToByte(Convert.ToInt32(OLCSetting_Time[3]) % 256);
            Power_Command[77] = 0x00;
            Power_Command[78] = Convert.ToByte(dim[3]);
            Power_Command[79] = Convert.ToByte(Convert.ToInt32(OLCSetting_Time[4]) / 256);
            Power_Command[80] = Convert.ToByte(Convert.ToInt32(OLCSetting_Time[4]) % 256);
            Power_Command[81] = 0x00;
            Power_Command[82] = Convert.ToByte(dim[4]);
            Power_Command[83] = Convert.ToByte(Convert.ToInt32(OLCSetting_Time[5]) / 256);
            Power_Command[84] = Convert.ToByte(Convert.ToInt32(OLCSetting_Time[5]) % 256);
            Power_Command[85] = 0x00;
            Power_Command[86] = Convert.ToByte(dim[5]);
            Power_Command[87] = Convert.ToByte(Convert.ToInt32(OLCSetting_Time[6]) / 256);
            Power_Command[88] = Convert.ToByte(Convert.ToInt32(OLCSetting_Time[6]) % 256);
            Power_Command[89] = 0x00;
            Power_Command[90] = Convert.ToByte(dim[6]);

            // With OLC disabled, the four operating-time bytes go out as 0xff and Operating_Time
            // is not read, so it may then be null or short.
            if ((bool)Intent.dict[Intent.isOLCEnable])
            {
               
                Power_Command[91] = Operating_Time[0];
                Power_Command[92] = Operating_Time[1];
                Power_Command[93] = Operating_Time[2];
                Power_Command[94] = Operating_Time[3];
            }
            else
            {
                Power_Command[91] = 0xff;
                Power_Command[92] = 0xff;
                Power_Command[93] = 0xff;
                Power_Command[94] = 0xff;
            }

            // The tails start at 95 here, porch first and then contingency, or contingency alone
            // at 95.
            if (PorchLightParam != null)
            {
                Array.Copy(PorchLightParam, 0, Power_Command, 95, PorchLightParam.Length);

                if (ContingencyModel != null)
                {
                    Array.Copy(ContingencyModel, 0, Power_Command, 95 + PorchLightParam.Length, ContingencyModel.Length);
                }
            }
            else
            {
                if (ContingencyModel != null)
                {
                    Array.Copy(ContingencyModel, 0, Power_Command, 95, ContingencyModel.Length);
                }
            }


            #endregion

            // The checksum covers all bytes before the last two slots, whatever the tail length.
            Power_Command[Power_Command.Length - 2] = (byte)(((SerialPortBox.ToModbus(Power_Command, Power_Command.Length - 2)) & 0xff00) >> 8);
            Power_Command[Power_Command.Length - 1] = (byte)((SerialPortBox.ToModbus(Power_Command, Power_Command.Length - 2)) & 0xff);

            SerialPort.Send(Power_Command);
            System.Threading.Thread.Sleep(50);
            return ReciveResponseDate();

        }

        /// <summary>
        /// 读功率盒寄存器数值
        /// </summary>
        /// <returns></returns>
        public Byte[] Read_Power_Status()
        {
            // Sends a request identical byte for byte to Read_ROM_Parameter_Online's, but returns
            // the raw reply from ReciveResponseDate_z without filling myByteRcArray or touching
            // the OLC flag.
            Byte[] Power_Command = new Byte[14];


            Console.WriteLine("读取设定参数(0300)离线:");
            Power_Command[0] = 0x00;
            Power_Command[1] = 0x04;
            Power_Command[2] = 0x00;
            Power_Command[3] = 0x01;
            Power_Command[4] = 0x03;
            Power_Command[5] = 0x02;
            Power_Command[6] = 0x08;
            Power_Command[7] = 0x80;
            Power_Command[8] = 0x00;
            Power_Command[9] = 0x02;
            Power_Command[10] = 0x00;
            Power_Command[11] = 0x00;
            Power_Command[12] = (byte)(((SerialPortBox.ToModbus(Power_Command, Power_Command.Length - 2)) & 0xff00) >> 8);
            Power_Command[13] = (byte)((SerialPortBox.ToModbus(Power_Command, Power_Command.Length - 2)) & 0xff);

            SerialPort.Send(Power_Command);

            System.Threading.Thread.Sleep(50);
            return ReciveResponseDate_z();

        }
        /// <summary>
        ///  写设定盒 功率 
        /// </summary>
        /// <returns></returns>
        public bool Write_SettingBox_Parameter()
        {
            // A 17-byte write with 0x05,0x02 in bytes 5 to 6 and a fixed five-byte payload at 10
            // to 14; nothing from the caller enters the frame.
            Byte[] Power_Command = new Byte[17];

            Console.WriteLine("写入校准参数(0502)在线:");
            Power_Command[0] = 0x00;
            Power_Command[1] = 0x06;
            Power_Command[2] = 0x00;
            Power_Command[3] = 0x01;
            Power_Command[4] = 0x06;
            Power_Command[5] = 0x05;
            Power_Command[6] = 0x02;
            Power_Command[7] = 0x80;
            Power_Command[8] = 0x00;
            Power_Command[9] = 0x05;
            Power_Command[10] = 0x00;
            Power_Command[11] = 0x00;
            Power_Command[12] = 0x06;
            Power_Command[13] = 0x03;
            Power_Command[14] = 0xE8;
            Power_Command[15] = (byte)(((SerialPortBox.ToModbus(Power_Command, Power_Command.Length - 2)) & 0xff00) >> 8);
            Power_Command[16] = (byte)((SerialPortBox.ToModbus(Power_Command, Power_Command.Length - 2)) & 0xff);

            SerialPort.Send(Power_Command);

            System.Threading.Thread.Sleep(50);
            return ReciveResponseDate();

        }

        public Byte[] ReadDriverSupportFunc()
        {
            // A 17-byte read with 0x02,0x05 in bytes 5 to 6 and five zero payload bytes. It
            // returns the raw reply, null on timeout or bad length, or the short error chunk when
            // byte 7 is 0x83.
            Byte[] Power_Command = new Byte[17];            
            Power_Command[0] = 0x00;
            Power_Command[1] = 0x04;
            Power_Command[2] = 0x00;
            Power_Command[3] = 0x01;
            Power_Command[4] = 0x03;
            Power_Command[5] = 0x02;
            Power_Command[6] = 0x05;
            Power_Command[7] = 0x80;
            Power_Command[8] = 0x00;
            Power_Command[9] = 0x05;
            Power_Command[10] = 0x00;
            Power_Command[11] = 0x00;
            Power_Command[12] = 0x00;
            Power_Command[13] = 0x00;
            Power_Command[14] = 0x00;
            Power_Command[15] = (byte)(((SerialPortBox.ToModbus(Power_Command, Power_Command.Length - 2)) & 0xff00) >> 8);
            Power_Command[16] = (byte)((SerialPortBox.ToModbus(Power_Command, Power_Command.Length - 2)) & 0xff);
            SerialPort.Send(Power_Command);
            System.Threading.Thread.Sleep(50);
            return ReciveResponseDate_z();
        }

        public Byte[] ReadPorchLightConfig()
        {
            // A 22-byte read with 0x06,0x04 in bytes 5 to 6; byte 9 = 10 matches the ten zero
            // payload bytes at 10 to 19.
            Byte[] Power_Command = new Byte[22];

            Power_Command[0] = 0x00;
            Power_Command[1] = 0x04;
            Power_Command[2] = 0x00;
            Power_Command[3] = 0x01;
            Power_Command[4] = 0x03;
            Power_Command[5] = 0x06;
            Power_Command[6] = 0x04;
            Power_Command[7] = 0x80;
            Power_Command[8] = 0x00;
            Power_Command[9] = 0x0A;
            Power_Command[10] = 0x00;
            Power_Command[11] = 0x00;
            Power_Command[12] = 0x00;
            Power_Command[13] = 0x00;
            Power_Command[14] = 0x00;
            Power_Command[15] = 0x00;
            Power_Command[16] = 0x00;
            Power_Command[17] = 0x00;
            Power_Command[18] = 0x00;
            Power_Command[19] = 0x00;
            Power_Command[20] = (byte)(((SerialPortBox.ToModbus(Power_Command, Power_Command.Length - 2)) & 0xff00) >> 8);
            Power_Command[21] = (byte)((SerialPortBox.ToModbus(Power_Command, Power_Command.Length - 2)) & 0xff);

            SerialPort.Send(Power_Command);

            System.Threading.Thread.Sleep(50);
            return ReciveResponseDate_z();
        }

        public void WritePorchLightConfig(int[] date)
        {
            Byte[] Power_Command = new Byte[22];
            // With fewer than seven values it returns before anything is sent; entries after the
            // seventh are ignored.
            if (date.Length < 7)
            {
                return;
            }
            Power_Command[0] = 0x00;
            Power_Command[1] = 0x04;
            Power_Command[2] = 0x00;
            Power_Command[3] = 0x01;
            Power_Command[4] = 0x06;
            Power_Command[5] = 0x06;
            Power_Command[6] = 0x04;
            Power_Command[7] = 0x80;
            Power_Command[8] = 0x00;
            Power_Command[9] = 0x0A;
            Power_Command[10] = 0x00;
            // Five values go out as their low byte alone, while date[2] and date[5] take two bytes
            // each, high first, so date[2] = 300 becomes 0x01, 0x2C.
            Power_Command[11] = (byte)date[0];
            Power_Command[12] = (byte)date[1];
            Power_Command[13] = (byte)((date[2]&0xff00)>>8);
            Power_Command[14] = (byte)(date[2]);
            Power_Command[15] = (byte)date[3];
            Power_Command[16] = (byte)date[4];
            Power_Command[17] = (byte)((date[5] & 0xff00)>>8);
            Power_Command[18] = (byte)(date[5]);
            Power_Command[19] = (byte)date[6];
            Power_Command[20] = (byte)(((SerialPortBox.ToModbus(Power_Command, Power_Command.Length - 2)) & 0xff00) >> 8);
            Power_Command[21] = (byte)((SerialPortBox.ToModbus(Power_Command, Power_Command.Length - 2)) & 0xff);

            SerialPort.Send(Power_Command);

            System.Threading.Thread.Sleep(50);
            // The reply is collected but not returned, so the caller gets no result for the write.
            ReciveResponseDate_z();
        }

        public void setOperatMode(int modeId)
        {          
            // Writes modeId's low byte at index 11 of a 14-byte request with 0x06,0x00 in bytes 5
            // to 6; like WritePorchLightConfig, it collects the reply without returning it.
            Byte[] Power_Command = new Byte[14];

            Power_Command[0] = 0x00;
            Power_Command[1] = 0x06;
            Power_Command[2] = 0x00;
            Power_Command[3] = 0x01;
            Power_Command[4] = 0x06;
            Power_Command[5] = 0x06;
            Power_Command[6] = 0x00;
            Power_Command[7] = 0x80;
            Power_Command[8] = 0x00;
            Power_Command[9] = 0x02;
            Power_Command[10] = 0x00;
            Power_Command[11] = (byte)modeId;
            Power_Command[12] = (byte)(((SerialPortBox.ToModbus(Power_Command, Power_Command.Length - 2)) & 0xff00) >> 8);
            Power_Command[13] = (byte)((SerialPortBox.ToModbus(Power_Command, Power_Command.Length - 2)) & 0xff);

            SerialPort.Send(Power_Command);

            System.Threading.Thread.Sleep(50);
            ReciveResponseDate_z();
        }

        /// <summary>
        /// 读取调光模式
        /// </summary>
        /// <returns></returns>
        public Byte[] ReadOperatMode(Byte isOnline = 0x01)
        {
            // isOnline goes into byte 3 and defaults to 0x01; bytes 5 to 6 are 0x06,0x00, the same
            // as setOperatMode's write.
            Byte[] Power_Command = new Byte[14];
            Power_Command[0] = 0x00;
            Power_Command[1] = 0x06;
            Power_Command[2] = 0x00;
            Power_Command[3] = isOnline;
            Power_Command[4] = 0x03;
            Power_Command[5] = 0x06;
            Power_Command[6] = 0x00;
            Power_Command[7] = 0x80;
            Power_Command[8] = 0x00;
            Power_Command[9] = 0x02;
            Power_Command[10] = 0x00;
            Power_Command[11] = 0x00;
            Power_Command[12] = (byte)(((SerialPortBox.ToModbus(Power_Command, Power_Command.Length - 2)) & 0xff00) >> 8);
            Power_Command[13] = (byte)((SerialPortBox.ToModbus(Power_Command, Power_Command.Length - 2)) & 0xff);
            // Returns null without sending when Dispose has cleared SerialPort.
            if (SerialPort != null)
            {
                SerialPort.Send(Power_Command);
            }
           else
            {
                return null;
            }

            System.Threading.Thread.Sleep(50);
            return ReciveResponseDate_z();
        }

        /// <summary>
        /// 读应急模块开关
        /// </summary>
        /// <returns></returns>
        public Byte[] ReadContingencyModel()
        {
            // A 15-byte read with 0x07,0x02 in bytes 5 to 6, whose three payload bytes are fixed
            // at 0x00,0x01,0x0F.
            Byte[] Power_Command = new Byte[15];
            Power_Command[0] = 0x00;
            Power_Command[1] = 0x04;
            Power_Command[2] = 0x00;
            Power_Command[3] = 0x01;
            Power_Command[4] = 0x03;
            Power_Command[5] = 0x07;
            Power_Command[6] = 0x02;
            Power_Command[7] = 0x80;
            Power_Command[8] = 0x00;
            Power_Command[9] = 0x03;
            Power_Command[10] = 0x00;
            Power_Command[11] = 0x01;
            Power_Command[12] = 0x0F;
            Power_Command[13] = (byte)(((SerialPortBox.ToModbus(Power_Command, Power_Command.Length - 2)) & 0xff00) >> 8);
            Power_Command[14] = (byte)((SerialPortBox.ToModbus(Power_Command, Power_Command.Length - 2)) & 0xff);
            SerialPort.Send(Power_Command);

            System.Threading.Thread.Sleep(50);
            return ReciveResponseDate_z();
        }

        /// <summary>
        /// 写应急模块开关
        /// </summary>
        /// <returns></returns>
        public Byte[] WriteContingencyModel(byte[] value)
        {
            Byte[] Power_Command = new Byte[15];
            Power_Command[0] = 0x00;
            Power_Command[1] = 0x04;
            Power_Command[2] = 0x00;
            Power_Command[3] = 0x01;
            Power_Command[4] = 0x06;
            Power_Command[5] = 0x07;
            Power_Command[6] = 0x02;
            Power_Command[7] = 0x80;
            Power_Command[8] = 0x00;
            Power_Command[9] = 0x03;
            Power_Command[10] = 0x00;
            // value needs at least two entries; only value[0] and value[1] are sent, after the
            // 0x00 at index 10.
            Power_Command[11] = value[0];
            Power_Command[12] = value[1];
            Power_Command[13] = (byte)(((SerialPortBox.ToModbus(Power_Command, Power_Command.Length - 2)) & 0xff00) >> 8);
            Power_Command[14] = (byte)((SerialPortBox.ToModbus(Power_Command, Power_Command.Length - 2)) & 0xff);
            SerialPort.Send(Power_Command);

            System.Threading.Thread.Sleep(50);
            return ReciveResponseDate_z();
        }

        /// <summary>
        /// 读取分时调光
        /// </summary>
        /// <returns></returns>
        public Byte[] ReadTimeShareDim(Byte isOnline = 0x01)
        {
            // A 15-byte read with 0x07,0x04 in bytes 5 to 6; isOnline selects byte 3, as in
            // WriteTimeShareDim.
            Byte[] Power_Command = new Byte[15];
            Power_Command[0] = 0x00;
            Power_Command[1] = 0x04;
            Power_Command[2] = 0x00;
            Power_Command[3] = isOnline;
            Power_Command[4] = 0x03;
            Power_Command[5] = 0x07;
            Power_Command[6] = 0x04;
            Power_Command[7] = 0x80;
            Power_Command[8] = 0x00;
            Power_Command[9] = 0x27;
            Power_Command[10] = 0x00;
            Power_Command[11] = 0x00;
            Power_Command[12] = 0x00;
            Power_Command[13] = (byte)(((SerialPortBox.ToModbus(Power_Command, Power_Command.Length - 2)) & 0xff00) >> 8);
            Power_Command[14] = (byte)((SerialPortBox.ToModbus(Power_Command, Power_Command.Length - 2)) & 0xff);
            SerialPort.Send(Power_Command);
           
            System.Threading.Thread.Sleep(50);
            return ReciveResponseDate_z();
        }

        /// <summary>
        /// 写分时调光
        /// </summary>
        /// <returns></returns>
        public Byte[] WriteTimeShareDim(Byte[] TimeShare, Byte isOnline = 0x01)
        {
            Byte[] Power_Command = new Byte[51];

            Power_Command[0] = 0x00;
            Power_Command[1] = 0x04;
            Power_Command[2] = 0x00;
            Power_Command[3] = isOnline;
            Power_Command[4] = 0x06;
            Power_Command[5] = 0x07;
            Power_Command[6] = 0x04;
            Power_Command[7] = 0x80;
            Power_Command[8] = 0x00;
            Power_Command[9] = 0x27;
            Power_Command[10] = 0x00;
            // Exactly 38 bytes are taken from TimeShare, filling 11 to 48, so a shorter array
            // throws IndexOutOfRangeException before anything is sent. With the 0x00 at 10 that
            // makes 39, the 0x27 in byte 9.
            for(int i = 0; i < 38; i++)
                Power_Command[11+ i] = TimeShare[i];
            Power_Command[49] = (byte)(((SerialPortBox.ToModbus(Power_Command, Power_Command.Length - 2)) & 0xff00) >> 8);
            Power_Command[50] = (byte)((SerialPortBox.ToModbus(Power_Command, Power_Command.Length - 2)) & 0xff);
          
            SerialPort.Send(Power_Command);
          
            System.Threading.Thread.Sleep(50);
            return ReciveResponseDate_z();
        }
        /// <summary>
        /// 光照度调光方式：
        /// 0: OLC
        /// 1：HOLD LUX
        /// 2: DUAL LUX
        /// </summary>
        /// <returns></returns>
        public Byte[] ReadLightAdjustmentMethod(Byte isOnline = 0x01)
        {
            // A 14-byte read with 0x07,0x06 in bytes 5 to 6 and a payload of 0x00,0x01; the raw
            // reply comes back from ReciveResponseDate_z.
            Byte[] Power_Command = new Byte[14];

            Power_Command[0] = 0x00;
            Power_Command[1] = 0x06;
            Power_Command[2] = 0x00;
            Power_Command[3] = isOnline;
            Power_Command[4] = 0x03;
            Power_Command[5] = 0x07;
            Power_Command[6] = 0x06;
            Power_Command[7] = 0x80;
            Power_Command[8] = 0x00;
            Power_Command[9] = 0x02;
            Power_Command[10] = 0x00;
            Power_Command[11] = 0x01;
            Power_Command[12] = (byte)(((SerialPortBox.ToModbus(Power_Command, Power_Command.Length - 2)) & 0xff00) >> 8);
            Power_Command[13] = (byte)((SerialPortBox.ToModbus(Power_Command, Power_Command.Length - 2)) & 0xff);
           
            SerialPort.Send(Power_Command);
           
            System.Threading.Thread.Sleep(50);
            return ReciveResponseDate_z();
        }

        /// <summary>
        /// 光照度调光方式：
        /// 0: OLC
        /// 1：HOLD LUX
        /// 2: DUAL LUX
        /// </summary>
        /// <returns></returns>
        public Byte[] WriteLightAdjustmentMethod(int status, Byte isOnline = 0x01)
        {
            Byte[] Power_Command = new Byte[14];

            Power_Command[0] = 0x00;
            Power_Command[1] = 0x06;
            Power_Command[2] = 0x00;
            Power_Command[3] = isOnline;
            Power_Command[4] = 0x06;
            Power_Command[5] = 0x07;
            Power_Command[6] = 0x06;
            Power_Command[7] = 0x80;
            Power_Command[8] = 0x00;
            Power_Command[9] = 0x02;
            Power_Command[10] = 0x00;
            // Only the low byte of status is sent, and the value is not checked against the listed
            // methods.
            Power_Command[11] = (byte)status;
            Power_Command[12] = (byte)(((SerialPortBox.ToModbus(Power_Command, Power_Command.Length - 2)) & 0xff00) >> 8);
            Power_Command[13] = (byte)((SerialPortBox.ToModbus(Power_Command, Power_Command.Length - 2)) & 0xff);
            
            SerialPort.Send(Power_Command);
           
            System.Threading.Thread.Sleep(50);
            return ReciveResponseDate_z();
        }

        public Byte[] WriteTemperatureMethod(Byte[] datas, Byte isOnline = 0x01)
        {
            Byte[] Power_Command = new Byte[29];
            Power_Command[0] = 0x00;
            Power_Command[1] = 0x06;
            Power_Command[2] = 0x00;
            Power_Command[3] = isOnline;
            Power_Command[4] = 0x06;
            Power_Command[5] = 0x08;
            Power_Command[6] = 0x02;
            Power_Command[7] = 0x80;
            Power_Command[8] = 0x00;
            Power_Command[9] = 0x11;
            Power_Command[10] = 0x00;
            // 16 bytes from datas fill 11 to 26; with the 0x00 at 10 that is the 17 (0x11) in byte
            // 9, and a shorter array throws before sending.
            for (int i = 0; i < 16; i++)
                Power_Command[11+i] = datas[i];
            Power_Command[27] = (byte)(((SerialPortBox.ToModbus(Power_Command, Power_Command.Length - 2)) & 0xff00) >> 8);
            Power_Command[28] = (byte)((SerialPortBox.ToModbus(Power_Command, Power_Command.Length - 2)) & 0xff);
           
            SerialPort.Send(Power_Command);
           
            // Waits 400 ms instead of the usual 50 before polling.
            System.Threading.Thread.Sleep(400);
            return ReciveResponseDate_z();
        }

        public Byte[] ReadTemperatureMethod(Byte isOnline = 0x01)
        {
            // A 15-byte read with 0x08,0x02 in bytes 5 to 6, the same pair WriteTemperatureMethod
            // writes.
            Byte[] Power_Command = new Byte[15];
            Power_Command[0] = 0x00;
            Power_Command[1] = 0x06;
            Power_Command[2] = 0x00;
            Power_Command[3] = isOnline;
            Power_Command[4] = 0x3;
            Power_Command[5] = 0x8;
            Power_Command[6] = 0x02;
            Power_Command[7] = 0x80;
            Power_Command[8] = 0x00;
            Power_Command[9] = 0x11;
            Power_Command[10] = 0x00;
            Power_Command[11] = 0x00;
            Power_Command[12] = 0x00;
            Power_Command[13] = (byte)(((SerialPortBox.ToModbus(Power_Command, Power_Command.Length - 2)) & 0xff00) >> 8);
            Power_Command[14] = (byte)((SerialPortBox.ToModbus(Power_Command, Power_Command.Length - 2)) & 0xff);
            
            SerialPort.Send(Power_Command);
          
            System.Threading.Thread.Sleep(50);
            return ReciveResponseDate_z();
        }

       
        /// <summary>
        /// Collects one reply frame into myByteRcArray and reports whether it arrived whole and
        /// without the 0x83 marker at index 7. The frame size comes from the first chunk as byte 9
        /// plus 12, later chunks are appended until that size is reached, and a timeout, a first
        /// chunk longer than the size or an overrun all give false.
        /// </summary>
        private bool ReciveResponseDate()
        {
            bool isReceived = false;
            int tcount = 0;
            int dat_length = 0;
            int revicedCount = 0;
            byte[] revData = null;

            revData = SerialPort.Receive();//接收数据
          
            // A chunk of nine bytes or fewer is dropped and replaced by the next read, since index
            // 9 is needed for the length. After the first read there are up to 31 more, each
            // followed by 100 ms, so about 3.1 s pass before giving up.
            while (true)
            {
                if (revData != null && revData.Length>9)
                    break;
                if (tcount > 30)
                {
                    Console.WriteLine("指令连续30次数据接收空！");
                    return isReceived;

                }
                revData = SerialPort.Receive();
                tcount++;
                System.Threading.Thread.Sleep(100);
            }

            // An error marker in the first chunk ends the call at once, without touching
            // myByteRcArray or pausing.
            if (revData[7] == 0x83)
                return false;

            // This is the same rule the request builders follow: byte 9 counts index 10 up to the
            // byte before the checksum, so byte 9 = 0x02 means a 14-byte frame.
            dat_length = revData[9] + 12;
            byte[] revData_t = new byte[dat_length];

            revicedCount = revData.Length;
            // A first chunk longer than the declared frame gives false, and nothing is stored.
            if (dat_length < revicedCount)
            {
                Console.WriteLine("数据异常：QXR!");
                return false;
            }
            Array.Copy(revData, 0, revData_t, 0, revicedCount);
            try
            {
                // If the first chunk is short, the rest of the frame is appended from later reads.
                // There are up to 31 extra reads 10 ms apart. A chunk that overruns revData_t
                // throws, and the catch below leaves isReceived false.
                if (revData.Length != dat_length)
                {
                    Console.WriteLine("数据接收不完整，开始校准！");
                    int packCount = 0;
                    while (revicedCount < dat_length)
                    {
                        revData = SerialPort.Receive();//接收数据

                        if (revData != null)
                        {
                            Array.Copy(revData, 0, revData_t, revicedCount, revData.Length);
                            revicedCount += revData.Length;
                        }

                        if (packCount > 30)
                        {
                            Console.WriteLine("循环组包连续30次未接收完整退出！");
                            return false;
                        }
                        System.Threading.Thread.Sleep(10);
                        packCount++;
                    }
                    // When the loop ends normally, revicedCount equals dat_length exactly, because
                    // a chunk that would run past the end throws instead.
                    if(revicedCount== dat_length)
                    {
                        // myByteRcArray holds 165 bytes, so a frame longer than that throws here
                        // and is caught below, leaving isReceived false.
                        Array.Copy(revData_t, 0, myByteRcArray, 0, revData_t.Length);
                        isReceived = true;
                    }                    

                }
                else
                {
                    // A first chunk of exactly dat_length bytes is the whole frame and is stored
                    // at once.
                    Array.Copy(revData_t, 0, myByteRcArray, 0, revData_t.Length);
                    isReceived = true;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("数据格式错误，类型：" + e.Message);
            }
            // The marker is checked again on the stored buffer, at the same index 7 as in the
            // first chunk.
            if (isReceived)
            {
                if (myByteRcArray[7] == 0x83)
                    isReceived = false;
            }
            
            // Logs myByteRcArray only up to the new frame's length, ignoring leftover bytes beyond
            // it.
            Console.WriteLine("ReceiveFinish：" + ControlUntil.byteToString(myByteRcArray, revData_t.Length));
            // Only paths that reach the end pause here; the early returns above skip the pause.
            SetTimer(timer);
            return isReceived;
        }

        /// <summary>
        /// ReciveResponseDate_z
        /// </summary>
        /// <returns></returns>
        private byte[] ReciveResponseDate_z()
        {
            // Uses the same framing rules as ReciveResponseDate but returns its own revData_t
            // instead of filling myByteRcArray. It returns null on timeout, on a first chunk
            // longer than byte 9 plus 12, or when assembly does not finish.
            bool isReceived = false;
            int tcount = 0;
            int dat_length = 0;
            int revicedCount = 0;
            byte[] revData = null;

            revData = SerialPort.Receive();//接收数据
            // Polling here is 30 ms apart, with up to 31 retries after the first read, about 0.93
            // s in all.
            while (true)
            {
                if (revData != null && revData.Length > 9)
                    break;
                if (tcount > 30)
                {
                    Console.WriteLine("指令连续30次数据接收空！");
                    return null;

                }
                revData = SerialPort.Receive();
                tcount++;
                System.Threading.Thread.Sleep(30);
            }
            // The error chunk itself is returned, not null, so callers must check index 7; it may
            // also be shorter than a full frame.
            if (revData[7] == 0x83)//错误信号
            {
                
                return revData;
            }
               

            // As in ReciveResponseDate, byte 9 = 0x0A means a 22-byte frame, the size
            // ReadPorchLightConfig's reply is expected to have.
            dat_length = revData[9] + 12;
            byte[] revData_t = new byte[dat_length];

            revicedCount = revData.Length;
            if (dat_length < revicedCount)
            {
                Console.WriteLine("数据异常：QXR!");
                return null;
            }
            Array.Copy(revData, 0, revData_t, 0, revicedCount);
            try
            {
                if (revData.Length != dat_length)
                {
                    Console.WriteLine("数据接收不完整，开始校准！");
                    int packCount = 0;
                    while (revicedCount < dat_length)
                    {
                        revData = SerialPort.Receive();//接收数据
                        if (revData != null)
                        {
                            Array.Copy(revData, 0, revData_t, revicedCount, revData.Length);
                            revicedCount += revData.Length;
                        }
                        // The 32nd further read, when packCount has reached 31, ends the call with
                        // null right after its bytes are appended, so assembly gets at most 32
                        // reads 10 ms apart.
                        if (packCount > 30)
                        {
                            Console.WriteLine("循环组包连续30次未接收完整退出！");
                            return null;
                        }
                        System.Threading.Thread.Sleep(10);
                        packCount++;
                    }
                    if (revicedCount == dat_length)
                    {
                        
                        isReceived = true;
                    }

                }
                else
                {
                   
                    isReceived = true;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("数据格式错误，类型：" + e.Message);
            }
            if (isReceived)
            {
                if (myByteRcArray[7] == 0x83)
                {
                   return null;
                }
            }

            // If the exception path left isReceived false, the partly filled revData_t is not a
            // frame, so null is returned as for the other failures.
            Console.WriteLine("ReceiveFinishZ：" + ControlUntil.byteToString(revData_t, revData_t.Length));
            // Only paths that reach the end pause here; the early returns above skip it.
            SetTimer(timer);
            return isReceived ? revData_t : null;
        }

       
    }
}

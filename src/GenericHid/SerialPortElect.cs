/*
 * Adapts a System.IO.Ports serial port to the ModBusWrapper contract and collects incoming bytes
 * in one shared list. Connect applies the line settings and opens the port, and from then on the
 * DataReceived handler appends each chunk it reads to the list. Receive returns everything
 * gathered so far and empties the list. Send first discards unread bytes, so a later Receive sees
 * only data that arrived after that send. Dispose closes the port.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using GenericHid.Util;

namespace GenericHid
{
    class SerialPortElect : ModBusWrapper,IDisposable
    {
        SerialPort sp1 = new SerialPort();
        List<byte> serialData = new List<byte>(1024);
        string COM_new = "";
        int baudRate = 0;
        /// <summary>
        /// Only stores the port name and baud rate; nothing is opened until Connect.
        /// </summary>
        public SerialPortElect(string COM,int BaudRate)
        {
            COM_new = COM;
            baudRate = BaudRate;

        }
        /// <summary>
        /// Returns 0 when the port opens and -1 if GetPortNames yields null. It returns 1 when any
        /// setting or Open throws, for example when the name does not exist or the port is in use.
        /// </summary>
        public override int Connect()
        {
            try
            {
                string[] portNames = SerialPort.GetPortNames();
                if (portNames == null)
                {
                    Console.WriteLine("本机没有串口！", "Error");
                    return -1;
                }
                Console.WriteLine("打开串口：" + COM_new);
                //串口基本参数设置  
                sp1.PortName = COM_new;
                sp1.BaudRate = baudRate;
                sp1.DataBits = 8;
                sp1.StopBits = StopBits.One;
                sp1.Parity = Parity.None;
                sp1.DataReceived += new SerialDataReceivedEventHandler(Sp1_DataReceived);//DataReceive事件委托  
                sp1.WriteTimeout = 2000;
                sp1.DtrEnable = true;
                sp1.RtsEnable = true;
                sp1.ReadTimeout = 1000;
                //打开串口  
                sp1.Open();

                return 0;
            }
            catch
            {
                return 1;
            }
        }
        public override byte[] Receive()
        {
            // The copy and the clear hold the list's lock, so no byte the event adds between them
            // is lost.
            lock (serialData)
            {
                int bufferLen = serialData.Count;
                if (bufferLen > 0)
                {
                    byte[] receivedData = serialData.ToArray();
                    Console.WriteLine("Receive:" + ControlUntil.byteToString(receivedData, receivedData.Length));
                    serialData.Clear();
                    return receivedData;
                }
            }
            // Returns null, not an empty array, when nothing has arrived since the last call, so
            // callers must check for it.
            return null;
        }
        public override void Send(byte[] data)
        {
            lock (serialData)
            {
                // Drops leftover bytes under the same lock the event handler uses, so stale data
                // cannot be read as the answer to this frame.
                if (serialData.Count > 0)
                {
                    serialData.Clear();
                    Console.WriteLine( "缓存区清空！");
                }
            }
            try
            {
                // Every send waits 200 ms first, on the caller's thread.
                Thread.Sleep(200);
                sp1.Write(data, 0, data.Length);//写数据
            }
            catch { }
            // This is logged even if Write threw and the exception was swallowed, so the log line
            // does not show that the bytes went out.
            Console.WriteLine("Send:" + ControlUntil.byteToString(data, data.Length));//写数据
        }
        /// <summary>
        /// This runs on a thread-pool thread, while Receive and Send touch the same list from the
        /// caller's thread, so each of them locks it.
        /// </summary>
        private void Sp1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            if (sp1.IsOpen)//此处可能没有必要判断是否打开串口，但为了严谨性，我还是加上了
            {
                byte[] ReDatas = new byte[sp1.BytesToRead];
                // Read may return fewer bytes than BytesToRead gave; only those readCount bytes
                // are kept.
                int readCount = sp1.Read(ReDatas, 0, ReDatas.Length);//读取数据
                lock (serialData)
                    serialData.AddRange(ReDatas.Take(readCount));
            }
            else
            {
                Console.WriteLine("请打开某个串口", "错误提示");//弹出提示框
            }
        }
        /// <summary>
        /// Closing the port stops further DataReceived events; bytes already in the list stay there
        /// until the next Receive or Send.
        /// </summary>
        public override void Dispose()
        {
            if(sp1!=null)
            {
                sp1.Close();
                Console.WriteLine("串口通信关断！");

            }
        }

        //判断串口是否连接
        public bool IsConnect()
        {
            if(sp1!=null)
            {
                return sp1.IsOpen;
            }
            return false;
        }
    }
}

// Stand-in for the device on the serial line (a driver and a setting box): Mono never raises
// SerialPort.DataReceived, so no real device can answer here. It keeps register memory keyed by
// frame byte 3 (0x01 the driver, online; 0x02 the setting box, offline) and bytes 5-6 (the
// register), first filled from driver.txt, and computes every answer from that memory.
using GenericHid;
using GenericHid.Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Launcher
{
    class DeviceStandIn : SerialPortElect
    {
        public readonly Dictionary<int, byte[]> Memory = new Dictionary<int, byte[]>();
        private byte[] reply = null;

        /// <summary>
        /// Each line of the data file is a register (hex) and its bytes (hex, or "text" as ASCII);
        /// a register named again goes on with more bytes. Both addresses start with the same
        /// registers.
        /// </summary>
        public DeviceStandIn(string dataFile) : base("stand-in", ControlUntil.BaudRate)
        {
            foreach (string text in File.ReadAllLines(dataFile))
            {
                string[] parts = text.Split('#')[0].Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 0)
                    continue;
                byte[] bytes = parts.Skip(1).SelectMany(p => p.StartsWith("\"")
                    ? Encoding.ASCII.GetBytes(p.Trim('"')) : new[] { Convert.ToByte(p, 16) }).ToArray();
                foreach (int address in new[] { 0x01, 0x02 })
                {
                    int key = Key(address, Convert.ToInt32(parts[0], 16));
                    Memory[key] = Memory.ContainsKey(key) ? Memory[key].Concat(bytes).ToArray() : bytes;
                }
            }
        }

        public static int Key(int address, int register)
        {
            return (address << 16) | register;
        }

        public override int Connect()
        {
            return 0;
        }

        public override void Send(byte[] data)
        {
            reply = Answer(data);
        }

        public override byte[] Receive()
        {
            byte[] data = reply;
            reply = null;
            return data;
        }

        /// <summary>
        /// A read (0x03) answers the stored bytes, a write (0x06) stores bytes 10 .. 10+[9]-1 and
        /// answers them; an unknown register, another function or a bad CRC answers 0x83.
        /// </summary>
        private byte[] Answer(byte[] frame)
        {
            int crc = SerialPortBox.ToModbus(frame, frame.Length - 2);
            int key = Key(frame[3], (frame[5] << 8) | frame[6]);
            byte[] data;
            bool crcOk = frame[frame.Length - 2] == (byte)(crc >> 8) && frame[frame.Length - 1] == (byte)crc;
            if (crcOk && frame[4] == 0x06 && frame.Length == frame[9] + 12)
            {
                data = new byte[frame[9]];
                Array.Copy(frame, 10, data, 0, data.Length);
                Memory[key] = data;
            }
            else if (!crcOk || frame[4] != 0x03 || !Memory.TryGetValue(key, out data))
            {
                data = null;
            }
            byte[] answer = new byte[(data == null ? 0 : data.Length) + 12];
            Array.Copy(frame, answer, 9);
            answer[7] = (byte)(data == null ? 0x83 : 0x80);
            answer[8] = 0x00;
            answer[9] = (byte)(data == null ? 0 : data.Length);
            if (data != null)
                Array.Copy(data, 0, answer, 10, data.Length);
            crc = SerialPortBox.ToModbus(answer, answer.Length - 2);
            answer[answer.Length - 2] = (byte)(crc >> 8);
            answer[answer.Length - 1] = (byte)crc;
            return answer;
        }
    }
}

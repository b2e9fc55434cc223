using GenericHid.Util;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Xunit;

namespace GenericHid.Tests
{
    public class ProtocolTests
    {
        [Fact]
        public void WritesNoWindowOffersStoreTheirFrames()
        {
            Ui.Start();
            SerialPortBox box = SerialPortBox.serialPortBox;
            Assert.True(box.Write_SettingBox_Parameter());
            Assert.Equal(new byte[] { 0x00, 0x00, 0x06, 0x03, 0xE8 }, Ui.Memory(0x01, 0x0502));

            byte[] reply = box.WriteLightAdjustmentMethod(2);
            Assert.Equal(new byte[] { 0x00, 0x02 }, Ui.Memory(0x01, 0x0706));
            Assert.Equal(0x80, reply[7]);

            byte[] temperature = Enumerable.Range(1, 16).Select(i => (byte)i).ToArray();
            box.WriteTemperatureMethod(temperature, 0x02);
            Assert.Equal(new byte[] { 0 }.Concat(temperature), Ui.Memory(0x02, 0x0802));
            Assert.Equal(0x32, Ui.Memory(0x01, 0x0802)[2]);
        }

        [Fact]
        public void ReadsNoWindowOffersReturnWhatTheDeviceHolds()
        {
            Ui.Start();
            SerialPortBox box = SerialPortBox.serialPortBox;
            byte[] contingency = box.ReadContingencyModel();
            Assert.Equal(new byte[] { 0x01, 0x32 }, contingency.Skip(11).Take(2));

            byte[] rom = box.Read_Power_Status();
            Assert.Equal(162, rom.Length);
            Assert.Equal(new byte[] { 0x00, 0x96 }, rom.Skip(15).Take(2));

            Ui.Device.Memory[Launcher.DeviceStandIn.Key(0x02, 0x0202)] = Encoding.ASCII.GetBytes("\u0001BOX-1");
            Assert.Equal("SETBOX-V2", ControlUntil.GetMachineTypeName(box.Read_Parameter_Status(0)));
            byte[] status = box.Read_Parameter_Status(5);
            Assert.Equal(165, status.Length);
            Assert.Equal("BOX-1", Encoding.ASCII.GetString(status, 11, 5));
        }

        /// <summary>A line that hands out the given chunks, one per Receive.</summary>
        internal class ChunkPort : SerialPortElect
        {
            readonly Queue<byte[]> chunks;
            public ChunkPort(params byte[][] chunks) : base("chunks", ControlUntil.BaudRate) { this.chunks = new Queue<byte[]>(chunks); }
            public override void Send(byte[] data) { }
            public override byte[] Receive() { return chunks.Count > 0 ? chunks.Dequeue() : null; }
        }

        internal static byte[] Frame(byte status, params byte[] data)
        {
            byte[] frame = new byte[data.Length + 12];
            frame[1] = 0x06; frame[7] = status; frame[9] = (byte)data.Length;
            data.CopyTo(frame, 10);
            return frame;
        }

        internal static SerialPortBox Line(params byte[][] chunks)
        {
            SerialPortBox box = new SerialPortBox("chunks", ControlUntil.BaudRate);
            box.SerialPort = new ChunkPort(chunks);
            return box;
        }

        [Fact]
        public void ModbusCrcMatchesTheStandardCheckValue()
        {
            byte[] frame = { 0x01, 0x03, 0x00, 0x00, 0x00, 0x0A };
            Assert.Equal(0xC5CD, SerialPortBox.ToModbus(frame, frame.Length) & 0xFFFF);
        }

        [Fact]
        public void ReplyReaderJoinsChunksAndRefusesOverlongAndErrorReplies()
        {
            byte[] reply = Frame(0x80, 0x00, 0x01, 0x32);
            Assert.Equal(reply, Line(reply.Take(10).ToArray(), reply.Skip(10).ToArray()).ReadContingencyModel());
            Assert.True(Line(reply.Take(11).ToArray(), reply.Skip(11).ToArray()).Write_SettingBox_Parameter());

            byte[] overlong = reply.Concat(new byte[] { 0xAA }).ToArray();
            Assert.Null(Line(overlong).ReadContingencyModel());
            Assert.False(Line(overlong).Write_SettingBox_Parameter());

            byte[] error = Frame(0x83);
            Assert.Equal(error, Line(error).ReadContingencyModel());
            Assert.False(Line(error).Write_SettingBox_Parameter());
        }
    }
}

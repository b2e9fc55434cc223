/*
 * Abstract contract for a transport that connects and exchanges raw byte frames, plus a logger
 * slot and a byte counter that only subclasses can advance.
 */
using System;
using log4net;

namespace GenericHid
{
    public abstract class ModBusWrapper : IDisposable
    {
        public abstract int Connect();
        public abstract byte[] Receive();
        public abstract void Send(byte[] data);
        byte dataIndex = 0;
        protected byte CurrentDataIndex { get { return dataIndex; } }

        /// <summary>
        /// Pre-increments, so the first call returns 1; after 255 the byte wraps to 0 unless
        /// checked arithmetic is enabled.
        /// </summary>
        protected byte NextDataIndex()
        {
            return ++dataIndex;
        }
        public ILog Logger { get; set; }
        public virtual void Dispose()
        {
           
        }
    }
}

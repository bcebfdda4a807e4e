/*
 * Fixed-size queue of references whose capacity is a power of two; free-running read and write
 * counters are masked into the array, with no locking.
 */
using System;

namespace ProtoBuf.Net
{
    public class RingBuffer<T> where T:class
    {
        uint m_iBufSize;
        private uint m_iSizeMask;
        private T[] m_kBuf;
        private uint m_iRead;
        private uint m_iWrite;
        /// <summary>
        /// Capacity is 2^iSizeLog, e.g. 7 gives 128 slots and mask 127.
        /// </summary>
        public RingBuffer(byte iSizeLog)
        {
            m_iBufSize = (uint)(1 << iSizeLog);
            m_iSizeMask = m_iBufSize - 1;
            m_kBuf = new T[m_iBufSize];
        }
        public uint GetBufferSize()
        {
            return m_iBufSize;
        }
        public void Reset()
        {
            m_iRead = 0;
            m_iWrite = 0;
        }
        public uint WriteAvailable()
        {
            return m_iBufSize - (m_iWrite - m_iRead);
        }
        public uint ReadAvailable()
        {
            return m_iWrite - m_iRead;
	    }
        public T ReadOne()
        {
            uint iRead = m_iRead;
            uint iWrite = m_iWrite;

            // Counters only grow; unsigned subtraction still gives the fill count after they wrap
            // past uint.MaxValue because the capacity divides 2^32.
            uint iAvail = iWrite - iRead;

            if (iAvail == 0)
            {
                return null;
            }

            uint offset = iRead & m_iSizeMask;
            T kEl = m_kBuf[offset];
            // Clears the slot so the queue no longer references the item.
            m_kBuf[offset] = null;
            m_iRead++;
            return kEl;
        }
        public Boolean WriteOne(T t)
        {
            uint iRead = m_iRead;
            uint iWrite = m_iWrite;

            // Returns false and stores nothing when full: with 128 slots, write 130 and read 2
            // leave no room, while write 130 alone would map to slot 130 & 127 = 2.
            uint iAvail = m_iBufSize - (iWrite - iRead);
            if (iAvail == 0)
            {
                return false;
            }

            uint offset = iWrite & m_iSizeMask;
            m_kBuf[offset] = t;
            m_iWrite++;

            return true;
        }
    }
}

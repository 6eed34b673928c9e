using System;
using System.Collections.Generic;

using System.Core.Commons;

namespace ZENTANIX.Pol.Common
{
    /// <summary>
    /// 解析对应协议获得host与radio交互数据，主要作为基类被派生
    /// </summary>
    public class ZENTANIXMsgBase
    {
        /// <summary>
        /// Header fields used when a packet is parsed.
        /// </summary>
        public Byte Head = 0;     /// Begin flag
        /// <summary>
        /// Length does not count the checksum or tail bytes.
        /// </summary>
        public UInt16 Length = 0;   /// Output length the exclude field size bits CheckSum and Tail
        public UInt16 ChkSum = 0;   /// CHECK SUM
        public Byte Tail = 0;     /// END FLAG
         #region Properties  
        /// <summary>
        /// Gives out the live queue, not a copy, so callers can add or remove payload bytes
        /// directly.
        /// </summary>
        public Queue<Byte> BDatas
        {
            get { return m_Buffer; }
        }
        public ZENTANIXDataPackageError ParsePackageError
        {
            get { return m_Err; }
            set { m_Err = value; }
        }
        #endregion
       
       
        #region private fields
        Queue<Byte> m_Buffer;
        private ZENTANIXDataPackageError m_Err;
         #endregion

        #region Public Methods
        /// <summary>
        /// 构造初始化成员
        /// </summary>
        public ZENTANIXMsgBase()
        {
            m_Buffer = new Queue<byte>();
        }
        /// <summary>
        /// 清理
        /// </summary>
        public virtual void Clear()
        {
            Head = 0;
            Length = 0;
            ChkSum = 0;
            Tail = 0;
            // The queue is emptied in place, so references taken from BDatas stay valid.
            m_Buffer.Clear();
        }
        /// <summary>
        /// 校验数据
        /// </summary>
        /// <returns></returns>
        public virtual Boolean Validate()
        {
            // The base class always fails validation, so derived message types must override this
            // to accept a packet.
            return false;
        }
        #endregion
    }
}

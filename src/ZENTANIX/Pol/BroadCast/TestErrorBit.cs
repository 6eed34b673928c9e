/*
 * Holds a test pattern and a 16-bit error value decoded from a reply buffer; FromBytes fills and
 * returns the same instance instead of building a new one.
 */
using System;

using System.Core.Commons;

namespace ZENTANIX.Pol.BroadCast
{
    /// <summary>
    /// PTT Error Test 测试数据模式
    /// </summary>
    public class TestErrorBit
    {
        #region Properties
        private TestPatternType patternType;
        private short errorBit;
        public TestPatternType Pattern
        {
            get
            {
                return patternType ;
            }
            set
            {
                patternType=value;
            }
        }
        public short ErrorBit
        {
            get {return errorBit;}
            set { errorBit=value;}
        }
        #endregion
        public TestErrorBit FromBytes(Byte[] buffer)
        {
            TestErrorBit result = this;
            // Pattern is reset first, so a null or empty buffer leaves Undefined; ErrorBit is
            // never reset and keeps its old value unless the buffer is exactly three bytes.
            result.Pattern = TestPatternType.Undefined;
            if (buffer != null && buffer.Length != 0)
            {
                result.Pattern = (TestPatternType)buffer[0];
                if (buffer.Length == 3)
                {
                    // Little-endian: buffer {p, 0x34, 0x12} gives 0x1234; a high byte of 0x80 or
                    // more gives a negative short.
                    result.ErrorBit = (short)((buffer[2] << 8) | (buffer[1]));
                }
                else
                    Log.Warn("TestErrorBit FromBytes error data buffer.");
            }
            return result;
        }
        
    }
}

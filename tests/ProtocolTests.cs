/*
 * Checks byte parsing, warning output, message clearing, prefix comparison, struct layout and
 * frequency snapping, each with small fixed inputs. Two tests swap Console.Error for a
 * StringWriter and turn LoggerSwitch.WarnOutputOn on, restoring both in finally. Because that
 * state is process-wide, the assembly attribute stops tests from running in parallel across all
 * test classes.
 */
using System;
using System.IO;
using System.Core.Commons;
using System.Runtime.InteropServices;
using System.Windows.GridCtrl;
using Xunit;
using ZENTANIX.Dal;
using ZENTANIX.Pol;
using ZENTANIX.Pol.BroadCast;
using ZENTANIX.Pol.Common;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZENTANIX.Tests
{
    public class ProtocolTests
    {
        [Fact]
        public void FromBytesReadsPatternAndLittleEndianErrorBit()
        {
            TestErrorBit bit = new TestErrorBit();
            // FromBytes returns the same object. Byte 0 is the pattern, and bytes 1 and 2 form
            // ErrorBit little-endian, so 0x34 then 0x12 gives 0x1234.
            Assert.Same(bit, bit.FromBytes(new byte[] { 5, 0x34, 0x12 }));
            Assert.Equal((TestPatternType)5, bit.Pattern);
            Assert.Equal(0x1234, bit.ErrorBit);
        }

        [Fact]
        public void FromBytesOfShortBuffersKeepsErrorBitAndWarns()
        {
            TestErrorBit bit = new TestErrorBit();
            bit.FromBytes(new byte[] { 5, 0x34, 0x12 });
            // Null and empty buffers reset Pattern to Undefined.
            Assert.Equal(TestPatternType.Undefined, bit.FromBytes(null).Pattern);
            Assert.Equal(TestPatternType.Undefined, bit.FromBytes(new byte[0]).Pattern);

            TextWriter stderr = Console.Error;
            StringWriter log = new StringWriter();
            LoggerSwitch.WarnOutputOn = true;
            Console.SetError(log);
            try
            {
                // Two bytes are one too few: Pattern still takes 7 from the first byte, but
                // ErrorBit keeps 0x1234 from the earlier read and a warning is logged.
                bit.FromBytes(new byte[] { 7, 0xFF });
            }
            finally
            {
                Console.SetError(stderr);
                LoggerSwitch.WarnOutputOn = false;
            }
            Assert.Equal((TestPatternType)7, bit.Pattern);
            Assert.Equal(0x1234, bit.ErrorBit);
            Assert.Contains("WARN TestErrorBit FromBytes error data buffer.", log.ToString());
        }

        [Fact]
        public void LogWritesOnlyWhileWarnOutputIsOn()
        {
            TextWriter stderr = Console.Error;
            StringWriter log = new StringWriter();
            Console.SetError(log);
            try
            {
                Log.Warn("hidden");
                LoggerSwitch.WarnOutputOn = true;
                Log.Warn("shown", new InvalidOperationException("boom"));
            }
            finally
            {
                Console.SetError(stderr);
                LoggerSwitch.WarnOutputOn = false;
            }
            Assert.Equal("WARN shown System.InvalidOperationException: boom" + Environment.NewLine, log.ToString());
        }

        [Fact]
        public void MsgBaseClearsInPlaceAndNeverValidates()
        {
            ZENTANIXMsgBase msg = new ZENTANIXMsgBase { Head = 2, Length = 9, ChkSum = 7, Tail = 3 };
            var queue = msg.BDatas;
            queue.Enqueue(1);
            msg.Clear();
            Assert.Equal(new object[] { (byte)0, (ushort)0, (ushort)0, (byte)0 },
                new object[] { msg.Head, msg.Length, msg.ChkSum, msg.Tail });
            // Clear empties the existing BDatas queue instead of replacing it, so a reference
            // taken earlier sees the same queue, now empty. Validate is false on the cleared
            // message.
            Assert.Same(queue, msg.BDatas);
            Assert.Empty(queue);
            Assert.False(msg.Validate());
        }

        [Fact]
        public void CompareByteArrayComparesThePrefix()
        {
            // Only the first n bytes count: arrays that differ at index 2 match for n = 2 and
            // differ for n = 3. A null array gives false.
            Assert.True(Constant.CompareByteArray(new byte[] { 1, 2, 3 }, new byte[] { 1, 2, 4 }, 2));
            Assert.False(Constant.CompareByteArray(new byte[] { 1, 2, 3 }, new byte[] { 1, 2, 4 }, 3));
            Assert.False(Constant.CompareByteArray(null, new byte[] { 1 }, 1));
        }

        [Fact]
        public void SNetworkIsPackedTo281Bytes()
        {
            // Pins the marshalled size and one field offset, so any change to SNetwork's fields or
            // packing fails here.
            Assert.Equal(281, Marshal.SizeOf(typeof(SNetwork)));
            Assert.Equal(244, Marshal.OffsetOf(typeof(SNetwork), "sTimeAdjustment").ToInt32());
        }

        [Theory]
        [InlineData(399.0, 400.005)]   // below the band
        [InlineData(480.0, 470.0)]     // above the band
        [InlineData(435.0125, 435.0125)] // on a 6.25 kHz step
        [InlineData(400.003, 400.005)] // nearer a 5 kHz step
        [InlineData(435.007, 435.00625)] // nearer a 6.25 kHz step
        public void HandleFrequencySnapsToTheRaster(double freq, double expected)
        {
            // 400.003 is 2 kHz from 400.005 but 3 kHz or more from the nearest 6.25 kHz steps, so
            // the 5 kHz step wins. Results are compared to six decimal places.
            Assert.Equal(expected, GridComm.HandleFrequency(Constant.FREQ_MIN, Constant.FREQ_MAX, freq), 6);
        }
    }
}

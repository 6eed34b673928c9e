/*
 * Snaps a frequency given in MHz onto a grid of 5000 Hz or 6250 Hz steps inside a band, returning
 * MHz. The band limits are static shared state: the three-argument overload overwrites them for
 * all later calls.
 */
using System;
using System.Core.Commons;

namespace System.Windows.GridCtrl
{
    class GridComm
    {
        public static float FREQ_MAX = 470f;
        public static float FREQ_MIN = 400f;
        const int FREQ_TIME1 = 5000;
        const int FREQ_TIME2 = 6250;
        internal static double HandleFrequency(float freqMin, float freqMax, double freq)
        {
            FREQ_MIN = freqMin;
            FREQ_MAX = freqMax;
            return HandleFrequency(freq);
        }
        internal static double HandleFrequency(double freq)
        {
            freq *= 1000000;

            double FreqMax = FREQ_MAX * 1000000;
            double FreqMin = FREQ_MIN * 1000000;
            // Returned if the body throws; floating-point division makes this FreqMin plus 5000.
            double mTrueHz1 = FreqMin / FREQ_TIME1 * FREQ_TIME1 + FREQ_TIME1;
            try
            {
                // Clamps: below the band goes to the next 5000 Hz multiple above FreqMin, at or
                // above it to the largest 6250 Hz multiple not over FreqMax.
                if (freq < FreqMin)
                    freq = (1 + (int)(FreqMin / FREQ_TIME1)) * FREQ_TIME1;
                else if (freq >= FreqMax)
                    freq = (int)(FreqMax / FREQ_TIME2) * FREQ_TIME2;
                double lefttemp = freq % FREQ_TIME1;
                double righttemp = freq % FREQ_TIME2;
                // Otherwise rounds to the step with the smaller remainder: 433,923,400 Hz leaves
                // 3400 versus 4650, so it becomes 433,925,000.
                if (0 == lefttemp || 0 == righttemp)
                {
                    mTrueHz1 = freq;
                }
                else if (lefttemp <= righttemp)
                {
                    if ((freq % FREQ_TIME1) < (FREQ_TIME1 / 2))
                        mTrueHz1 = (int)(freq / FREQ_TIME1) * FREQ_TIME1;
                    else
                        mTrueHz1 = (1 + (int)(freq / FREQ_TIME1)) * FREQ_TIME1;
                }
                else
                {
                    if ((freq % FREQ_TIME2) < (FREQ_TIME2 / 2))
                        mTrueHz1 = (int)(freq / FREQ_TIME2) * FREQ_TIME2;
                    else
                        mTrueHz1 = (1 + (int)freq / FREQ_TIME2) * FREQ_TIME2;
                }
            }
            catch (Exception ex)
            {
                Log.Warn("HandleFrequency.EX:", ex);
            }
            return mTrueHz1 / 1000000;
        }
    }
}

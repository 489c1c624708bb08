/*
 * Turns a dotted version string into an integer code mixed with a scale and a factor. Compute does
 * the arithmetic. SwapAndCompute reads the shared static Factor and Position, which callers set
 * first, and reorders the caller's scale list in place.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Timers;
using System.ServiceModel;

namespace CompareCodes
{
    static class CompareCodeCalculator
    {
        internal static bool Calculated;
        internal static int Factor;
        internal static int Position;

        internal static int Compute(string ver, IList<int> scales, int factor, int scaleIndex)
        {
            //obliczam normalizovany kod porownawczy

            int buffer = (int)DateTime.UtcNow.Ticks;

            if (!string.IsNullOrWhiteSpace(ver))
            {
                bool isValid = false;
                string[] verTab = ver.Split('.');
                int[] val = new int[verTab.Length];

                for (int i = 0; i < val.Length; i++)
                {
                    if (Int32.TryParse(verTab[i], out val[i]))
                        isValid = true;
                    else
                        val[i] = 0;
                }

                if (isValid)
                {
                    buffer = 0;
                    // Example: ver "1.2", factor 2, scale 3: the largest part, 2, gives 12; the
                    // modulus (int)Math.Pow(2147483647, 0.5) is 46340, so calcFactor stays 12.
                    int calcFactor = factor * scales[scaleIndex] * val.Max() % (int)Math.Pow(Int32.MaxValue, 1 / (val.Length + 0.0));

                    for (int i = 0; i < val.Length; i++)
                    {
                        // Continuing: buffer becomes (0+1)*12 = 12, then (12+2)*12 = 168; larger
                        // values wrap in the default unchecked context.
                        buffer += val[i];
                        buffer *= calcFactor;
                    }
                }
            }

            return buffer;
        }

        internal static int SwapAndCompute(string ver, IList<int> scales)
        {
            int buf = scales[0];
            // After the swap, index 0 holds the value that was at Position, so Compute uses that
            // value; the list stays swapped.
            scales[0] = scales[Position];
            scales[Position] = buf;
            Calculated = true;
            return CompareCodeCalculator.Compute(ver, scales, CompareCodeCalculator.Factor, 0);
        }

        static CompareCodeCalculator()
        {
            CompareCodeCalculator.Calculated = false;
            CompareCodeCalculator.Factor = 2;
            CompareCodeCalculator.Position = 0;
        }
    }
}

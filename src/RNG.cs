/*
 * Picks one of two, three or four case values at random from relative weights, using one static
 * Random shared by every overload.
 */
using System;
namespace Tez
{
    public class RNG
    {
        static Random random = new Random();

        /// <summary>
        /// The weights are divided by their sum, then one NextDouble draw is compared with running
        /// totals: weights 2 and 6 become 0.25 and 0.75, so a draw of 0.3 returns case2.
        /// </summary>
        public static int calculateCase(int case1, double prob1, int case2, double prob2)
        {
            double probSum = prob1 + prob2;
            prob1 /= probSum;
            prob2 /= probSum;

            double randomProb = random.NextDouble();
            // Stays 0 when no threshold exceeds the draw, as when all weights are 0: 0/0 gives
            // NaN, and every comparison with NaN is false.
            int response = 0;

            if (randomProb < prob1)
                response = case1;
            else if (randomProb < prob1 + prob2)
                response = case2;

            return response;
        }

        /// <summary>
        /// Same scheme with three bands: weights 1, 1 and 2 give thresholds 0.25, 0.5 and 1, so a
        /// draw of 0.6 returns case3.
        /// </summary>
        public static int calculateCase(int case1, double prob1, int case2, double prob2, int case3, double prob3)
        {
            double probSum = prob1 + prob2 + prob3;
            prob1 /= probSum;
            prob2 /= probSum;
            prob3 /= probSum;

            double randomProb = random.NextDouble();
            int response = 0;

            if (randomProb < prob1)
                response = case1;
            else if (randomProb < prob1 + prob2)
                response = case2;
            else if (randomProb < prob1 + prob2 + prob3)
                response = case3;

            return response;
        }

        /// <summary>
        /// Four-band version; the order of the cases sets which band is checked first, but not how
        /// wide each band is.
        /// </summary>
        public static int calculateCase(int case1, double prob1, int case2, double prob2, int case3, double prob3, int case4, double prob4)
        {
            double probSum = prob1 + prob2 + prob3 + prob4;
            prob1 /= probSum;
            prob2 /= probSum;
            prob3 /= probSum;
            prob4 /= probSum;

            double randomProb = random.NextDouble();
            int response = 0;

            if (randomProb < prob1)
                response = case1;
            else if (randomProb < prob1 + prob2)
                response = case2;
            else if (randomProb < prob1 + prob2 + prob3)
                response = case3;
            else if (randomProb < prob1 + prob2 + prob3 + prob4)
                response = case4;

            return response;
        }
    }
}

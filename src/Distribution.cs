/*
 * Draws normal variates with the Box-Muller transform, using one static Random shared by every
 * call, and clamps negative results to 0.
 */
using System;

namespace Tez
{
    public class Distribution
    {
        public class Normal
        {
            static Random rnd = new Random();

            public static double GenerateValue(double mean, double stdDev)
            {
                // 1 - NextDouble lies in (0, 1], so Log never sees 0.
                double u1 = 1.0 - rnd.NextDouble();
                double u2 = rnd.NextDouble();

                // Log(u1, Math.E) is the natural log; with u1 = 1 the factor is 0 and the result
                // is exactly mean.
                double randNormal = Math.Sqrt(-2.0 * Math.Log(u1, Math.E)) * Math.Cos(2 * Math.PI * u2);
                double response = mean + randNormal * stdDev;
                // Since negatives become 0, results average above mean when stdDev is large
                // relative to mean.
                if (response <= 0) response = 0;

                return response;
            }
        }
    }
}

/*
 * Collects per-round counts and quantities for one run in static arrays indexed by round and item
 * type, plus running cost and revenue totals. Clear must be called after maximumRounds is set and
 * before logging starts, because it reallocates every array and zeroes the totals. The log methods
 * then add into the cell for a given round and type, so repeated calls for the same cell
 * accumulate. Because everything is static, there is one log per process, and a run that skips
 * Clear adds onto the previous run's figures.
 */
namespace Tez
{
    public class LogRMI
    {
        /// <summary>
        /// Sized again by every Clear from the current maximumRounds. The round index runs
        /// 0..maximumRounds, and the type index 1..3 leaves slot 0 unused.
        /// </summary>
        public static int[,,] masterCustomerLog = new int[IndependentVariables.maximumRounds + 1, 4, 4];
        /// <summary>
        /// These initializers read maximumRounds no later than the first use of LogRMI; if it is
        /// still 0 then, each array has a single round row until Clear runs.
        /// </summary>
        public static int[,] masterRetailerOrderLog = new int[IndependentVariables.maximumRounds + 1, 4];
        public static int[,] masterSupplierOrderLog = new int[IndependentVariables.maximumRounds + 1, 4];
        public static int[,] masterDemandLog = new int[IndependentVariables.maximumRounds + 1, 4];
        public static int[,,] masterCustomerLog2 = new int[IndependentVariables.maximumRounds + 1, 4, 4];

        /// <summary>
        /// Running totals for the whole run, not per round; only Clear resets them here.
        /// </summary>
        public static double supplier1HoldingCostRMI;
        public static double supplier2HoldingCostRMI;
        public static double supplier3HoldingCostRMI;
        public static double retailerHoldingCostRMI;
        public static double supplier1OrderingCostRMI;
        public static double supplier2OrderingCostRMI;
        public static double supplier3OrderingCostRMI;
        public static double retailerOrderingCostRMI;
        public static double supplier1StockoutCostRMI;
        public static double supplier2StockoutCostRMI;
        public static double supplier3StockoutCostRMI;
        public static double retailerStockoutCostRMI;
        public static double supplier1PurchasingCostRMI;
        public static double supplier2PurchasingCostRMI;
        public static double supplier3PurchasingCostRMI;
        public static double retailerPurchasingCostRMI;
        public static double supplier1RevenueRMI;
        public static double supplier2RevenueRMI;
        public static double supplier3RevenueRMI;
        public static double retailerRevenueRMI;


        public static void Clear()
        {
            // The arrays are sized afresh, so a larger maximumRounds fits and masterCustomerLog2
            // starts from zero too.
            masterCustomerLog = new int[IndependentVariables.maximumRounds + 1, 4, 4];
            masterRetailerOrderLog = new int[IndependentVariables.maximumRounds + 1, 4];
            masterSupplierOrderLog = new int[IndependentVariables.maximumRounds + 1, 4];
            masterDemandLog = new int[IndependentVariables.maximumRounds + 1, 4];
            masterCustomerLog2 = new int[IndependentVariables.maximumRounds + 1, 4, 4];
            // The cost and revenue totals are reset inside this loop body, which runs
            // (maximumRounds + 1) × 4 times; for example, with maximumRounds 10 it runs 44 times.
            for (int n = 0; n < IndependentVariables.maximumRounds + 1; n++)
            {
                for (int w = 0; w < 4; w++)
                {
                    masterRetailerOrderLog[n, w] = 0;
                    masterSupplierOrderLog[n, w] = 0;
                    masterDemandLog[n, w] = 0;

                    supplier1HoldingCostRMI = 0;
                    supplier1OrderingCostRMI = 0;
                    supplier1PurchasingCostRMI = 0;
                    supplier1StockoutCostRMI = 0;
                    supplier2HoldingCostRMI = 0;
                    supplier2OrderingCostRMI = 0;
                    supplier2PurchasingCostRMI = 0;
                    supplier2StockoutCostRMI = 0;
                    supplier3HoldingCostRMI = 0;
                    supplier3OrderingCostRMI = 0;
                    supplier3PurchasingCostRMI = 0;
                    supplier3StockoutCostRMI = 0;
                    retailerHoldingCostRMI = 0;
                    retailerOrderingCostRMI = 0;
                    retailerPurchasingCostRMI = 0;
                    retailerStockoutCostRMI = 0;

                    supplier1RevenueRMI = 0;
                    supplier2RevenueRMI = 0;
                    supplier3RevenueRMI = 0;
                    retailerRevenueRMI = 0;

                    for (int z = 0; z < 4; z++)
                    {
                        masterCustomerLog[n, w, z] = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Status 4 is folded into 3 before counting, so slot 3 totals both statuses and the third
        /// index stays within 0..3. A round above maximumRounds, or a type or folded status above
        /// 3, throws IndexOutOfRangeException.
        /// </summary>
        public static void logCustomers(int round, int type, int status)
        {
            //full lost sales
            if (status == 4)
                status = 3;

            // happy and unhappy replaced
            masterCustomerLog[round, type, status]++;
        }


        /// <summary>
        /// Uses the same folding and bounds as logCustomers, but counts into the separate
        /// masterCustomerLog2, so the two tallies can differ.
        /// </summary>
        public static void logCustomers2(int round, int type, int status)
        {
            //full lost sales
            if (status == 4)
                status = 3;

            // happy and unhappy replaced
            masterCustomerLog2[round, type, status]++;
        }

        /// <summary>
        /// Adds to the round's total rather than replacing it: orders of 5 and 7 for type 2 in
        /// round 3 leave 12 in [3, 2].
        /// </summary>
        public static void logRetailerOrders(int round, int type, int quantity)
        {
            // demand type 1,2,3
            masterRetailerOrderLog[round, type] += quantity;
        }

        /// <summary>
        /// Accumulates in the same way as logRetailerOrders, in its own array; a negative quantity
        /// lowers the total.
        /// </summary>
        public static void logSupplierOrders(int round, int type, int quantity)
        {
            // type 1,2,3
            masterSupplierOrderLog[round, type] += quantity;
        }

        /// <summary>
        /// Accumulates demand per round and type in the same way; a round outside 0..maximumRounds
        /// throws.
        /// </summary>
        public static void logDemands(int round, int type, int quantity)
        {
            // type 1,2,3
            masterDemandLog[round, type] += quantity;
        }
    }
}

/*
 * Keeps the same per-round tallies and running totals as LogRMI, but in its own static fields, so
 * figures logged here never mix with those in LogRMI. Clear must run after maximumRounds is set
 * and before any logging: it reallocates the arrays and zeroes the totals. The log methods then
 * add into existing cells, so calls for the same round and type sum up. Being static, this log is
 * shared by the whole process and carries over from one run to the next unless Clear is called.
 */
namespace Tez
{
    public class LogVMI
    {
        /// <summary>
        /// Sized again by every Clear from the current maximumRounds. The layout mirrors LogRMI so
        /// both policies can be compared cell by cell.
        /// </summary>
        public static int[,,] masterCustomerLog = new int[IndependentVariables.maximumRounds + 1, 4, 4];
        /// <summary>
        /// Initialized from whatever maximumRounds holds no later than the first use of LogVMI;
        /// only Clear resizes them afterwards.
        /// </summary>
        public static int[,] masterRetailerOrderLog = new int[IndependentVariables.maximumRounds + 1, 4];
        public static int[,] masterSupplierOrderLog = new int[IndependentVariables.maximumRounds + 1, 4];
        public static int[,] masterDemandLog = new int[IndependentVariables.maximumRounds + 1, 4];
        public static int[,,] masterCustomerLog2 = new int[IndependentVariables.maximumRounds + 1, 4, 4];

        /// <summary>
        /// Whole-run totals rather than per-round figures; Clear sets every one back to 0.
        /// </summary>
        public static double supplier1HoldingCostVMI;
        public static double supplier2HoldingCostVMI;
        public static double supplier3HoldingCostVMI;
        public static double retailerHoldingCostVMI;
        public static double supplier1OrderingCostVMI;
        public static double supplier2OrderingCostVMI;
        public static double supplier3OrderingCostVMI;
        public static double retailerOrderingCostVMI;
        public static double supplier1StockoutCostVMI;
        public static double supplier2StockoutCostVMI;
        public static double supplier3StockoutCostVMI;
        public static double retailerStockoutCostVMI;
        public static double supplier1PurchasingCostVMI;
        public static double supplier2PurchasingCostVMI;
        public static double supplier3PurchasingCostVMI;
        public static double retailerPurchasingCostVMI;
        public static double supplier1RevenueVMI;
        public static double supplier2RevenueVMI;
        public static double supplier3RevenueVMI;
        public static double retailerRevenueVMI;


        public static void Clear()
        {
            // The arrays are sized afresh, so a larger maximumRounds fits and masterCustomerLog2
            // starts from zero too.
            masterCustomerLog = new int[IndependentVariables.maximumRounds + 1, 4, 4];
            masterRetailerOrderLog = new int[IndependentVariables.maximumRounds + 1, 4];
            masterSupplierOrderLog = new int[IndependentVariables.maximumRounds + 1, 4];
            masterDemandLog = new int[IndependentVariables.maximumRounds + 1, 4];
            masterCustomerLog2 = new int[IndependentVariables.maximumRounds + 1, 4, 4];
            // The totals are zeroed inside this body, once for each of the (maximumRounds + 1) × 4
            // iterations; with maximumRounds 0 the body runs 4 times.
            for (int n = 0; n < IndependentVariables.maximumRounds + 1; n++)
            {
                for (int w = 0; w < 4; w++)
                {
                    masterRetailerOrderLog[n, w] = 0;
                    masterSupplierOrderLog[n, w] = 0;
                    masterDemandLog[n, w] = 0;

                    supplier1HoldingCostVMI = 0;
                    supplier1OrderingCostVMI = 0;
                    supplier1PurchasingCostVMI = 0;
                    supplier1StockoutCostVMI = 0;
                    supplier2HoldingCostVMI = 0;
                    supplier2OrderingCostVMI = 0;
                    supplier2PurchasingCostVMI = 0;
                    supplier2StockoutCostVMI = 0;
                    supplier3HoldingCostVMI = 0;
                    supplier3OrderingCostVMI = 0;
                    supplier3PurchasingCostVMI = 0;
                    supplier3StockoutCostVMI = 0;
                    retailerHoldingCostVMI = 0;
                    retailerOrderingCostVMI = 0;
                    retailerPurchasingCostVMI = 0;
                    retailerStockoutCostVMI = 0;

                    supplier1RevenueVMI = 0;
                    supplier2RevenueVMI = 0;
                    supplier3RevenueVMI = 0;
                    retailerRevenueVMI = 0;

                    for (int z = 0; z < 4; z++)
                    {
                        masterCustomerLog[n, w, z] = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Statuses 3 and 4 share slot 3 once 4 is folded in. The round must lie in
        /// 0..maximumRounds and the type in 0..3, or the increment throws IndexOutOfRangeException.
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
        /// Same status folding as logCustomers, but the count goes into masterCustomerLog2, which
        /// is kept apart from masterCustomerLog.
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
        /// Sums rather than overwrites: two calls with 4 and 6 for round 1, type 3 leave 10 in [1,
        /// 3].
        /// </summary>
        public static void logRetailerOrders(int round, int type, int quantity)
        {
            // demand type 1,2,3
            masterRetailerOrderLog[round, type] += quantity;
        }

        /// <summary>
        /// Accumulates supplier quantities per round and type in the same additive way.
        /// </summary>
        public static void logSupplierOrders(int round, int type, int quantity)
        {
            // type 1,2,3
            masterSupplierOrderLog[round, type] += quantity;
        }

        /// <summary>
        /// Adds each demand quantity to its round and type cell; repeated calls for one cell add
        /// up.
        /// </summary>
        public static void logDemands(int round, int type, int quantity)
        {
            // type 1,2,3
            masterDemandLog[round, type] += quantity;
        }
    }
}

/*
 * Holds the simulation inputs as static fields shared by every class: demand distributions,
 * customer-type probabilities, prices, costs, inventories and supplier settings. Nothing here
 * computes anything. The fields must be assigned before the classes that read them run. Customer
 * copies the probabilities at construction, Demand reads the means and standard deviations on
 * every draw, and LogRMI and LogVMI size their arrays from maximumRounds. Because the fields are
 * static, one set of inputs applies to the whole process.
 */
using System.Collections.Generic;

namespace Tez
{
    public class IndependentVariables
    {
        /// <summary>
        /// Start empty; the order methods of Supplier and ExternalSupplier read the first 30
        /// entries of any list passed to them, so such a list needs at least 30 values.
        /// </summary>
        public static List<int> demand1Previous = new List<int>();
        public static List<int> demand2Previous = new List<int>();
        public static List<int> demand3Previous = new List<int>();

        /// <summary>
        /// Separate lists from the three above, so values added to one set never show up in the
        /// other.
        /// </summary>
        public static List<int> demand1PreviousVMI = new List<int>();
        public static List<int> demand2PreviousVMI = new List<int>();
        public static List<int> demand3PreviousVMI = new List<int>();

        /// <summary>
        /// Five slots, indices 0..4, all 0 until assigned.
        /// </summary>
        public static double[] retailerStockoutCost = new double[5];

        /// <summary>
        /// Read by Demand.GenerateDemand on every call, so a change made mid-run alters all later
        /// draws at once.
        /// </summary>
        public static double demand1Mean;
        public static double demand2Mean;
        public static double demand3Mean;

        /// <summary>
        /// A standard deviation of 0 makes every draw equal the mean, rounded to an integer.
        /// </summary>
        public static double demand1StdDev;
        public static double demand2StdDev;
        public static double demand3StdDev;

        /// <summary>
        /// Must be set before LogRMI.Clear and LogVMI.Clear, which size their arrays from it.
        /// </summary>
        public static int maximumRounds;

        public static int replications;

        /// <summary>
        /// Customer passes these three, paired with cases 1, 2 and 3, to RNGForm1.calculateCase to
        /// draw its type.
        /// </summary>
        public static double probabilityCustomerType1;
        public static double probabilityCustomerType2;
        public static double probabilityCustomerType3;

        /// <summary>
        /// Copied into Customer.probabilityQuit by type at construction; later changes do not reach
        /// customers already built.
        /// </summary>
        public static double probabilityCustomerType1Quit;
        public static double probabilityCustomerType2Quit;
        public static double probabilityCustomerType3Quit;

        public static double probabilityCustomerType1Wait;
        public static double probabilityCustomerType2Wait;
        public static double probabilityCustomerType3Wait;

        /// <summary>
        /// Each ChangeXY value is copied into Customer.probabilityChange[X, Y] for customers of the
        /// matching type.
        /// </summary>
        public static double probabilityCustomerType1Change12;
        public static double probabilityCustomerType2Change12;
        public static double probabilityCustomerType3Change12;

        public static double probabilityCustomerType1Change13;
        public static double probabilityCustomerType2Change13;
        public static double probabilityCustomerType3Change13;

        public static double probabilityCustomerType1Change21;
        public static double probabilityCustomerType2Change21;
        public static double probabilityCustomerType3Change21;

        public static double probabilityCustomerType1Change23;
        public static double probabilityCustomerType2Change23;
        public static double probabilityCustomerType3Change23;

        public static double probabilityCustomerType1Change31;
        public static double probabilityCustomerType2Change31;
        public static double probabilityCustomerType3Change31;

        public static double probabilityCustomerType1Change32;
        public static double probabilityCustomerType2Change32;
        public static double probabilityCustomerType3Change32;

        public static int demand1PreviousAverage;
        public static int demand2PreviousAverage;
        public static int demand3PreviousAverage;

        public static int backlogLag;

        /// <summary>
        /// Retailer.returnRevenueByType returns these per-unit prices for items 1..3.
        /// </summary>
        public static double retailerItem1Price;
        public static double retailerItem2Price;
        public static double retailerItem3Price;

        public static int retailerItem1Inventory;
        public static int retailerItem2Inventory;
        public static int retailerItem3Inventory;

        public static double retailerHoldingCost;
        public static double retailerOrderingCost;

        public static List<int> order1Previous = new List<int>();
        public static List<int> order2Previous = new List<int>();
        public static List<int> order3Previous = new List<int>();

        public static double supplier1Price;
        public static double supplier2Price;
        public static double supplier3Price;

        public static int supplier1OrderFrequency;
        public static int supplier2OrderFrequency;
        public static int supplier3OrderFrequency;

        public static int supplier1LeadTime;
        public static int supplier2LeadTime;
        public static int supplier3LeadTime;

        public static int supplier1Inventory;
        public static int supplier2Inventory;
        public static int supplier3Inventory;

        public static double supplier1HoldingCost;
        public static double supplier2HoldingCost;
        public static double supplier3HoldingCost;

        public static double supplier1OrderingCost;
        public static double supplier2OrderingCost;
        public static double supplier3OrderingCost;

        public static double supplier1StockoutCost;
        public static double supplier2StockoutCost;
        public static double supplier3StockoutCost;

        public static double externalSupplier1Price;
        public static double externalSupplier2Price;
        public static double externalSupplier3Price;

        public static int externalSupplier1OrderFrequency;
        public static int externalSupplier2OrderFrequency;
        public static int externalSupplier3OrderFrequency;

        public static int externalSupplier1LeadTime;
        public static int externalSupplier2LeadTime;
        public static int externalSupplier3LeadTime;

        public static int externalSupplier1Inventory;
        public static int externalSupplier2Inventory;
        public static int externalSupplier3Inventory;
    }
}

/*
 * Models a three-item supply chain simulation through shared static settings, customer-outcome
 * counters and objects for the retailer, suppliers, external suppliers, customers and items.
 * NormalDistributionForm1 draws a normal value clamped at zero, which DemandForm1 rounds to whole
 * demand units. RNGForm1 picks a case from weights, and each new CustomerForm1 uses that pick to
 * load one customer type's probabilities. Item types are numbered 1 to 3 throughout, and the
 * ByType helpers map those numbers onto numbered fields. All settings are static, so they must be
 * filled before customers are built or demand is drawn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace Tez
{
    /// <summary>
    /// The counters are static and shared by every run. Form1_Load sets them back to zero.
    /// </summary>
    public class Form1Log
    {
        /// <summary>
        /// The digit in each name is the customer type, 1 to 3. logCustomers picks one of these
        /// twelve counters from the pair (type, action).
        /// </summary>
        public static int satisfied1Customers, satisfied2Customers, satisfied3Customers;
        public static int quit1Customers, quit2Customers, quit3Customers;
        public static int wait1Customers, wait2Customers, wait3Customers;
        public static int replace1Customers, replace2Customers, replace3Customers;

        /// <summary>
        /// Matches type against 1 to 3 and action against the four exact, case-sensitive strings
        /// "satisfied", "quit", "wait" and "replace", and adds one to the matching counter. Any
        /// other pair, such as type 0 or "Quit", counts nothing and shows a "logging error" message
        /// box instead, so a wrong value at a call site shows up only at run time.
        /// </summary>
        public static void logCustomers(int type, string action)
        {
            if (type == 1 && action == "satisfied")
                satisfied1Customers++;
            else if (type == 2 && action == "satisfied")
                satisfied2Customers++;
            else if (type == 3 && action == "satisfied")
                satisfied3Customers++;
            else if (type == 1 && action == "quit")
                quit1Customers++;
            else if (type == 2 && action == "quit")
                quit2Customers++;
            else if (type == 3 && action == "quit")
                quit3Customers++;
            else if (type == 1 && action == "wait")
                wait1Customers++;
            else if (type == 2 && action == "wait")
                wait2Customers++;
            else if (type == 3 && action == "wait")
                wait3Customers++;
            else if (type == 1 && action == "replace")
                replace1Customers++;
            else if (type == 2 && action == "replace")
                replace2Customers++;
            else if (type == 3 && action == "replace")
                replace3Customers++;
            else
                MessageBox.Show("logging error");
        }
    }

    /// <summary>
    /// Draws one whole-unit demand per item type from a normal distribution. The mean and standard
    /// deviation are read from Form1IndependentVariables at call time, so those settings must be
    /// filled before the first draw, and any later change affects the next draw at once.
    /// </summary>
    public class DemandForm1 // burasi bagimsiz olan nesne
    {
        /// <summary>
        /// Demand for item 1. Example: with mean 10 and stdev 2, a standard normal value of 1.2
        /// gives 12.4, which Convert.ToInt32 turns into 12.
        /// </summary>
        public static int Demand1()
        {
            double mean = Form1IndependentVariables.demand1Mean;
            double stdev = Form1IndependentVariables.demand1Stdev;
            double rn = NormalDistributionForm1.GenerateRandomNumber(mean, stdev);
            // Convert.ToInt32 rounds half to even, so 2.5 becomes 2 and 3.5 becomes 4. Negative
            // draws are raised to 0, so the demand is never negative, and a draw outside the int
            // range throws OverflowException.
            int demandAmount = Convert.ToInt32(rn);
            return demandAmount;
        }

        /// <summary>
        /// Same path as Demand1, but reads demand2Mean and demand2Stdev.
        /// </summary>
        public static int Demand2()
        {
            double mean = Form1IndependentVariables.demand2Mean;
            double stdev = Form1IndependentVariables.demand2Stdev;
            double rn = NormalDistributionForm1.GenerateRandomNumber(mean, stdev);
            int demandAmount = Convert.ToInt32(rn);
            return demandAmount;
        }

        /// <summary>
        /// Same path as Demand1, but reads demand3Mean and demand3Stdev.
        /// </summary>
        public static int Demand3()
        {
            double mean = Form1IndependentVariables.demand3Mean;
            double stdev = Form1IndependentVariables.demand3Stdev;
            double rn = NormalDistributionForm1.GenerateRandomNumber(mean, stdev);
            int demandAmount = Convert.ToInt32(rn);
            return demandAmount;
        }
    }

    /// <summary>
    /// Settings taken from the interface. They are shared static state for the whole run;
    /// Form1_Load empties the lists, so each window starts its own history.
    /// </summary>
    public class Form1IndependentVariables // akislarda bagimli olmayan arayuzden ayarlanip sonradan hic degismeyecek degerler.
    {
        public static int unsatisfiedCustomers;
        public static int totalCustomers;
        public static List<Int32> previousOrders1 = new List<Int32>(); // siparis akisi hesaplarken de gecmis talep verilerinden belli bir aralik alindigi icin benzer sekilde gecmis siparis verilerinden de belli bir aralik incelemek istersek diye koydum
        public static List<Int32> previousOrders2 = new List<Int32>();
        public static List<Int32> previousOrders3 = new List<Int32>();
        public static List<Int32> previousDemand1 = new List<Int32>();
        public static List<Int32> previousDemand2 = new List<Int32>();
        public static List<Int32> previousDemand3 = new List<Int32>();
        public static double retailerStartingCash;
        public static double supplier1StartingCash;
        public static double supplier2StartingCash;
        public static double supplier3StartingCash;
        public static double externalSupplier1StartingCash;
        public static double externalSupplier2StartingCash;
        public static double externalSupplier3StartingCash;
        public static int backlogLag;
        public static int previousDemand1Avg;
        public static int previousDemand2Avg;
        public static int previousDemand3Avg;

        public static double demand1Mean, demand1Stdev;
        public static double demand2Mean, demand2Stdev;
        public static double demand3Mean, demand3Stdev;

        public static double item1StartingRetailerPrice;
        public static double item2StartingRetailerPrice;
        public static double item3StartingRetailerPrice;
        public static double item1StartingSupplierPrice;
        public static double item2StartingSupplierPrice;
        public static double item3StartingSupplierPrice;

        public static int inventory1;// retailerin elindeki inventorylerin degeri
        public static int inventory2;
        public static int inventory3;
        public static int supplier1OrderFrequency;
        public static int supplier2OrderFrequency;
        public static int supplier3OrderFrequency;
        public static int supplier1LeadTime;
        public static int supplier2LeadTime;
        public static int supplier3LeadTime;
        public static int supplier1StartingInventory;
        public static int supplier2StartingInventory;
        public static int supplier3StartingInventory;
        public static int externalSupplier1OrderFrequency;
        public static int externalSupplier2OrderFrequency;
        public static int externalSupplier3OrderFrequency;
        public static int externalSupplier1LeadTime;
        public static int externalSupplier2LeadTime;
        public static int externalSupplier3LeadTime;
        public static int externalSupplier1StartingInventory;
        public static int externalSupplier2StartingInventory;
        public static int externalSupplier3StartingInventory;
        /// <summary>
        /// Per-customer-type behaviour. For type N, probabilityNQuit and probabilityNWait are
        /// copied into each new CustomerForm1 of that type, and probabilityNChangeIJ goes to cell
        /// [I, J] of its probabilityChange table.
        /// </summary>
        public static double probability1Quit;
        public static double probability1Wait;
        public static double probability1Change12;
        public static double probability1Change13;
        public static double probability1Change21;
        public static double probability1Change23;
        public static double probability1Change31;
        public static double probability1Change32;
        public static double probability2Quit;
        public static double probability2Wait;
        public static double probability2Change12;
        public static double probability2Change13;
        public static double probability2Change21;
        public static double probability2Change23;
        public static double probability2Change31;
        public static double probability2Change32;
        public static double probability3Quit;
        public static double probability3Wait;
        public static double probability3Change12;
        public static double probability3Change13;
        public static double probability3Change21;
        public static double probability3Change23;
        public static double probability3Change31;
        public static double probability3Change32;
        /// <summary>
        /// Relative weights used by the CustomerForm1 constructor to pick a customer's type.
        /// calculateCase divides each weight by their sum, so the weights need not add up to 1:
        /// weights 2, 1 and 1 act as 0.5, 0.25 and 0.25.
        /// </summary>
        public static double probabilityCustomerType1;
        public static double probabilityCustomerType2;
        public static double probabilityCustomerType3;
    }

    /// <summary>
    /// Holds an item type with its retailer and supplier prices exactly as given, with no range
    /// check. Its static helpers step round the cycle of the three item types.
    /// </summary>
    public class ItemForm1
    {
        public int type;
        public double retailerPrice;
        public double supplierPrice;

        public ItemForm1(int type, double retailerPrice, double supplierPrice)
        {
            this.type = type;
            this.retailerPrice = retailerPrice;
            this.supplierPrice = supplierPrice;
        }

        /// <summary>
        /// Steps one place round the cycle 1, 2, 3: 1 gives 2, 2 gives 3 and 3 gives 1. Any other
        /// input leaves nextType at 0, which none of the ByType accessors in this file map to an
        /// item.
        /// </summary>
        public static int getNextItemType(int type) //1 2, 2 3, 3 1
        {
            int nextType = 0;

            if (type == 1)
                nextType = 2;
            if (type == 2)
                nextType = 3;
            if (type == 3)
                nextType = 1;

            return nextType;
        }

        /// <summary>
        /// Steps two places round the same cycle, which equals applying getNextItemType twice: 1
        /// gives 3, 2 gives 1 and 3 gives 2. Any other input gives 0.
        /// </summary>
        public static int getDoubleNextItemType(int type) //1 3, 2 1, 3 2
        {
            int doubleNextType = 0;

            if (type == 1)
                doubleNextType = 3;
            if (type == 2)
                doubleNextType = 1;
            if (type == 3)
                doubleNextType = 2;

            return doubleNextType;
        }
    }

    /// <summary>
    /// Retailer state: cash, stock of each of the three item types and a backlogged-demand count
    /// per type. The ByType getters return 0 for a type outside 1 to 3, and the setters then change
    /// nothing, with no error either way.
    /// </summary>
    public class RetailerForm1
    {
        public List<Int32> backloggedDemandType = new List<Int32>(); // bu iki list'te backlogged demandlerin geri geldigi periyot ve bu sefer kac birim geleceginin bilgisi
        public List<Int32> backloggedDemandLag = new List<Int32>();

        public double cash;
        public int inventory1;
        public int inventory2;
        public int inventory3;
        public int backloggedDemand1;
        public int backloggedDemand2;
        public int backloggedDemand3;

        /// <summary>
        /// Backlog counters start at zero, and the two backlog lists start empty from their
        /// initializers.
        /// </summary>
        public RetailerForm1(int inventory1, int inventory2, int inventory3, double startingCash)
        {
            this.inventory1 = inventory1;
            this.inventory2 = inventory2;
            this.inventory3 = inventory3;
            this.cash = startingCash;
            this.backloggedDemand1 = 0;
            this.backloggedDemand2 = 0;
            this.backloggedDemand3 = 0;
        }

        /// <summary>
        /// Uses independent if statements rather than else-if, so exactly one branch at most
        /// matches and the result falls back to 0.
        /// </summary>
        public int getInventoryByType(int type)
        {
            int answer = 0;
            if (type == 1)
                answer = inventory1;
            if (type == 2)
                answer = inventory2;
            if (type == 3)
                answer = inventory3;

            return answer;
        }

        public void setInventoryByType(int type, int quantity)
        {
            if (type == 1)
                inventory1 = quantity;
            if (type == 2)
                inventory2 = quantity;
            if (type == 3)
                inventory3 = quantity;
        }

        public int getBackloggedDemandByType(int type)
        {
            int answer = 0;
            if (type == 1)
                answer = this.backloggedDemand1;
            if (type == 2) 
                answer = this.backloggedDemand2;
            if (type == 3) 
                answer = this.backloggedDemand3;

            return answer;
        }

        /// <summary>
        /// Overwrites the count rather than adding to it, so a caller that wants to add must read
        /// it first with getBackloggedDemandByType.
        /// </summary>
        public void setBackloggedDemandByType(int type, int quantity)
        {
            if (type == 1)
                this.backloggedDemand1 = quantity;
            if (type == 2)
                this.backloggedDemand2 = quantity;
            if (type == 3)
                this.backloggedDemand3 = quantity;
        }
    }

    /// <summary>
    /// Supplier state: order cadence, lead time, stock and cash, plus two lists holding one entry
    /// per order placed. order() appends to orderQuantity and orderLeadTime together, so index k in
    /// each list describes the same order.
    /// </summary>
    public class SupplierForm1
    {
        public List<Int32> orderQuantity = new List<Int32>(); // supplier verdigi siparilerin her biri icin ayri bilgi tutmasi gerekiyo cunku leadtime ile in transitleri hesaplamak gerek.
        public List<Int32> orderLeadTime = new List<Int32>();
        public int orderFrequency;
        public int leadTime;
        public int inventory;
        public double cash;

        public SupplierForm1(int orderFrequency, int leadTime, int inventory, double startingCash)
        {
            this.orderFrequency = orderFrequency;
            this.leadTime = leadTime;
            this.inventory = inventory;
            this.cash = startingCash;
        }

        /// <summary>
        /// Sizes an order as the truncated integer average of the first 30 entries of
        /// previousDemand times orderFrequency. It appends that quantity with a lead time one
        /// greater than leadTime and returns it. Example: entries summing to 95 give 95 / 30 = 3,
        /// and orderFrequency 7 gives 21. The list needs at least 30 entries or ElementAt throws
        /// ArgumentOutOfRangeException. Entries past index 29 are ignored.
        /// </summary>
        public int order(List<Int32> previousDemand)
        {
            int previousDemandAverage = 0;
            // average of previous demands.
            for (int i = 0; i < 30; i++) // en son biten 30 gun. zaten son periyotta bu order method'u cagrilmadan once demand method kosuyor.
            {
                previousDemandAverage += previousDemand.ElementAt(i);
            }
            // Integer division drops the remainder, so a sum under 30 gives an average of 0 and an
            // order of 0.
            previousDemandAverage /= 30;
            this.orderQuantity.Add(previousDemandAverage * orderFrequency);
            this.orderLeadTime.Add(this.leadTime + 1); // bugun order verdigimiz icin, lead time 2'se 3 gun sonra kabul ederiz
            // Returns the quantity added to orderQuantity, as Supplier.order does.
            return previousDemandAverage * orderFrequency;
        }
    }

    /// <summary>
    /// Uses the same ordering rule and the same paired lists as SupplierForm1. Its order() returns
    /// nothing, so the new order is available only as the last entries of orderQuantity and
    /// orderLeadTime.
    /// </summary>
    public class ExternalSupplierForm1
    {
        public List<Int32> orderQuantity = new List<Int32>();
        public List<Int32> orderLeadTime = new List<Int32>();
        public int orderFrequency;
        public int leadTime;
        public int inventory; // inventory nakitten once check ediliyor, eger kac gun gelmeyecegi belli olunca iki depo arasindaki akislar bitince nakit de hemen dusulur.
        public double cash;

        public ExternalSupplierForm1(int orderFrequency, int leadTime, int inventory, double startingCash)
        {
            this.orderFrequency = orderFrequency;
            this.leadTime = leadTime;
            this.cash = startingCash;
            this.inventory = inventory;
        }

        /// <summary>
        /// Same average-of-the-first-30 calculation as SupplierForm1.order, including
        /// ArgumentOutOfRangeException on a list shorter than 30. With leadTime 2, it stores 3.
        /// </summary>
        public void order(List<Int32> previousDemand)
        {
            int previousDemandAverage = 0;
            // average of previous demands.
            for (int i = 0; i < 30; i++)
            {
                previousDemandAverage += previousDemand.ElementAt(i);
            }
            previousDemandAverage /= 30;
            this.orderQuantity.Add(previousDemandAverage * orderFrequency);
            this.orderLeadTime.Add(this.leadTime + 1); // bugun order verdigimiz icin, lead time 2'se 3 gun sonra kabul ederiz
        }
    }

    /// <summary>
    /// Customer with a type-specific set of probabilities and flags that record which item types it
    /// agreed to take as replacements. The constructor reads the shared settings, so they must be
    /// set before any customer is made.
    /// </summary>
    public class CustomerForm1
    {
        public int item;
        public int order;
        public double probabilityQuit;
        public double probabilityWait;
        /// <summary>
        /// Indexed 1 to 3 on both axes. Row 0, column 0 and the diagonal stay at 0.0, because only
        /// the six off-diagonal cells are assigned.
        /// </summary>
        public double[,] probabilityChange; //a customer wants to buy item i may switch to j with probability P(i,j).
        public bool wait;
        public bool replace1;
        public bool replace2;
        public bool replace3;
        public int customerType;
        public Random rand = new Random();

        public CustomerForm1(bool wait)
        {
            this.probabilityChange = new double[4, 4];

            // Weighted draw over the three type weights. If the draw falls past every bound,
            // calculateCase returns 0, none of the three blocks below run, and the quit, wait and
            // change probabilities all stay 0.
            customerType = RNGForm1.calculateCase(1, Form1IndependentVariables.probabilityCustomerType1, 2, Form1IndependentVariables.probabilityCustomerType2, 3, Form1IndependentVariables.probabilityCustomerType3);
            if (customerType == 1)
            {
                this.probabilityQuit = Form1IndependentVariables.probability1Quit;
                this.probabilityWait = Form1IndependentVariables.probability1Wait;
                this.probabilityChange[1, 2] = Form1IndependentVariables.probability1Change12;
                this.probabilityChange[1, 3] = Form1IndependentVariables.probability1Change13;
                this.probabilityChange[2, 1] = Form1IndependentVariables.probability1Change21;
                this.probabilityChange[2, 3] = Form1IndependentVariables.probability1Change23;
                this.probabilityChange[3, 1] = Form1IndependentVariables.probability1Change31;
                this.probabilityChange[3, 2] = Form1IndependentVariables.probability1Change32;
            }
            if (customerType == 2)
            {
                this.probabilityQuit = Form1IndependentVariables.probability2Quit;
                this.probabilityWait = Form1IndependentVariables.probability2Wait;
                this.probabilityChange[1, 2] = Form1IndependentVariables.probability2Change12;
                this.probabilityChange[1, 3] = Form1IndependentVariables.probability2Change13;
                this.probabilityChange[2, 1] = Form1IndependentVariables.probability2Change21;
                this.probabilityChange[2, 3] = Form1IndependentVariables.probability2Change23;
                this.probabilityChange[3, 1] = Form1IndependentVariables.probability2Change31;
                this.probabilityChange[3, 2] = Form1IndependentVariables.probability2Change32;
            }
            if (customerType == 3)
            {
                this.probabilityQuit = Form1IndependentVariables.probability3Quit;
                this.probabilityWait = Form1IndependentVariables.probability3Wait;
                this.probabilityChange[1, 2] = Form1IndependentVariables.probability3Change12;
                this.probabilityChange[1, 3] = Form1IndependentVariables.probability3Change13;
                this.probabilityChange[2, 1] = Form1IndependentVariables.probability3Change21;
                this.probabilityChange[2, 3] = Form1IndependentVariables.probability3Change23;
                this.probabilityChange[3, 1] = Form1IndependentVariables.probability3Change31;
                this.probabilityChange[3, 2] = Form1IndependentVariables.probability3Change32;
            }
            // The wait flag comes from the caller, not from probabilityWait. All replace flags
            // start false.
            this.wait = wait;
            this.replace1 = false;
            this.replace2 = false;
            this.replace3 = false;
        }

        /// <summary>
        /// Marks item type 1 to 3 as accepted as a replacement. Any other value is ignored
        /// silently, unlike in getReplaceByType.
        /// </summary>
        public void setReplaceByType(int type)
        {
            if (type == 1)
                this.replace1 = true;
            if (type == 2)
                this.replace2 = true;
            if (type == 3)
                this.replace3 = true;
        }

        /// <summary>
        /// Returns the replace flag for type 1 to 3. Any other type shows a "bug" message box and
        /// returns false.
        /// </summary>
        public bool getReplaceByType(int type)
        {
            bool answer = false;
            if (type == 1)
                answer = this.replace1;
            else if (type == 2)
                answer = this.replace2;
            else if (type == 3)
                answer = this.replace3;
            else
                MessageBox.Show("bug");

            return answer;
        }
    }

    /// <summary>
    /// Normal random number source for demand draws, backed by one static Random that every call
    /// shares.
    /// </summary>
    public class NormalDistributionForm1
    {
        private static Random rand = new Random();
        public static double GenerateRandomNumber(double mean, double sd)
        {
            double ua;
            double ub;
            while (true)
            {
                ua = 1.0 - rand.NextDouble();
                ub = rand.NextDouble();
                // Box-Muller transform: two uniform draws give one standard normal value.
                // ua lies in (0, 1], so Log never sees 0. The loop always returns on its first pass.
                var nn = (Math.Sqrt(-2.0 * Math.Log(ua, Math.E)) * Math.Cos(2.0 * Math.PI * ub));
                // Shifts and scales the standard value. A standard value of 1.2 with mean 10 and
                // sd 2 gives 12.4, and sd 0 gives the mean on every call.
                nn = mean + (nn * sd);
                // Negative draws are raised to 0, as Distribution.Normal does.
                if (nn <= 0) nn = 0;
                return nn;
            }
        }
    }

    /// <summary>
    /// Weighted choice among two, three or four integer cases, using one static Random shared by
    /// all overloads. Each overload divides the weights by their sum, draws rn in [0, 1) and
    /// returns the first case whose running total exceeds rn. If rounding leaves rn at or past the
    /// last total, it shows a "bug" message box and returns 0.
    /// </summary>
    public class RNGForm1
    {
        private static Random random = new Random();

        /// <summary>
        /// Two-case form. Example: weights 3 and 1 become 0.75 and 0.25. rn 0.8 is not below 0.75
        /// but is below 1.0, so case2 is returned.
        /// </summary>
        public static int calculateCase(int case1, double prob1, int case2, double prob2) // findes which case is to be done according to the probability. a number between 0-1 is given and returned according to the probabilities of each mean of transition.
        {
            double sum = prob1 + prob2;
            prob1 = prob1 / sum;
            prob2 = prob2 / sum;
            double rn = random.NextDouble();
            int returned = 0;

            // calculations
            if (rn < prob1)
                returned = case1;
            else if (rn < prob1 + prob2)
                returned = case2;
            else
                MessageBox.Show("bug");

            return returned;
        }

        /// <summary>
        /// Three-case form, used to pick customer types. Example: weights 1, 1 and 2 give bounds
        /// 0.25, 0.5 and 1.0. rn 0.3 returns case2, and rn 0.9 returns case3.
        /// </summary>
        public static int calculateCase(int case1, double prob1, int case2, double prob2, int case3, double prob3) // findes which case is to be done according to the probability. a number between 0-1 is given and returned according to the probabilities of each mean of transition.
        {
            double sum = prob1 + prob2 + prob3;
            prob1 = prob1 / sum;
            prob2 = prob2 / sum;
            prob3 = prob3 / sum;
            double rn = random.NextDouble();
            int returned = 0;

            //calculations
            if (rn < prob1)
                returned = case1;
            else if (rn < prob1 + prob2)
                returned = case2;
            else if (rn < prob1 + prob2 + prob3)
                returned = case3;
            else
                MessageBox.Show("bug");

            return returned;
        }

        /// <summary>
        /// Four-case form. Equal weights give bounds 0.25, 0.5, 0.75 and 1.0, so rn 0.6 returns
        /// case3.
        /// </summary>
        public static int calculateCase(int case1, double prob1, int case2, double prob2, int case3, double prob3, int case4, double prob4) // findes which case is to be done according to the probability. a number between 0-1 is given and returned according to the probabilities of each mean of transition.
        {
            double sum = prob1 + prob2 + prob3 + prob4;
            prob1 = prob1 / sum;
            prob2 = prob2 / sum;
            prob3 = prob3 / sum;
            prob4 = prob4 / sum;
            double rn = random.NextDouble();
            int returned = 0;

            //calculations
            if (rn < prob1)
                returned = case1;
            else if (rn < prob1 + prob2)
                returned = case2;
            else if (rn < prob1 + prob2 + prob3)
                returned = case3;
            else if (rn < prob1 + prob2 + prob3 + prob4)
                returned = case4;
            else
                MessageBox.Show("bug");

            return returned;
        }
    }
}

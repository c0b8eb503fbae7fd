/*
 * Rule tests for a single replication run straight through the settings window's click handler.
 * xUnit builds a new instance for each test, so the constructor resets the shared static settings
 * every time: fixed demand for item 1 only, and empty stock everywhere. Each test then adds stock
 * or customer behaviour, runs a few rounds, and reads the LogRMI and LogVMI arrays, which are
 * indexed first by round (from 1) and then by item (1 to 3).
 */
using System.Linq;
using Tez;
using Xunit;

namespace Tez.Tests
{
    /// <summary>
    /// Runs one replication the way FormMain.HandleEvent does, from the settings window's starting
    /// values with the changes each rule needs.
    /// </summary>
    public class SimulationRulesTests
    {
        public SimulationRulesTests()
        {
            // Showing and closing the settings window sets the starting values that the lines
            // below then override.
            FormSimulation settings = new FormSimulation();
            settings.Show();
            settings.Close();
            // Fixed demand for item 1 only, and no stock anywhere unless a test gives some.
            IndependentVariables.demand1StdDev = IndependentVariables.demand2StdDev = IndependentVariables.demand3StdDev = 0;
            IndependentVariables.demand2Mean = IndependentVariables.demand3Mean = 0;
            IndependentVariables.retailerItem1Inventory = IndependentVariables.retailerItem2Inventory = IndependentVariables.retailerItem3Inventory = 0;
            IndependentVariables.supplier1Inventory = IndependentVariables.supplier2Inventory = IndependentVariables.supplier3Inventory = 0;
            IndependentVariables.externalSupplier1Inventory = IndependentVariables.externalSupplier2Inventory = IndependentVariables.externalSupplier3Inventory = 0;
        }

        /// <summary>
        /// Applies the same four probabilities to all three customer types, so a test fixes
        /// behaviour with a single call.
        /// </summary>
        private static void SetCustomers(double quit, double wait, double change12, double change13)
        {
            IndependentVariables.probabilityCustomerType1Quit = IndependentVariables.probabilityCustomerType2Quit = IndependentVariables.probabilityCustomerType3Quit = quit;
            IndependentVariables.probabilityCustomerType1Wait = IndependentVariables.probabilityCustomerType2Wait = IndependentVariables.probabilityCustomerType3Wait = wait;
            IndependentVariables.probabilityCustomerType1Change12 = IndependentVariables.probabilityCustomerType2Change12 = IndependentVariables.probabilityCustomerType3Change12 = change12;
            IndependentVariables.probabilityCustomerType1Change13 = IndependentVariables.probabilityCustomerType2Change13 = IndependentVariables.probabilityCustomerType3Change13 = change13;
        }

        private static void RunReplication(int rounds)
        {
            IndependentVariables.maximumRounds = rounds;
            // Calls the click handler directly with null sender and arguments; each call is one
            // replication of the given number of rounds.
            new FormSimulation().buttonStartSimulation_Click(null, null);
        }

        [Fact]
        public void ShortSupplierFillsInPartAndPaysForEachUnitShort()
        {
            // Supplier 1 holds 3 and is never restocked; the retailer orders 5 every round.
            IndependentVariables.supplier1Inventory = 3;
            // The retailer orders 5 each round, but supplier 1 holds only 3 and is not restocked.
            RunReplication(4);

            Assert.Equal(new[] { 3, 0, 0, 0 }, Enumerable.Range(1, 4).Select(t => LogRMI.masterRetailerOrderLog[t, 1]));
            // Round 1 ships 3 and is 2 short; rounds 2 to 4 ship nothing and are 5 short each.
            // That makes 17 units at the stockout cost, while purchasing cost and supplier revenue
            // both cover only the 3 units shipped.
            Assert.Equal((2 + 5 + 5 + 5) * IndependentVariables.supplier1StockoutCost, LogRMI.supplier1StockoutCostRMI);
            Assert.Equal(3 * IndependentVariables.supplier1Price, LogRMI.retailerPurchasingCostRMI);
            Assert.Equal(3 * IndependentVariables.supplier1Price, LogRMI.supplier1RevenueRMI);
        }

        [Fact]
        public void VendorTopsTheShelfUpWhileTheRetailerOrdersItsAverage()
        {
            // Demand 5, a shelf of 10, lead time 1: the vendor ships 5 when the shelf is empty.
            IndependentVariables.retailerItem1Inventory = 10;
            IndependentVariables.supplier1Inventory = 100;
            // A quit probability of 1 makes unserved customers leave instead of switching items.
            SetCustomers(1, 0, 0.5, 0.5);
            RunReplication(6);

            // The shelf of 10 serves rounds 1 and 2. At round 3 it is empty, so the vendor ships 5
            // and that round serves nothing; the delivery serves round 4, and the pattern repeats.
            // Meanwhile the retailer-managed run orders 5 every round, and the vendor-managed
            // retailer pays no ordering cost.
            Assert.Equal(new[] { 0, 0, 5, 0, 5, 0 }, Enumerable.Range(1, 6).Select(t => LogVMI.masterRetailerOrderLog[t, 1]));
            Assert.Equal(new[] { 5, 5, 0, 5, 0, 5 }, Enumerable.Range(1, 6).Select(t => LogVMI.masterCustomerLog[t, 1, 0]));
            Assert.Equal(new[] { 5, 5, 5, 5, 5, 5 }, Enumerable.Range(1, 6).Select(t => LogRMI.masterRetailerOrderLog[t, 1]));
            Assert.Equal(0, LogVMI.retailerOrderingCostVMI);
        }

        [Fact]
        public void SwitchingCustomerTriesEachItemOnceThenQuits()
        {
            // With quitting almost never chosen and both switch options at 0.5, an unserved
            // customer moves on to another item.
            SetCustomers(1e-9, 0, 0.5, 0.5);
            RunReplication(5);

            for (int t = 1; t <= 5; t++)
            {
                int visits = 0;
                for (int n = 1; n <= 3; n++)
                    visits += LogRMI.masterCustomerLog2[t, n, 1];
                // Each round has 5 visits in total across the three items, and each item's four
                // outcome counts also add up to 5. So every customer passes through every item
                // exactly once before leaving.
                Assert.Equal(5, visits);
                for (int n = 1; n <= 3; n++)
                    Assert.Equal(visits, Enumerable.Range(0, 4).Sum(s => LogRMI.masterCustomerLog[t, n, s]));
            }
        }

        [Fact]
        public void WaitingCustomerReturnsAfterBacklogLag()
        {
            // One customer a round waits; back after 3 rounds, it cannot wait again, switches to
            // items 2 and 3 and quits.
            IndependentVariables.demand1Mean = 1;
            // With demand 1 and a wait probability of 1, one customer waits each round; switching
            // goes from item 1 to item 2.
            SetCustomers(0, 1, 1, 0);
            RunReplication(6);

            Assert.Equal(new[] { 1, 1, 1, 1, 1, 1 }, Enumerable.Range(1, 6).Select(t => LogRMI.masterCustomerLog2[t, 1, 2]));
            // Customers who waited in round 1 return in round 4, three rounds later, and from then
            // on one returning customer per round reaches item 3.
            Assert.Equal(new[] { 0, 0, 0, 1, 1, 1 }, Enumerable.Range(1, 6).Select(t => LogRMI.masterCustomerLog2[t, 1, 1]));
            Assert.Equal(new[] { 0, 0, 0, 1, 1, 1 }, Enumerable.Range(1, 6).Select(t => LogRMI.masterCustomerLog[t, 3, 1]));
        }

        [Fact]
        public void ClearSizesTheLogsFromTheCurrentRounds()
        {
            IndependentVariables.maximumRounds = 5;
            LogRMI.Clear();
            LogVMI.Clear();
            // Writes an entry at round 5 so the next Clear can be seen to drop it.
            LogRMI.logCustomers2(5, 1, 0);
            LogVMI.logCustomers2(5, 1, 0);

            IndependentVariables.maximumRounds = 10;
            LogRMI.Clear();
            LogVMI.Clear();
            // After Clear runs with 10 rounds, the old round-5 entry reads 0 and round index 10 is
            // in range.
            Assert.Equal(0, LogRMI.masterCustomerLog2[5, 1, 0]);
            Assert.Equal(0, LogVMI.masterCustomerLog2[5, 1, 0]);
            LogRMI.logCustomers(10, 3, 4);
            LogVMI.logDemands(10, 3, 1);
            // A status argument of 4 passed to logCustomers is expected to land in slot 3 of the
            // last dimension.
            Assert.Equal(1, LogRMI.masterCustomerLog[10, 3, 3]);
        }
    }
}

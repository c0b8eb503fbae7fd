/*
 * Tests for the single-product game window and its helpers. The first test plays three rounds
 * through the round button and then checks that a second window starts again from zero: empty
 * static counters and histories refilled to 30 entries. The other two tests check that a
 * distributor's order matches a fixed demand history and that drawn demand is never below zero.
 */
using System.Collections.Generic;
using System.Linq;
using Tez;
using Xunit;

namespace Tez.Tests
{
    public class Form1Tests
    {
        /// <summary>
        /// Searches nested child controls as well, and takes the first match; if no control has
        /// that name, indexing an empty array throws.
        /// </summary>
        private static string Label(Form1 form, string name)
        {
            return form.Controls.Find(name, true)[0].Text;
        }

        [Fact]
        public void RoundButtonPlaysOneRoundPerClickAndANewWindowStartsAfresh()
        {
            Form1 form = new Form1();
            form.Show();
            for (int i = 0; i < 3; i++)
                form.button1_Click(null, null);

            Assert.Equal("3", Label(form, "labelCurrentRoundForm1"));
            Assert.Contains("round 2:", Label(form, "labelTest"));
            // The text after the "round 2:" entry in the log label must quote the inventory that
            // labelInventory1 currently shows.
            Assert.Contains("inventory1: " + Label(form, "labelInventory1") + " ", Label(form, "labelTest").Split(new[] { "round 2:" }, 0)[1]);
            Assert.True(Form1Log.satisfied1Customers > 0);
            form.Close();

            Form1 second = new Form1();
            second.Show();
            Assert.Equal("0", Label(second, "labelCurrentRoundForm1"));
            // A fresh window is expected to refill the demand and order histories to 30 entries
            // each, not carry over the earlier game's lists.
            Assert.Equal(30, Form1IndependentVariables.previousDemand1.Count);
            Assert.Equal(30, Form1IndependentVariables.previousOrders3.Count);
            Assert.Equal(0, Form1Log.satisfied1Customers + Form1Log.quit2Customers + Form1Log.wait3Customers + Form1Log.replace1Customers);
            second.Close();
        }

        [Fact]
        public void DistributorOrderIsWhatItsExternalSupplierRestocks()
        {
            SupplierForm1 supplier = new SupplierForm1(3, 1, 100, 0);
            List<int> history = Enumerable.Repeat(4, 30).ToList();

            // With a flat history of 4 per round, the expected order is 12, and that same 12 must
            // also be the newest entry in orderQuantity.
            Assert.Equal(12, supplier.order(history));
            Assert.Equal(12, supplier.orderQuantity.Last());
        }

        [Fact]
        public void DemandIsNeverNegative()
        {
            // A zero mean with a spread of 10 makes negative raw draws likely, so 1000 calls check
            // that results are held at zero or above.
            Form1IndependentVariables.demand1Mean = 0;
            Form1IndependentVariables.demand1Stdev = 10;
            for (int i = 0; i < 1000; i++)
                Assert.True(DemandForm1.Demand1() >= 0);
        }
    }
}

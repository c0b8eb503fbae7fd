/*
 * Runs a round-based supply chain simulation for three item types: external suppliers ship to
 * suppliers, suppliers ship to one retailer, and randomly generated customers buy from the
 * retailer's shelf. Form1_Load writes the model parameters into the static
 * Form1IndependentVariables, seeds 30-entry demand and order histories, and builds the agents; it
 * must run before the first click, because button1_Click reads the objects and lists it creates.
 * Each click of the Round button plays one round in a fixed order: external orders and deliveries,
 * supplier orders and deliveries, backlog release, new demand, customer service in random order,
 * then a text report. The round number is kept only as the text of the hidden
 * labelCurrentRoundForm1, which each click parses and finally increments, while Form1Log holds
 * cumulative customer outcome counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using System.IO;

namespace Tez
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Assigned in Form1_Load and read and mutated on every click, so they stay null until the
        /// form has loaded.
        /// </summary>
        private RetailerForm1 retailer;
        private ItemForm1 item1;
        private ItemForm1 item2;
        private ItemForm1 item3;
        /// <summary>
        /// Middle tier: supplier1, supplier2 and supplier3 ship items 1, 2 and 3 to the retailer
        /// and are restocked by externalSupplier1, 2 and 3 in turn.
        /// </summary>
        private SupplierForm1 supplier1;
        private SupplierForm1 supplier2;
        private SupplierForm1 supplier3;
        /// <summary>
        /// Top tier, started with 10000 units each; their deliveries go into the matching
        /// supplier's inventory and are paid at that item's supplierPrice.
        /// </summary>
        private ExternalSupplierForm1 externalSupplier1;
        private ExternalSupplierForm1 externalSupplier2;
        private ExternalSupplierForm1 externalSupplier3;
        private Random rnd;
        private TextWriter tw;

        /// <summary>
        /// Maps an item type code to the shared item object the simulation uses: 1, 2 and 3 return
        /// item1, item2 and item3. The service loop calls it to read the retailerPrice of a sold
        /// item.
        /// </summary>
        public ItemForm1 getItemByType(int type)
        {
            // Built first so an unmatched code, such as 0 or 4, returns this ItemForm1(0, 0, 0)
            // instead of null; the three ifs overwrite it for known codes.
            ItemForm1 item = new ItemForm1(0, 0, 0);
            if (type == 1)
                item = item1;
            if (type == 2)
                item = item2;
            if (type == 3)
                item = item3;
            return item;
        }

        /// <summary>
        /// Per-click report buffer: button1_Click appends one round's report, copies it into a
        /// result label and resets it to empty at the end of the click.
        /// </summary>
        private string text = "";

        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets every model parameter, then seeds the histories: 30 demand draws per item, their
        /// mean, and 30 copies of that mean as the order history, so the first orders of suppliers
        /// and external suppliers already have a full window to read.
        /// </summary>
        public void Form1_Load(object sender, EventArgs e)
        {
            // Parameters are written to the static fields before any demand is drawn or agent is
            // built, because the seeding loops and constructors below run after them.
            Form1IndependentVariables.demand1Mean = 5;
            Form1IndependentVariables.demand1Stdev = 1;
            Form1IndependentVariables.demand2Mean = 4;
            Form1IndependentVariables.demand2Stdev = 1;
            Form1IndependentVariables.demand3Mean = 3;
            Form1IndependentVariables.demand3Stdev = 1;
            Form1IndependentVariables.inventory1 = 10;
            Form1IndependentVariables.inventory2 = 10;
            Form1IndependentVariables.inventory3 = 10;
            Form1IndependentVariables.unsatisfiedCustomers = 0;
            Form1IndependentVariables.totalCustomers = 0;
            Form1IndependentVariables.item1StartingRetailerPrice = 2;
            Form1IndependentVariables.item2StartingRetailerPrice = 3;
            Form1IndependentVariables.item3StartingRetailerPrice = 4;
            Form1IndependentVariables.item1StartingSupplierPrice = 1;
            Form1IndependentVariables.item2StartingSupplierPrice = 2;
            Form1IndependentVariables.item3StartingSupplierPrice = 3;
            // All cash balances start at 0, so purchases paid before the first sales drive a
            // balance negative.
            Form1IndependentVariables.retailerStartingCash = 0;
            Form1IndependentVariables.supplier1StartingCash = 0;
            Form1IndependentVariables.supplier2StartingCash = 0;
            Form1IndependentVariables.supplier3StartingCash = 0;
            // With frequencies 1, 3 and 5, supplier 1 orders in every round from 1 on, supplier 2
            // in rounds 3, 6, 9, and supplier 3 in rounds 5, 10, since button1_Click orders when
            // the round modulo the frequency is 0 and skips round 0.
            Form1IndependentVariables.supplier1OrderFrequency = 1;
            Form1IndependentVariables.supplier2OrderFrequency = 3;
            Form1IndependentVariables.supplier3OrderFrequency = 5;
            Form1IndependentVariables.supplier1LeadTime = 1;
            Form1IndependentVariables.supplier2LeadTime = 2;
            Form1IndependentVariables.supplier3LeadTime = 3;
            Form1IndependentVariables.supplier1StartingInventory = 100;
            Form1IndependentVariables.supplier2StartingInventory = 100;
            Form1IndependentVariables.supplier3StartingInventory = 100;
            Form1IndependentVariables.externalSupplier1StartingCash = 0;
            Form1IndependentVariables.externalSupplier2StartingCash = 0;
            Form1IndependentVariables.externalSupplier3StartingCash = 0;
            Form1IndependentVariables.externalSupplier1OrderFrequency = 1;
            Form1IndependentVariables.externalSupplier2OrderFrequency = 3;
            Form1IndependentVariables.externalSupplier3OrderFrequency = 5;
            Form1IndependentVariables.externalSupplier1LeadTime = 1;
            Form1IndependentVariables.externalSupplier2LeadTime = 2;
            Form1IndependentVariables.externalSupplier3LeadTime = 3;
            Form1IndependentVariables.externalSupplier1StartingInventory = 10000;
            Form1IndependentVariables.externalSupplier2StartingInventory = 10000;
            Form1IndependentVariables.externalSupplier3StartingInventory = 10000;
            // Reset to 0 because the averaging loop below accumulates into these with +=.
            Form1IndependentVariables.previousDemand1Avg = 0;
            Form1IndependentVariables.previousDemand2Avg = 0;
            Form1IndependentVariables.previousDemand3Avg = 0;
            Form1IndependentVariables.probability1Quit = 0.25;
            Form1IndependentVariables.probability1Wait = 0.25;
            Form1IndependentVariables.probability1Change12 = 0.5;
            Form1IndependentVariables.probability1Change13 = 0.5;
            Form1IndependentVariables.probability1Change21 = 0.5;
            Form1IndependentVariables.probability1Change23 = 0.5;
            Form1IndependentVariables.probability1Change31 = 0.5;
            Form1IndependentVariables.probability1Change32 = 0.5;
            Form1IndependentVariables.probability2Quit = 0.25;
            Form1IndependentVariables.probability2Wait = 0.25;
            Form1IndependentVariables.probability2Change12 = 0.5;
            Form1IndependentVariables.probability2Change13 = 0.5;
            Form1IndependentVariables.probability2Change21 = 0.5;
            Form1IndependentVariables.probability2Change23 = 0.5;
            Form1IndependentVariables.probability2Change31 = 0.5;
            Form1IndependentVariables.probability2Change32 = 0.5;
            Form1IndependentVariables.probability3Quit = 0.25;
            Form1IndependentVariables.probability3Wait = 0.25;
            Form1IndependentVariables.probability3Change12 = 0.5;
            Form1IndependentVariables.probability3Change13 = 0.5;
            Form1IndependentVariables.probability3Change21 = 0.5;
            Form1IndependentVariables.probability3Change23 = 0.5;
            Form1IndependentVariables.probability3Change31 = 0.5;
            Form1IndependentVariables.probability3Change32 = 0.5;
            // The three customer-type weights add up to 1 (0.25 + 0.5 + 0.25).
            Form1IndependentVariables.probabilityCustomerType1 = 0.25;
            Form1IndependentVariables.probabilityCustomerType2 = 0.5;
            Form1IndependentVariables.probabilityCustomerType3 = 0.25;
            // Rounds a waiting customer stays away: a wait in round r is queued with this lag,
            // loses 1 per click, and reaches 0 in round r + 3, when it rejoins that round's
            // demand.
            Form1IndependentVariables.backlogLag = 3;
            // Each window starts from empty histories and zero counts.
            Form1IndependentVariables.previousDemand1.Clear();
            Form1IndependentVariables.previousDemand2.Clear();
            Form1IndependentVariables.previousDemand3.Clear();
            Form1IndependentVariables.previousOrders1.Clear();
            Form1IndependentVariables.previousOrders2.Clear();
            Form1IndependentVariables.previousOrders3.Clear();
            // Cumulative outcome counters printed in every round report; the shown code resets
            // them only here.
            Form1Log.satisfied1Customers = Form1Log.satisfied2Customers = Form1Log.satisfied3Customers = 0;
            Form1Log.quit1Customers = Form1Log.quit2Customers = Form1Log.quit3Customers = 0;
            Form1Log.wait1Customers = Form1Log.wait2Customers = Form1Log.wait3Customers = 0;
            Form1Log.replace1Customers = Form1Log.replace2Customers = Form1Log.replace3Customers = 0;
            // Fills each demand window with 30 draws; button1_Click keeps the length at 30 by
            // removing the oldest entry for each one it adds.
            for (int i = 0; i < 30; i++)
            {
                Form1IndependentVariables.previousDemand1.Add(DemandForm1.Demand1());
                Form1IndependentVariables.previousDemand2.Add(DemandForm1.Demand2());
                Form1IndependentVariables.previousDemand3.Add(DemandForm1.Demand3());
            }
            // Sums the 30 seeded draws per item; the division below turns the sum into the mean,
            // e.g. draws summing to 150 give 5.
            for (int i = 0; i < 30; i++)
            {
                Form1IndependentVariables.previousDemand1Avg += Form1IndependentVariables.previousDemand1[i];
                Form1IndependentVariables.previousDemand2Avg += Form1IndependentVariables.previousDemand2[i];
                Form1IndependentVariables.previousDemand3Avg += Form1IndependentVariables.previousDemand3[i];
            }
            Form1IndependentVariables.previousDemand1Avg /= 30;
            Form1IndependentVariables.previousDemand2Avg /= 30;
            Form1IndependentVariables.previousDemand3Avg /= 30;
            // The order history starts as 30 equal entries of that mean, so the external
            // suppliers' first orders read a full window of ordinary-looking orders.
            for (int i = 0; i < 30; i++)
            {
                Form1IndependentVariables.previousOrders1.Add(Form1IndependentVariables.previousDemand1Avg);
                Form1IndependentVariables.previousOrders2.Add(Form1IndependentVariables.previousDemand2Avg);
                Form1IndependentVariables.previousOrders3.Add(Form1IndependentVariables.previousDemand3Avg);
            }
            // Agents are built only after all the parameters they take have been assigned above.
            retailer = new RetailerForm1(Form1IndependentVariables.inventory1, Form1IndependentVariables.inventory2, Form1IndependentVariables.inventory3,
                Form1IndependentVariables.retailerStartingCash);
            supplier1 = new SupplierForm1(Form1IndependentVariables.supplier1OrderFrequency, Form1IndependentVariables.supplier1LeadTime,
                Form1IndependentVariables.supplier1StartingInventory, Form1IndependentVariables.supplier1StartingCash);
            supplier2 = new SupplierForm1(Form1IndependentVariables.supplier2OrderFrequency, Form1IndependentVariables.supplier2LeadTime,
                Form1IndependentVariables.supplier2StartingInventory, Form1IndependentVariables.supplier2StartingCash);
            supplier3 = new SupplierForm1(Form1IndependentVariables.supplier3OrderFrequency, Form1IndependentVariables.supplier3LeadTime,
                Form1IndependentVariables.supplier3StartingInventory, Form1IndependentVariables.supplier3StartingCash);
            externalSupplier1 = new ExternalSupplierForm1(Form1IndependentVariables.externalSupplier1OrderFrequency, Form1IndependentVariables.externalSupplier1LeadTime,
                Form1IndependentVariables.externalSupplier1StartingInventory, Form1IndependentVariables.externalSupplier1StartingCash);
            externalSupplier2 = new ExternalSupplierForm1(Form1IndependentVariables.externalSupplier2OrderFrequency, Form1IndependentVariables.externalSupplier2LeadTime,
                Form1IndependentVariables.externalSupplier2StartingInventory, Form1IndependentVariables.externalSupplier2StartingCash);
            externalSupplier3 = new ExternalSupplierForm1(Form1IndependentVariables.externalSupplier3OrderFrequency, Form1IndependentVariables.externalSupplier3LeadTime,
                Form1IndependentVariables.externalSupplier3StartingInventory, Form1IndependentVariables.externalSupplier3StartingCash);
            item1 = new ItemForm1(1, Form1IndependentVariables.item1StartingRetailerPrice, Form1IndependentVariables.item1StartingSupplierPrice);
            item2 = new ItemForm1(2, Form1IndependentVariables.item2StartingRetailerPrice, Form1IndependentVariables.item2StartingSupplierPrice);
            item3 = new ItemForm1(3, Form1IndependentVariables.item3StartingRetailerPrice, Form1IndependentVariables.item3StartingSupplierPrice);
            rnd = new Random();
            // Shows the starting shelf stock, 10 of each item.
            labelInventory1.Text = retailer.inventory1.ToString();
            labelInventory2.Text = retailer.inventory2.ToString();
            labelInventory3.Text = retailer.inventory3.ToString();
            // Round counter starts at 0; the label is hidden, but its text is the only record of
            // the current round.
            labelCurrentRoundForm1.Text = "0";
        }

        /// <summary>
        /// Plays one round. Steps run in supply-chain order so goods delivered upstream this click
        /// can move downstream in the same click: external suppliers deliver to suppliers before
        /// suppliers cap their own shipments against stock, and suppliers deliver to the retailer
        /// before customers are served.
        /// </summary>
        public void button1_Click(object sender, EventArgs e)
        {
            // Round 0 places no orders; the first click only counts down lead times, releases
            // backlog and serves customers from starting stock.
            if (labelCurrentRoundForm1.Text != "0")
            {
                // Orders only when the round is a multiple of the order frequency; with frequency
                // 1 that is every round from 1 on.
                if ((int.Parse(labelCurrentRoundForm1.Text) % externalSupplier1.orderFrequency) == 0)
                {
                    // Orders from the supplier's order history, which at this point still ends
                    // with the previous round's supplier order.
                    externalSupplier1.order(Form1IndependentVariables.previousOrders1);
                    // Ships the newest queued quantity if stock covers it; otherwise that quantity
                    // is replaced by whatever stock is left and stock becomes 0. Example: 40 on
                    // hand against 55 requested queues 40 and leaves 0.
                    if (externalSupplier1.inventory >= externalSupplier1.orderQuantity.ElementAt(externalSupplier1.orderQuantity.Count - 1))
                    {
                        externalSupplier1.inventory -= externalSupplier1.orderQuantity.ElementAt(externalSupplier1.orderQuantity.Count - 1);
                    }
                    else if (externalSupplier1.inventory < externalSupplier1.orderQuantity.ElementAt(externalSupplier1.orderQuantity.Count - 1))
                    {
                        externalSupplier1.orderQuantity.RemoveAt(externalSupplier1.orderQuantity.Count - 1);
                        externalSupplier1.orderQuantity.Add(externalSupplier1.inventory);
                        externalSupplier1.inventory = 0;
                    }
                }
                // Same steps for item 2 with externalSupplier2, ordering every third round.
                if ((int.Parse(labelCurrentRoundForm1.Text) % externalSupplier2.orderFrequency) == 0)
                {
                    externalSupplier2.order(Form1IndependentVariables.previousOrders2);
                    if (externalSupplier2.inventory >= externalSupplier2.orderQuantity.ElementAt(externalSupplier2.orderQuantity.Count - 1))
                    {
                        externalSupplier2.inventory -= externalSupplier2.orderQuantity.ElementAt(externalSupplier2.orderQuantity.Count - 1);
                    }
                    else if (externalSupplier2.inventory < externalSupplier2.orderQuantity.ElementAt(externalSupplier2.orderQuantity.Count - 1))
                    {
                        externalSupplier2.orderQuantity.RemoveAt(externalSupplier2.orderQuantity.Count - 1);
                        externalSupplier2.orderQuantity.Add(externalSupplier2.inventory);
                        externalSupplier2.inventory = 0;
                    }
                }
                // Same steps for item 3 with externalSupplier3, ordering every fifth round.
                if ((int.Parse(labelCurrentRoundForm1.Text) % externalSupplier3.orderFrequency) == 0)
                {
                    externalSupplier3.order(Form1IndependentVariables.previousOrders3);
                    if (externalSupplier3.inventory >= externalSupplier3.orderQuantity.ElementAt(externalSupplier3.orderQuantity.Count - 1))
                    {
                        externalSupplier3.inventory -= externalSupplier3.orderQuantity.ElementAt(externalSupplier3.orderQuantity.Count - 1);
                    }
                    else if (externalSupplier3.inventory < externalSupplier3.orderQuantity.ElementAt(externalSupplier3.orderQuantity.Count - 1))
                    {
                        externalSupplier3.orderQuantity.RemoveAt(externalSupplier3.orderQuantity.Count - 1);
                        externalSupplier3.orderQuantity.Add(externalSupplier3.inventory);
                        externalSupplier3.inventory = 0;
                    }
                }
            }

            // Each click counts every pending lead time down by one before deliveries are checked.
            // An order placed in round r is queued with lead time L + 1, so it arrives in round
            // r + L. Lead time 1 arrives the next round; lead time 3 placed in round 3 arrives in
            // round 6.
            for (int i = 0; i < externalSupplier1.orderLeadTime.Count; i++)
                externalSupplier1.orderLeadTime[i]--;
            for (int i = 0; i < externalSupplier2.orderLeadTime.Count; i++)
                externalSupplier2.orderLeadTime[i]--;
            for (int i = 0; i < externalSupplier3.orderLeadTime.Count; i++)
                externalSupplier3.orderLeadTime[i]--;
            // Settles orders whose lead time just reached 0: quantity times item1.supplierPrice
            // moves from supplier1's cash to externalSupplier1's, and the units join supplier1's
            // stock. With price 1, 6 units move 6 in cash. Both lists are removed at the same
            // index so lead times and quantities stay paired.
            for (int i = 0; i < externalSupplier1.orderLeadTime.Count; i++)
            {
                if (externalSupplier1.orderLeadTime.ElementAt(i) == 0)
                {
                    externalSupplier1.cash += externalSupplier1.orderQuantity.ElementAt(i) * item1.supplierPrice;
                    supplier1.cash -= externalSupplier1.orderQuantity.ElementAt(i) * item1.supplierPrice;
                    supplier1.inventory += externalSupplier1.orderQuantity.ElementAt(i);
                    externalSupplier1.orderLeadTime.RemoveAt(i);
                    externalSupplier1.orderQuantity.RemoveAt(i);
                }
            }
            // Same settlement for item 2 between externalSupplier2 and supplier2.
            for (int i = 0; i < externalSupplier2.orderLeadTime.Count; i++)
            {
                if (externalSupplier2.orderLeadTime.ElementAt(i) == 0)
                {
                    externalSupplier2.cash += externalSupplier2.orderQuantity.ElementAt(i) * item2.supplierPrice;
                    supplier2.cash -= externalSupplier2.orderQuantity.ElementAt(i) * item2.supplierPrice;
                    supplier2.inventory += externalSupplier2.orderQuantity.ElementAt(i);
                    externalSupplier2.orderLeadTime.RemoveAt(i);
                    externalSupplier2.orderQuantity.RemoveAt(i);
                }
            }
            // Same settlement for item 3 between externalSupplier3 and supplier3.
            for (int i = 0; i < externalSupplier3.orderLeadTime.Count; i++)
            {
                if (externalSupplier3.orderLeadTime.ElementAt(i) == 0)
                {
                    externalSupplier3.cash += externalSupplier3.orderQuantity.ElementAt(i) * item3.supplierPrice;
                    supplier3.cash -= externalSupplier3.orderQuantity.ElementAt(i) * item3.supplierPrice;
                    supplier3.inventory += externalSupplier3.orderQuantity.ElementAt(i);
                    externalSupplier3.orderLeadTime.RemoveAt(i);
                    externalSupplier3.orderQuantity.RemoveAt(i);
                }
            }

            // Suppliers order only after the external deliveries above, so stock that just arrived
            // can fill this round's shipment.
            if (labelCurrentRoundForm1.Text != "0")
            {
                if ((int.Parse(labelCurrentRoundForm1.Text) % supplier1.orderFrequency) == 0)
                {
                    // The order window slides in every nonzero round, ordering or not: drop the
                    // oldest entry, append this round's, keeping 30 entries.
                    Form1IndependentVariables.previousOrders1.RemoveAt(0);
                    // Records what order returns for the demand history, before the stock cap
                    // below may shrink the quantity actually queued.
                    Form1IndependentVariables.previousOrders1.Add(supplier1.order(Form1IndependentVariables.previousDemand1));
                    if (supplier1.inventory >= supplier1.orderQuantity.ElementAt(supplier1.orderQuantity.Count - 1))
                    {
                        supplier1.inventory -= supplier1.orderQuantity.ElementAt(supplier1.orderQuantity.Count - 1);
                    }
                    else if (supplier1.inventory < supplier1.orderQuantity.ElementAt(supplier1.orderQuantity.Count - 1))
                    {
                        supplier1.orderQuantity.RemoveAt(supplier1.orderQuantity.Count - 1);
                        supplier1.orderQuantity.Add(supplier1.inventory);
                        supplier1.inventory = 0;
                    }
                }
                else if ((int.Parse(labelCurrentRoundForm1.Text) % supplier1.orderFrequency) != 0)
                {
                    // Off rounds record 0, so the window reflects the ordering rhythm; for
                    // supplier 3 only one round in five holds an order amount.
                    Form1IndependentVariables.previousOrders1.RemoveAt(0);
                    Form1IndependentVariables.previousOrders1.Add(0);
                }
                // Same steps for supplier 2 and item 2.
                if ((int.Parse(labelCurrentRoundForm1.Text) % supplier2.orderFrequency) == 0)
                {
                    Form1IndependentVariables.previousOrders2.RemoveAt(0);
                    Form1IndependentVariables.previousOrders2.Add(supplier2.order(Form1IndependentVariables.previousDemand2));
                    if (supplier2.inventory >= supplier2.orderQuantity.ElementAt(supplier2.orderQuantity.Count - 1))
                    {
                        supplier2.inventory -= supplier2.orderQuantity.ElementAt(supplier2.orderQuantity.Count - 1);
                    }
                    else if (supplier2.inventory < supplier2.orderQuantity.ElementAt(supplier2.orderQuantity.Count - 1))
                    {
                        supplier2.orderQuantity.RemoveAt(supplier2.orderQuantity.Count - 1);
                        supplier2.orderQuantity.Add(supplier2.inventory);
                        supplier2.inventory = 0;
                    }
                }
                else if ((int.Parse(labelCurrentRoundForm1.Text) % supplier2.orderFrequency) != 0)
                {
                    Form1IndependentVariables.previousOrders2.RemoveAt(0);
                    Form1IndependentVariables.previousOrders2.Add(0);
                }
                // Same steps for supplier 3 and item 3.
                if ((int.Parse(labelCurrentRoundForm1.Text) % supplier3.orderFrequency) == 0)
                {
                    Form1IndependentVariables.previousOrders3.RemoveAt(0);
                    Form1IndependentVariables.previousOrders3.Add(supplier3.order(Form1IndependentVariables.previousDemand3));
                    if (supplier3.inventory >= supplier3.orderQuantity.ElementAt(supplier3.orderQuantity.Count - 1))
                    {
                        supplier3.inventory -= supplier3.orderQuantity.ElementAt(supplier3.orderQuantity.Count - 1);
                    }
                    else if (supplier3.inventory < supplier3.orderQuantity.ElementAt(supplier3.orderQuantity.Count - 1))
                    {
                        supplier3.orderQuantity.RemoveAt(supplier3.orderQuantity.Count - 1);
                        supplier3.orderQuantity.Add(supplier3.inventory);
                        supplier3.inventory = 0;
                    }
                }
                else if ((int.Parse(labelCurrentRoundForm1.Text) % supplier3.orderFrequency) != 0)
                {
                    Form1IndependentVariables.previousOrders3.RemoveAt(0);
                    Form1IndependentVariables.previousOrders3.Add(0);
                }
            }

            // Same countdown-then-deliver order as for external suppliers. A supplier with lead
            // time 1 fills the retailer's shelf in the next click.
            for (int i = 0; i < supplier1.orderLeadTime.Count; i++)
                supplier1.orderLeadTime[i]--;
            for (int i = 0; i < supplier2.orderLeadTime.Count; i++)
                supplier2.orderLeadTime[i]--;
            for (int i = 0; i < supplier3.orderLeadTime.Count; i++)
                supplier3.orderLeadTime[i]--;
            // The retailer pays supplier price per unit on arrival and earns retailer price per
            // unit sold. With defaults, 5 units of item 1 cost 5 at price 1 and could later earn
            // 10 at price 2; starting cash is 0, so retailer cash can go negative first.
            for (int i = 0; i < supplier1.orderLeadTime.Count; i++)
            {
                if (supplier1.orderLeadTime.ElementAt(i) == 0)
                {
                    supplier1.cash += supplier1.orderQuantity.ElementAt(i) * item1.supplierPrice;
                    retailer.cash -= supplier1.orderQuantity.ElementAt(i) * item1.supplierPrice;
                    retailer.inventory1 += supplier1.orderQuantity.ElementAt(i);
                    supplier1.orderLeadTime.RemoveAt(i);
                    supplier1.orderQuantity.RemoveAt(i);
                }
            }
            // Same settlement for item 2 into retailer.inventory2.
            for (int i = 0; i < supplier2.orderLeadTime.Count; i++)
            {
                if (supplier2.orderLeadTime.ElementAt(i) == 0)
                {
                    supplier2.cash += supplier2.orderQuantity.ElementAt(i) * item2.supplierPrice;
                    retailer.cash -= supplier2.orderQuantity.ElementAt(i) * item2.supplierPrice;
                    retailer.inventory2 += supplier2.orderQuantity.ElementAt(i);
                    supplier2.orderLeadTime.RemoveAt(i);
                    supplier2.orderQuantity.RemoveAt(i);
                }
            }
            // Same settlement for item 3 into retailer.inventory3.
            for (int i = 0; i < supplier3.orderLeadTime.Count; i++)
            {
                if (supplier3.orderLeadTime.ElementAt(i) == 0)
                {
                    supplier3.cash += supplier3.orderQuantity.ElementAt(i) * item3.supplierPrice;
                    retailer.cash -= supplier3.orderQuantity.ElementAt(i) * item3.supplierPrice;
                    retailer.inventory3 += supplier3.orderQuantity.ElementAt(i);
                    supplier3.orderLeadTime.RemoveAt(i);
                    supplier3.orderQuantity.RemoveAt(i);
                }
            }

            // Counts each waiting customer's lag down by 1; one that reaches 0 adds 1 to the
            // backlogged demand for its item and leaves both paired lists.
            for (int i = 0; i < retailer.backloggedDemandLag.Count; i++)
            {
                retailer.backloggedDemandLag[i]--;
                if (retailer.backloggedDemandLag[i] == 0)
                {
                    retailer.setBackloggedDemandByType(retailer.backloggedDemandType[i], retailer.getBackloggedDemandByType(retailer.backloggedDemandType[i]) + 1);
                    retailer.backloggedDemandLag.RemoveAt(i);
                    retailer.backloggedDemandType.RemoveAt(i);
                    // Removal shifts the next entry into index i, so i-- makes the loop examine
                    // that entry instead of skipping it.
                    i--;
                }
            }

            // Fresh demand is drawn after the backlog release; only these fresh draws enter the
            // demand windows, not returning customers.
            int demand1 = DemandForm1.Demand1();
            int demand2 = DemandForm1.Demand2();
            int demand3 = DemandForm1.Demand3();

            // Slides each 30-entry demand window: drop the oldest draw, append this round's.
            Form1IndependentVariables.previousDemand1.RemoveAt(0);
            Form1IndependentVariables.previousDemand1.Add(demand1);
            Form1IndependentVariables.previousDemand2.RemoveAt(0);
            Form1IndependentVariables.previousDemand2.Add(demand2);
            Form1IndependentVariables.previousDemand3.RemoveAt(0);
            Form1IndependentVariables.previousDemand3.Add(demand3);

            int backlogged1 = 0;
            int backlogged2 = 0;
            int backlogged3 = 0;

            // Returning customers join this round's demand and are remembered in backloggedN so
            // their slots can be built as returning customers; the retailer's count is cleared so
            // each is served once.
            if (retailer.backloggedDemand1 > 0)
            {
                demand1 += retailer.backloggedDemand1;
                backlogged1 = retailer.backloggedDemand1;
                retailer.backloggedDemand1 = 0;
            }
            if (retailer.backloggedDemand2 > 0)
            {
                demand2 += retailer.backloggedDemand2;
                backlogged2 = retailer.backloggedDemand2;
                retailer.backloggedDemand2 = 0;
            }
            if (retailer.backloggedDemand3 > 0)
            {
                demand3 += retailer.backloggedDemand3;
                backlogged3 = retailer.backloggedDemand3;
                retailer.backloggedDemand3 = 0;
            }
            // Customers are laid out by item, fresh ones first, returning ones after. Example:
            // demand1 7 with backlogged1 2 puts new customers at indices 0-4 and returning ones at
            // 5-6, and item 2 starts at index 7.
            int totalDemand = demand1 + demand2 + demand3;
            CustomerForm1[] customer = new CustomerForm1[totalDemand];
            // Fresh customers are constructed with false and returning ones with true.
            for (int i = 0; i < demand1 - backlogged1; i++)
            {
                customer[i] = new CustomerForm1(false);
                customer[i].item = 1;
            }
            for (int i = demand1 - backlogged1; i < demand1; i++)
            {
                customer[i] = new CustomerForm1(true);
                customer[i].item = 1;
            }
            for (int i = demand1; i < demand1 + demand2 - backlogged2; i++)
            {
                customer[i] = new CustomerForm1(false);
                customer[i].item = 2;
            }
            for (int i = demand1 + demand2 - backlogged2; i < demand1 + demand2; i++)
            {
                customer[i] = new CustomerForm1(true);
                customer[i].item = 2;
            }
            for (int i = demand1 + demand2; i < totalDemand - backlogged3; i++)
            {
                customer[i] = new CustomerForm1(false);
                customer[i].item = 3;
            }
            for (int i = totalDemand - backlogged3; i < totalDemand; i++)
            {
                customer[i] = new CustomerForm1(true);
                customer[i].item = 3;
            }
            // Shuffles 1..totalDemand by sorting on random Guids, giving every customer a distinct
            // serving position; for 3 customers the positions might come out 2, 3, 1. With zero
            // demand the array is empty and the serving loop does not run.
            IEnumerable<int> range = Enumerable.Range(1, totalDemand);
            IOrderedEnumerable<int> randomized = range.OrderBy(a => Guid.NewGuid());
            int[] randomizedArray = randomized.ToArray();
            for (int i = 0; i < totalDemand; i++)
            {
                // Position i of the shuffled array goes to customer i, so the layout by item does
                // not decide who is served first.
                customer[i].order = randomizedArray[i];
            }

            // Serves positions 1, 2, 3 and so on; each pass finds the customer holding
            // currentOrder by linear search, which ends because the positions are a permutation of
            // 1..totalDemand.
            for (int currentOrder = 1; currentOrder < totalDemand + 1; currentOrder++)
            {
                bool found = false;
                int item = 0;
                int index = 0;
                bool restart = false;
                int i = 0;
                while (found == false)
                {
                    if (customer[i].order == currentOrder)
                    {
                        found = true;
                        item = customer[i].item;
                        index = i;
                    }
                    i++;
                }
                // Sets the replace flag for the current item. The branches below read the flags of
                // the two other items, and since a switch retries the same customer object, flags
                // set on earlier attempts remain.
                customer[index].setReplaceByType(item);
                int result = 0;
                // result stays 0, a purchase, when the item is in stock; otherwise a case code is
                // drawn: 1 quit, 2 wait, 3 switch to getNextItemType(item), 4 switch to
                // getDoubleNextItemType(item), as the switch below reads them.
                if (retailer.getInventoryByType(item) < 1)
                {
                    // New customers may quit, wait or switch; which switch codes are offered
                    // depends on the flags of the two other items.
                    if (!(customer[index].wait))
                    {
                        if (!(customer[index].getReplaceByType(ItemForm1.getNextItemType(item)))
                            && !(customer[index].getReplaceByType(ItemForm1.getDoubleNextItemType(item))))
                        {
                            // Neither alternative flagged: quit, wait, or switch with the
                            // remaining weight 1 - (quit + wait), e.g. 0.25 and 0.25 leave 0.5; a
                            // switch is then split into code 3 or 4 by the probabilityChange
                            // entries from item to each alternative.
                            result = RNGForm1.calculateCase(1, customer[index].probabilityQuit,
                                2, customer[index].probabilityWait,
                                3, 1 - (customer[index].probabilityQuit + customer[index].probabilityWait));
                            switch (result)
                            {
                                case 3:
                                    result = RNGForm1.calculateCase(3, customer[index].probabilityChange[item, ItemForm1.getNextItemType(item)],
                                        4, customer[index].probabilityChange[item, ItemForm1.getDoubleNextItemType(item)]);
                                    break;
                            }
                        }
                        else if (!(customer[index].getReplaceByType(ItemForm1.getNextItemType(item)))
                            && customer[index].getReplaceByType(ItemForm1.getDoubleNextItemType(item)))
                        {
                            // The item after next is flagged, so the whole switch share goes to
                            // code 3.
                            result = RNGForm1.calculateCase(1, customer[index].probabilityQuit, 2, customer[index].probabilityWait,
                                3, 1 - (customer[index].probabilityQuit + customer[index].probabilityWait));
                        }
                        else if (customer[index].getReplaceByType(ItemForm1.getNextItemType(item))
                            && !(customer[index].getReplaceByType(ItemForm1.getDoubleNextItemType(item))))
                        {
                            // The next item is flagged, so the whole switch share goes to code 4.
                            result = RNGForm1.calculateCase(1, customer[index].probabilityQuit, 2, customer[index].probabilityWait,
                                4, 1 - (customer[index].probabilityQuit + customer[index].probabilityWait));
                        }
                        else if (customer[index].getReplaceByType(ItemForm1.getNextItemType(item))
                            && customer[index].getReplaceByType(ItemForm1.getDoubleNextItemType(item)))
                        {
                            // Both alternatives flagged: only quit or wait is drawn, weighted by
                            // their two probabilities.
                            result = RNGForm1.calculateCase(1, customer[index].probabilityQuit, 2, customer[index].probabilityWait);
                        }
                        else
                        {
                            MessageBox.Show("bug");
                        }
                    }
                    else if (customer[index].wait)
                    {
                        if (!(customer[index].getReplaceByType(ItemForm1.getNextItemType(item)))
                            && !(customer[index].getReplaceByType(ItemForm1.getDoubleNextItemType(item))))
                        {
                            // A returning customer is offered no wait: the weight 1 - quit goes to
                            // switching, split between codes 3 and 4 as for new customers.
                            result = RNGForm1.calculateCase(1, customer[index].probabilityQuit, 3, 1 - customer[index].probabilityQuit);
                            switch (result)
                            {
                                case 3:
                                    result = RNGForm1.calculateCase(3, customer[index].probabilityChange[item, ItemForm1.getNextItemType(item)],
                                        4, customer[index].probabilityChange[item, ItemForm1.getDoubleNextItemType(item)]);
                                    break;
                            }
                        }
                        else if (!(customer[index].getReplaceByType(ItemForm1.getNextItemType(item)))
                            && customer[index].getReplaceByType(ItemForm1.getDoubleNextItemType(item)))
                        {
                            // Only code 3 is left as a switch.
                            result = RNGForm1.calculateCase(1, customer[index].probabilityQuit, 3, 1 - customer[index].probabilityQuit);
                        }
                        else if (customer[index].getReplaceByType(ItemForm1.getNextItemType(item))
                            && !(customer[index].getReplaceByType(ItemForm1.getDoubleNextItemType(item))))
                        {
                            // Only code 4 is left as a switch.
                            result = RNGForm1.calculateCase(1, customer[index].probabilityQuit, 4, 1 - customer[index].probabilityQuit);
                        }
                        else if (customer[index].getReplaceByType(ItemForm1.getNextItemType(item))
                            && customer[index].getReplaceByType(ItemForm1.getDoubleNextItemType(item)))
                        {
                            // A returning customer with both alternatives flagged has no option
                            // left and quits.
                            result = 1;
                        }
                        else
                        {
                            MessageBox.Show("bug");
                        }
                    }
                    else
                        MessageBox.Show("bug");
                }

                // Outcomes: 0 sells one unit and adds the item's retailerPrice to retailer cash; 1
                // only logs; 2 queues a backlog entry; 3 and 4 change the wanted item and retry.
                // Each is logged under the item asked for at that moment.
                restart = false;
                switch (result)
                {
                    case 0:
                        Form1Log.logCustomers(item, "satisfied");
                        retailer.setInventoryByType(item, retailer.getInventoryByType(item) - 1);
                        retailer.cash += getItemByType(item).retailerPrice;
                        break;
                    case 1:
                        Form1Log.logCustomers(item, "quit");
                        break;
                    // Queues the currently wanted item with backlogLag rounds to go; after a
                    // switch this is the new item, not the one first asked for.
                    case 2:
                        Form1Log.logCustomers(item, "wait");
                        retailer.backloggedDemandType.Add(item);
                        retailer.backloggedDemandLag.Add(Form1IndependentVariables.backlogLag);
                        break;
                    // Moves the customer to the next item type and requests a retry of the same
                    // customer.
                    case 3:
                        Form1Log.logCustomers(item, "replace");
                        customer[index].item = ItemForm1.getNextItemType(item);
                        restart = true;
                        break;
                    // Applies getNextItemType twice to move the customer two item types on before
                    // retrying.
                    case 4:
                        Form1Log.logCustomers(item, "replace");
                        customer[index].item = ItemForm1.getNextItemType(item);
                        customer[index].item = ItemForm1.getNextItemType(customer[index].item);
                        restart = true;
                        break;
                }
                // Decrementing currentOrder cancels the loop's increment, so the same position is
                // looked up again and the same customer is served against the new item in this
                // round.
                if (restart)
                {
                    currentOrder--;
                    restart = false;
                }
            }
            // Demand totals include returning customers, shown in parentheses; "demand1: 7(2)"
            // means 7 customers for item 1, 2 of them returning.
            text += "\nround " + labelCurrentRoundForm1.Text + ":\n" + "demand1: " + demand1 + "(" + backlogged1.ToString() + ")" +
                " -- demand2: " + demand2 + "(" + backlogged2.ToString() + ")" + " -- demand3: " + demand3 + "(" + backlogged3.ToString() + ")" + "\n";
            text += "backlogged demand: ";
            // Lists the item type of every customer still counting down in the backlog.
            for (int i = 0; i < retailer.backloggedDemandLag.Count; i++)
                text = text + retailer.backloggedDemandType[i] + ", ";
            // Outcome counts are cumulative since the form loaded, not per round.
            text += "\n\nquit1: " + Form1Log.quit1Customers.ToString() +
                " -- quit2: " + Form1Log.quit2Customers + " -- quit3: " + Form1Log.quit3Customers.ToString();
            text += "\nreplace1: " + Form1Log.replace1Customers.ToString() +
                " -- replace2: " + Form1Log.replace2Customers + " -- replace3: " + Form1Log.replace3Customers.ToString();
            text += "\nwait1: " + Form1Log.wait1Customers.ToString() +
                " -- wait2: " + Form1Log.wait2Customers + " -- wait3: " + Form1Log.wait3Customers.ToString();
            text += "\nsatisfied1: " + Form1Log.satisfied1Customers.ToString() +
                " -- satisfied2: " + Form1Log.satisfied2Customers + " -- satisfied3: " + Form1Log.satisfied3Customers.ToString();
            text += "\ninventory1: " + retailer.inventory1.ToString() +
                " -- inventory2: " + retailer.inventory2.ToString() + " -- inventory3: " + retailer.inventory3.ToString();
            text += "\n";
            text += "\nsupplierInventory1: " + supplier1.inventory.ToString() +
                " -- supplierInventory2: " + supplier2.inventory.ToString() + " -- supplierInventory3: " + supplier3.inventory.ToString();
            // Pending supplier shipments; lead times and quantities print at matching positions.
            text += "\nsupplier1LeadTimes: ";
            for (int i = 0; i < supplier1.orderLeadTime.Count; i++)
                text = text + supplier1.orderLeadTime.ElementAt(i).ToString() + ", ";
            text += "\nsupplier1Quantity: ";
            for (int i = 0; i < supplier1.orderQuantity.Count; i++)
                text = text + supplier1.orderQuantity.ElementAt(i).ToString() + ", ";
            text += "\nsupplier2LeadTimes: ";
            for (int i = 0; i < supplier2.orderLeadTime.Count; i++)
                text = text + supplier2.orderLeadTime.ElementAt(i).ToString() + ", ";
            text += "\nsupplier2Quantity: ";
            for (int i = 0; i < supplier2.orderQuantity.Count; i++)
                text = text + supplier2.orderQuantity.ElementAt(i).ToString() + ", ";
            text += "\nsupplier3LeadTimes: ";
            for (int i = 0; i < supplier3.orderLeadTime.Count; i++)
                text = text + supplier3.orderLeadTime.ElementAt(i).ToString() + ", ";
            text += "\nsupplier3Quantity: ";
            for (int i = 0; i < supplier3.orderQuantity.Count; i++)
                text = text + supplier3.orderQuantity.ElementAt(i).ToString() + ", ";
            text += "\n";
            // Routes the report by round: rounds 0-2 to labelTest, 3-5 to labelTest2, 6 and later
            // to labelTest3, three labels laid out side by side.
            if (int.Parse(labelCurrentRoundForm1.Text) > 2 && int.Parse(labelCurrentRoundForm1.Text) <= 5)
                labelTest2.Text += text;
            else if (int.Parse(labelCurrentRoundForm1.Text) > 5)
                labelTest3.Text += text;
            else
                labelTest.Text += text;
            // Cleared so the next click builds a fresh report.
            text = "";

            // Refreshes the shelf stock display after this round's sales and deliveries.
            labelInventory1.Text = retailer.inventory1.ToString();
            labelInventory2.Text = retailer.inventory2.ToString();
            labelInventory3.Text = retailer.inventory3.ToString();
            // The only place the round advances; every parse earlier in this click read the value
            // before this increment.
            labelCurrentRoundForm1.Text = (int.Parse(labelCurrentRoundForm1.Text) + 1).ToString();
        }
    }
}

/*
 * Builds the settings window for a three-item supply-chain simulation and, when nothing listens
 * for its start event, runs the simulation itself. On Load the static fields of
 * IndependentVariables get default values and are listed by reflection in a two-column grid. The
 * Start click writes the edited text back through the same reflection. runSimulation plays
 * maximumRounds rounds twice, first with the retailer ordering (RMI) and then with the suppliers
 * deciding (VMI). Each run rebuilds the retailer, suppliers, external suppliers and items, and
 * shares settings and histories through IndependentVariables. Round events go to LogRMI or LogVMI,
 * and the cost and revenue totals go into their static fields when the run ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Tez
{
    /// <summary>
    /// The settings window. Its Start button hands the settings to the main window, which runs the
    /// replications. A click with no subscriber runs one replication: an RMI run, then a VMI run.
    /// </summary>
    public class FormSimulation : Form
    {
        #region Fields

        /// <summary>
        /// The handler gets this form as sender. It gets the click's EventArgs unchanged, which is
        /// null when the click handler is called directly with null arguments.
        /// </summary>
        public delegate void StartSimulationEventHandler(object sender, EventArgs e);
        /// <summary>
        /// Whether this has a subscriber decides which branch of buttonStartSimulation_Click runs.
        /// With a subscriber, the form only stores settings and leaves the replications to that
        /// subscriber.
        /// </summary>
        public event StartSimulationEventHandler StartSimulationEvent;

        /// <summary>
        /// Column 0 holds an IndependentVariables field name, or the text
        /// "retailerStockoutCost[n]", and column 1 holds the value as text. Both are read back by
        /// name in the click handler.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridViewSettings;
        private System.Windows.Forms.Button buttonStartSimulation;

        /// <summary>
        /// These entities are replaced with new instances at the start of every runSimulation call,
        /// so nothing from the RMI run carries into the VMI run. Only runSimulation reads them.
        /// </summary>
        private Retailer retailer;
        private Supplier supplier1;
        private Supplier supplier2;
        private Supplier supplier3;
        private ExternalSupplier externalSupplier1;
        private ExternalSupplier externalSupplier2;
        private ExternalSupplier externalSupplier3;
        private Item item1;
        private Item item2;
        private Item item3;

        #endregion

        #region Constructors

        /// <summary>
        /// InitializeComponent also hooks formSimulation_Load to Load and the Start handler to
        /// Click, so the grid fills only once the form is loaded.
        /// </summary>
        public FormSimulation()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sets the starting values, then lists every int and double setting with its value.
        /// </summary>
        private void formSimulation_Load(object sender, EventArgs e)
        {
            // Every Load writes these defaults over whatever IndependentVariables held before, so
            // values from an earlier session of the form are lost.
            IndependentVariables.maximumRounds = 100;
            IndependentVariables.replications = 3;
            IndependentVariables.backlogLag = 3;
            IndependentVariables.demand1Mean = 5;
            IndependentVariables.demand2Mean = 4;
            IndependentVariables.demand3Mean = 3;
            IndependentVariables.demand1StdDev = 1;
            IndependentVariables.demand2StdDev = 1;
            IndependentVariables.demand3StdDev = 1;
            // The three customer-type probabilities sum to 1 (0.25 + 0.5 + 0.25).
            IndependentVariables.probabilityCustomerType1 = 0.25;
            IndependentVariables.probabilityCustomerType2 = 0.5;
            IndependentVariables.probabilityCustomerType3 = 0.25;
            // For each customer type, quit and wait are 0.25 each, which leaves 1 - 0.5 = 0.5 for
            // switching. Each ChangeXY pair from one item splits that switching share 0.5 / 0.5
            // between the two other items.
            IndependentVariables.probabilityCustomerType1Quit = 0.25;
            IndependentVariables.probabilityCustomerType1Wait = 0.25;
            IndependentVariables.probabilityCustomerType1Change12 = 0.5;
            IndependentVariables.probabilityCustomerType1Change13 = 0.5;
            IndependentVariables.probabilityCustomerType1Change21 = 0.5;
            IndependentVariables.probabilityCustomerType1Change23 = 0.5;
            IndependentVariables.probabilityCustomerType1Change31 = 0.5;
            IndependentVariables.probabilityCustomerType1Change32 = 0.5;
            IndependentVariables.probabilityCustomerType2Quit = 0.25;
            IndependentVariables.probabilityCustomerType2Wait = 0.25;
            IndependentVariables.probabilityCustomerType2Change12 = 0.5;
            IndependentVariables.probabilityCustomerType2Change13 = 0.5;
            IndependentVariables.probabilityCustomerType2Change21 = 0.5;
            IndependentVariables.probabilityCustomerType2Change23 = 0.5;
            IndependentVariables.probabilityCustomerType2Change31 = 0.5;
            IndependentVariables.probabilityCustomerType2Change32 = 0.5;
            IndependentVariables.probabilityCustomerType3Quit = 0.25;
            IndependentVariables.probabilityCustomerType3Wait = 0.25;
            IndependentVariables.probabilityCustomerType3Change12 = 0.5;
            IndependentVariables.probabilityCustomerType3Change13 = 0.5;
            IndependentVariables.probabilityCustomerType3Change21 = 0.5;
            IndependentVariables.probabilityCustomerType3Change23 = 0.5;
            IndependentVariables.probabilityCustomerType3Change31 = 0.5;
            IndependentVariables.probabilityCustomerType3Change32 = 0.5;
            IndependentVariables.retailerItem1Price = 2;
            IndependentVariables.retailerItem2Price = 3;
            IndependentVariables.retailerItem3Price = 4;
            IndependentVariables.supplier1Price = 1;
            IndependentVariables.supplier2Price = 2;
            IndependentVariables.supplier3Price = 3;
            IndependentVariables.externalSupplier1Price = 0.5;
            IndependentVariables.externalSupplier2Price = 1;
            IndependentVariables.externalSupplier3Price = 1.5;
            IndependentVariables.retailerItem1Inventory = 10;
            IndependentVariables.retailerItem2Inventory = 10;
            IndependentVariables.retailerItem3Inventory = 10;
            IndependentVariables.retailerHoldingCost = 0.1;
            IndependentVariables.retailerOrderingCost = 1;
            // Indexed by the customer's result: 1 quit, 2 wait, 3 switch to the next item, 4
            // switch to the item two steps on.
            IndependentVariables.retailerStockoutCost[1] = 1;
            IndependentVariables.retailerStockoutCost[2] = 0.5;
            IndependentVariables.retailerStockoutCost[3] = 0.25;
            IndependentVariables.retailerStockoutCost[4] = 0.25;
            // An order cycle of f fires in rounds where round % f == 0. Over the default 100
            // rounds that gives 100 orders at f = 1, 33 at f = 3 (rounds 3 to 99) and 20 at f = 5.
            IndependentVariables.supplier1OrderFrequency = 1;
            IndependentVariables.supplier2OrderFrequency = 3;
            IndependentVariables.supplier3OrderFrequency = 5;
            IndependentVariables.supplier1LeadTime = 1;
            IndependentVariables.supplier2LeadTime = 2;
            IndependentVariables.supplier3LeadTime = 3;
            IndependentVariables.supplier1Inventory = 100;
            IndependentVariables.supplier2Inventory = 100;
            IndependentVariables.supplier3Inventory = 100;
            IndependentVariables.supplier1HoldingCost = 0.05;
            IndependentVariables.supplier2HoldingCost = 0.05;
            IndependentVariables.supplier3HoldingCost = 0.05;
            IndependentVariables.supplier1OrderingCost = 1;
            IndependentVariables.supplier2OrderingCost = 1;
            IndependentVariables.supplier3OrderingCost = 1;
            IndependentVariables.supplier1StockoutCost = 0.5;
            IndependentVariables.supplier2StockoutCost = 0.5;
            IndependentVariables.supplier3StockoutCost = 0.5;
            IndependentVariables.externalSupplier1OrderFrequency = 1;
            IndependentVariables.externalSupplier2OrderFrequency = 3;
            IndependentVariables.externalSupplier3OrderFrequency = 5;
            IndependentVariables.externalSupplier1LeadTime = 1;
            IndependentVariables.externalSupplier2LeadTime = 2;
            IndependentVariables.externalSupplier3LeadTime = 3;
            // With 10000 units each, the partial-fill branch for external orders rarely applies
            // under the default demand.
            IndependentVariables.externalSupplier1Inventory = 10000;
            IndependentVariables.externalSupplier2Inventory = 10000;
            IndependentVariables.externalSupplier3Inventory = 10000;

            // demand1PreviousAverage..3 are computed by the run, so they are not listed.
            foreach (FieldInfo field in typeof(IndependentVariables).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                // The filter keeps only public static int and double fields. It skips lists and
                // the retailerStockoutCost array, and it skips fields whose names end in
                // PreviousAverage.
                if ((field.FieldType == typeof(int) || field.FieldType == typeof(double)) && !field.Name.EndsWith("PreviousAverage"))
                    dataGridViewSettings.Rows.Add(field.Name, field.GetValue(null).ToString());
            }
            // The array is not a scalar field, so its entries 1 to 4 get their own rows. Index 0
            // is never shown or read here.
            for (int n = 1; n <= 4; n++)
                dataGridViewSettings.Rows.Add("retailerStockoutCost[" + n + "]", IndependentVariables.retailerStockoutCost[n].ToString());
        }

        /// <summary>
        /// With a subscriber, the grid's values become the settings and the event is raised. Without
        /// one, as when FormMain.HandleEvent calls it with null, null, one replication is run.
        /// </summary>
        public void buttonStartSimulation_Click(object sender, EventArgs e)
        {
            // The settings are copied back only on this branch. A direct call with no subscriber
            // runs on whatever IndependentVariables already holds.
            if (StartSimulationEvent != null)
            {
                // EndEdit commits a cell still being edited, so its text is in Value before the
                // rows are read.
                dataGridViewSettings.EndEdit();
                foreach (DataGridViewRow row in dataGridViewSettings.Rows)
                {
                    string name = row.Cells[0].Value.ToString();
                    string value = row.Cells[1].Value.ToString();
                    // "retailerStockoutCost[" is 21 characters long, so Substring(21, 1) is the
                    // digit inside the brackets. Only a single-digit index can be read this way,
                    // which covers 1 to 4.
                    if (name.StartsWith("retailerStockoutCost["))
                        IndependentVariables.retailerStockoutCost[int.Parse(name.Substring(21, 1))] = double.Parse(value);
                    else
                    {
                        // GetField looks up the row name from column 0, which is read-only, so it
                        // matches a field name listed at Load. Convert.ChangeType parses the text
                        // as int or double and throws FormatException if the text does not parse.
                        FieldInfo field = typeof(IndependentVariables).GetField(name);
                        field.SetValue(null, Convert.ChangeType(value, field.FieldType));
                    }
                }
                // The event is raised only after every row has been written, so the subscriber
                // sees the edited settings.
                StartSimulationEvent(this, e);
            }
            else
            {
                // Both logs are emptied, then the RMI run goes first and the VMI run second. Each
                // run fills only its own log and totals.
                LogRMI.Clear();
                LogVMI.Clear();
                runSimulation(false);
                runSimulation(true);
            }
        }

        /// <summary>
        /// One run of maximumRounds rounds. Under RMI the retailer orders from its own demand
        /// history; under VMI each supplier decides from the customers' demand. An order placed in
        /// round r with lead time L arrives in round r + L. The totals go into LogRMI or LogVMI.
        /// </summary>
        private void runSimulation(bool vmi)
        {
            // Each run keeps its own demand history, seeded with 30 warm-up rounds.
            List<int> demand1Previous = vmi ? IndependentVariables.demand1PreviousVMI : IndependentVariables.demand1Previous;
            // The histories are lists held by IndependentVariables. Clearing them in place resets
            // the demand history for this run, which keeps the two runs from sharing demand
            // history.
            List<int> demand2Previous = vmi ? IndependentVariables.demand2PreviousVMI : IndependentVariables.demand2Previous;
            List<int> demand3Previous = vmi ? IndependentVariables.demand3PreviousVMI : IndependentVariables.demand3Previous;
            demand1Previous.Clear();
            demand2Previous.Clear();
            demand3Previous.Clear();
            // Each list holds exactly 30 entries from here on, because every round removes one and
            // adds one. The divisions by 30 below depend on that count.
            for (int i = 0; i < 30; i++)
            {
                demand1Previous.Add(Demand.GenerateDemand(1));
                demand2Previous.Add(Demand.GenerateDemand(2));
                demand3Previous.Add(Demand.GenerateDemand(3));
            }
            if (!vmi)
            {
                // The retailer's order history starts as 30 copies of the warm-up average, as in
                // Form1_Load.
                IndependentVariables.demand1PreviousAverage = demand1Previous.Sum() / 30;
                IndependentVariables.demand2PreviousAverage = demand2Previous.Sum() / 30;
                IndependentVariables.demand3PreviousAverage = demand3Previous.Sum() / 30;
                // Only RMI uses the order history. The VMI run leaves these lists as the RMI run
                // left them and never reads them.
                IndependentVariables.order1Previous.Clear();
                IndependentVariables.order2Previous.Clear();
                IndependentVariables.order3Previous.Clear();
                for (int i = 0; i < 30; i++)
                {
                    IndependentVariables.order1Previous.Add(IndependentVariables.demand1PreviousAverage);
                    IndependentVariables.order2Previous.Add(IndependentVariables.demand2PreviousAverage);
                    IndependentVariables.order3Previous.Add(IndependentVariables.demand3PreviousAverage);
                }
            }

            // Starting stocks, order cycles and lead times come from the current settings, so grid
            // edits take effect here.
            retailer = new Retailer(IndependentVariables.retailerItem1Inventory, IndependentVariables.retailerItem2Inventory, IndependentVariables.retailerItem3Inventory);
            supplier1 = new Supplier(IndependentVariables.supplier1OrderFrequency, IndependentVariables.supplier1LeadTime, IndependentVariables.supplier1Inventory);
            supplier2 = new Supplier(IndependentVariables.supplier2OrderFrequency, IndependentVariables.supplier2LeadTime, IndependentVariables.supplier2Inventory);
            supplier3 = new Supplier(IndependentVariables.supplier3OrderFrequency, IndependentVariables.supplier3LeadTime, IndependentVariables.supplier3Inventory);
            externalSupplier1 = new ExternalSupplier(IndependentVariables.externalSupplier1OrderFrequency, IndependentVariables.externalSupplier1LeadTime, IndependentVariables.externalSupplier1Inventory);
            externalSupplier2 = new ExternalSupplier(IndependentVariables.externalSupplier2OrderFrequency, IndependentVariables.externalSupplier2LeadTime, IndependentVariables.externalSupplier2Inventory);
            externalSupplier3 = new ExternalSupplier(IndependentVariables.externalSupplier3OrderFrequency, IndependentVariables.externalSupplier3LeadTime, IndependentVariables.externalSupplier3Inventory);
            // Each Item carries the retailer's selling price and the supplier's price. The
            // supplier's price is used below when shipments reach the retailer.
            item1 = new Item(1, IndependentVariables.retailerItem1Price, IndependentVariables.supplier1Price);
            item2 = new Item(2, IndependentVariables.retailerItem2Price, IndependentVariables.supplier2Price);
            item3 = new Item(3, IndependentVariables.retailerItem3Price, IndependentVariables.supplier3Price);

            // The totals are local to one call, start at zero and are copied into LogRMI or LogVMI
            // after the last round.
            double supplier1PurchasingCost = 0, supplier2PurchasingCost = 0, supplier3PurchasingCost = 0, retailerPurchasingCost = 0;
            double supplier1HoldingCost = 0, supplier2HoldingCost = 0, supplier3HoldingCost = 0, retailerHoldingCost = 0;
            double supplier1OrderingCost = 0, supplier2OrderingCost = 0, supplier3OrderingCost = 0, retailerOrderingCost = 0;
            double supplier1StockoutCost = 0, supplier2StockoutCost = 0, supplier3StockoutCost = 0, retailerStockoutCost = 0;
            double supplier1Revenue = 0, supplier2Revenue = 0, supplier3Revenue = 0, retailerRevenue = 0;

            // Within a round the order is: external arrivals to suppliers, supplier arrivals to
            // the retailer, orders to external suppliers, orders to suppliers, returning waiters,
            // new demand, serving customers, then holding costs. Stock that arrives in a round can
            // therefore be sold in that same round.
            for (int round = 1; round <= IndependentVariables.maximumRounds; round++)
            {
                // Shipments from the external suppliers count down; at 0 they reach the suppliers,
                // who pay the external supplier's price.
                for (int i = 0; i < externalSupplier1.orderLeadTime.Count; i++)
                {
                    externalSupplier1.orderLeadTime[i]--;
                    if (externalSupplier1.orderLeadTime[i] == 0)
                    {
                        supplier1.inventory += externalSupplier1.orderQuantity[i];
                        supplier1PurchasingCost += externalSupplier1.orderQuantity[i] * IndependentVariables.externalSupplier1Price;
                        // orderLeadTime and orderQuantity are parallel lists matched by index, so
                        // both must lose the same entry.
                        externalSupplier1.orderLeadTime.RemoveAt(i);
                        externalSupplier1.orderQuantity.RemoveAt(i);
                        i--;
                    }
                }
                for (int i = 0; i < externalSupplier2.orderLeadTime.Count; i++)
                {
                    externalSupplier2.orderLeadTime[i]--;
                    if (externalSupplier2.orderLeadTime[i] == 0)
                    {
                        supplier2.inventory += externalSupplier2.orderQuantity[i];
                        supplier2PurchasingCost += externalSupplier2.orderQuantity[i] * IndependentVariables.externalSupplier2Price;
                        externalSupplier2.orderLeadTime.RemoveAt(i);
                        externalSupplier2.orderQuantity.RemoveAt(i);
                        i--;
                    }
                }
                for (int i = 0; i < externalSupplier3.orderLeadTime.Count; i++)
                {
                    externalSupplier3.orderLeadTime[i]--;
                    if (externalSupplier3.orderLeadTime[i] == 0)
                    {
                        supplier3.inventory += externalSupplier3.orderQuantity[i];
                        supplier3PurchasingCost += externalSupplier3.orderQuantity[i] * IndependentVariables.externalSupplier3Price;
                        externalSupplier3.orderLeadTime.RemoveAt(i);
                        externalSupplier3.orderQuantity.RemoveAt(i);
                        i--;
                    }
                }

                // Shipments from the suppliers count down; at 0 they reach the retailer's shelf,
                // and the retailer pays the supplier's price.
                for (int i = 0; i < supplier1.orderLeadTime.Count; i++)
                {
                    supplier1.orderLeadTime[i]--;
                    if (supplier1.orderLeadTime[i] == 0)
                    {
                        retailer.inventory1 += supplier1.orderQuantity[i];
                        // Purchasing is booked on arrival, not when the order is placed. The
                        // retailer's cost and the supplier's revenue rise by the same amount, for
                        // example 6 units × 2 = 12.
                        retailerPurchasingCost += supplier1.orderQuantity[i] * item1.supplierPrice;
                        supplier1Revenue += supplier1.orderQuantity[i] * item1.supplierPrice;
                        supplier1.orderLeadTime.RemoveAt(i);
                        supplier1.orderQuantity.RemoveAt(i);
                        i--;
                    }
                }
                for (int i = 0; i < supplier2.orderLeadTime.Count; i++)
                {
                    supplier2.orderLeadTime[i]--;
                    if (supplier2.orderLeadTime[i] == 0)
                    {
                        retailer.inventory2 += supplier2.orderQuantity[i];
                        retailerPurchasingCost += supplier2.orderQuantity[i] * item2.supplierPrice;
                        supplier2Revenue += supplier2.orderQuantity[i] * item2.supplierPrice;
                        supplier2.orderLeadTime.RemoveAt(i);
                        supplier2.orderQuantity.RemoveAt(i);
                        i--;
                    }
                }
                for (int i = 0; i < supplier3.orderLeadTime.Count; i++)
                {
                    supplier3.orderLeadTime[i]--;
                    if (supplier3.orderLeadTime[i] == 0)
                    {
                        retailer.inventory3 += supplier3.orderQuantity[i];
                        retailerPurchasingCost += supplier3.orderQuantity[i] * item3.supplierPrice;
                        supplier3Revenue += supplier3.orderQuantity[i] * item3.supplierPrice;
                        supplier3.orderLeadTime.RemoveAt(i);
                        supplier3.orderQuantity.RemoveAt(i);
                        i--;
                    }
                }

                // The suppliers restock from the external suppliers: under RMI from the retailer's
                // orders, under VMI from the customers' demand, which the vendor sees. A short
                // external stock fills the order in part, as in Form1.
                if (round % externalSupplier1.orderFrequency == 0)
                {
                    // Under RMI the external order is based on the retailer's orders through the
                    // previous round, because order1Previous rolls only further down in this
                    // round.
                    int quantity1 = externalSupplier1.order(vmi ? demand1Previous : IndependentVariables.order1Previous);
                    // The last entry of orderQuantity is treated as the order just placed, and it
                    // is cut to the stock on hand so the later arrival delivers only what was
                    // shipped.
                    if (externalSupplier1.inventory < quantity1)
                    {
                        quantity1 = externalSupplier1.inventory;
                        externalSupplier1.orderQuantity[externalSupplier1.orderQuantity.Count - 1] = quantity1;
                    }
                    externalSupplier1.inventory -= quantity1;
                    // The ordering cost is charged on every cycle, even when the shipped quantity
                    // is cut down to the remaining stock.
                    supplier1OrderingCost += IndependentVariables.supplier1OrderingCost;
                    if (vmi) LogVMI.logSupplierOrders(round, 1, quantity1); else LogRMI.logSupplierOrders(round, 1, quantity1);
                }
                if (round % externalSupplier2.orderFrequency == 0)
                {
                    int quantity2 = externalSupplier2.order(vmi ? demand2Previous : IndependentVariables.order2Previous);
                    if (externalSupplier2.inventory < quantity2)
                    {
                        quantity2 = externalSupplier2.inventory;
                        externalSupplier2.orderQuantity[externalSupplier2.orderQuantity.Count - 1] = quantity2;
                    }
                    externalSupplier2.inventory -= quantity2;
                    supplier2OrderingCost += IndependentVariables.supplier2OrderingCost;
                    if (vmi) LogVMI.logSupplierOrders(round, 2, quantity2); else LogRMI.logSupplierOrders(round, 2, quantity2);
                }
                if (round % externalSupplier3.orderFrequency == 0)
                {
                    int quantity3 = externalSupplier3.order(vmi ? demand3Previous : IndependentVariables.order3Previous);
                    if (externalSupplier3.inventory < quantity3)
                    {
                        quantity3 = externalSupplier3.inventory;
                        externalSupplier3.orderQuantity[externalSupplier3.orderQuantity.Count - 1] = quantity3;
                    }
                    externalSupplier3.inventory -= quantity3;
                    supplier3OrderingCost += IndependentVariables.supplier3OrderingCost;
                    if (vmi) LogVMI.logSupplierOrders(round, 3, quantity3); else LogRMI.logSupplierOrders(round, 3, quantity3);
                }

                // The suppliers ship to the retailer. Under RMI the retailer orders as in Form1,
                // and its order history rolls with every round. Under VMI the vendor tops the shelf
                // up to the average demand of one order cycle. A short stock fills the order in
                // part, and each unit short costs the supplier its stockout cost.
                if (round % supplier1.orderFrequency == 0)
                {
                    int quantity1 = 0;
                    if (!vmi)
                    {
                        // Under RMI the retailer's cost is charged on every cycle, even if the
                        // order comes back as 0. The quantity > 0 test below only skips shipping
                        // and logging.
                        quantity1 = supplier1.order(demand1Previous);
                        // The oldest entry drops and this cycle's quantity is added, so the
                        // history keeps one entry per round and stays 30 long.
                        IndependentVariables.order1Previous.RemoveAt(0);
                        IndependentVariables.order1Previous.Add(quantity1);
                        retailerOrderingCost += IndependentVariables.retailerOrderingCost;
                    }
                    else
                    {
                        // The formula is integer arithmetic. For example, with a demand sum of 125
                        // the average is 125 / 30 = 4, the cycle is 3, and a shelf of 5 gives 4 ×
                        // 3 − 5 = 7 units. A result of 0 or less places no order.
                        quantity1 = demand1Previous.Sum() / 30 * supplier1.orderFrequency - retailer.inventory1;
                        if (quantity1 > 0)
                        {
                            supplier1.order(quantity1);
                            // Under VMI the ordering cost falls on the supplier, and only for a
                            // positive quantity. The retailer's ordering total is never charged in
                            // this mode.
                            supplier1OrderingCost += IndependentVariables.supplier1OrderingCost;
                        }
                    }
                    if (quantity1 > 0)
                    {
                        if (supplier1.inventory < quantity1)
                        {
                            // The shortfall is charged before the quantity is cut. With 7 units
                            // ordered and 4 in stock, the cost is (7 − 4) × 0.5 = 1.5 and 4 units
                            // ship.
                            supplier1StockoutCost += (quantity1 - supplier1.inventory) * IndependentVariables.supplier1StockoutCost;
                            quantity1 = supplier1.inventory;
                            supplier1.orderQuantity[supplier1.orderQuantity.Count - 1] = quantity1;
                        }
                        supplier1.inventory -= quantity1;
                        if (vmi) LogVMI.logRetailerOrders(round, 1, quantity1); else LogRMI.logRetailerOrders(round, 1, quantity1);
                    }
                }
                else if (!vmi)
                {
                    IndependentVariables.order1Previous.RemoveAt(0);
                    IndependentVariables.order1Previous.Add(0);
                }
                // Item 2 follows the same steps with supplier2, using its own cycle and stock.
                if (round % supplier2.orderFrequency == 0)
                {
                    int quantity2 = 0;
                    if (!vmi)
                    {
                        quantity2 = supplier2.order(demand2Previous);
                        IndependentVariables.order2Previous.RemoveAt(0);
                        IndependentVariables.order2Previous.Add(quantity2);
                        retailerOrderingCost += IndependentVariables.retailerOrderingCost;
                    }
                    else
                    {
                        quantity2 = demand2Previous.Sum() / 30 * supplier2.orderFrequency - retailer.inventory2;
                        if (quantity2 > 0)
                        {
                            supplier2.order(quantity2);
                            supplier2OrderingCost += IndependentVariables.supplier2OrderingCost;
                        }
                    }
                    if (quantity2 > 0)
                    {
                        if (supplier2.inventory < quantity2)
                        {
                            supplier2StockoutCost += (quantity2 - supplier2.inventory) * IndependentVariables.supplier2StockoutCost;
                            quantity2 = supplier2.inventory;
                            supplier2.orderQuantity[supplier2.orderQuantity.Count - 1] = quantity2;
                        }
                        supplier2.inventory -= quantity2;
                        if (vmi) LogVMI.logRetailerOrders(round, 2, quantity2); else LogRMI.logRetailerOrders(round, 2, quantity2);
                    }
                }
                else if (!vmi)
                {
                    IndependentVariables.order2Previous.RemoveAt(0);
                    IndependentVariables.order2Previous.Add(0);
                }
                // Item 3 follows the same steps with supplier3.
                if (round % supplier3.orderFrequency == 0)
                {
                    int quantity3 = 0;
                    if (!vmi)
                    {
                        quantity3 = supplier3.order(demand3Previous);
                        IndependentVariables.order3Previous.RemoveAt(0);
                        IndependentVariables.order3Previous.Add(quantity3);
                        retailerOrderingCost += IndependentVariables.retailerOrderingCost;
                    }
                    else
                    {
                        quantity3 = demand3Previous.Sum() / 30 * supplier3.orderFrequency - retailer.inventory3;
                        if (quantity3 > 0)
                        {
                            supplier3.order(quantity3);
                            supplier3OrderingCost += IndependentVariables.supplier3OrderingCost;
                        }
                    }
                    if (quantity3 > 0)
                    {
                        if (supplier3.inventory < quantity3)
                        {
                            supplier3StockoutCost += (quantity3 - supplier3.inventory) * IndependentVariables.supplier3StockoutCost;
                            quantity3 = supplier3.inventory;
                            supplier3.orderQuantity[supplier3.orderQuantity.Count - 1] = quantity3;
                        }
                        supplier3.inventory -= quantity3;
                        if (vmi) LogVMI.logRetailerOrders(round, 3, quantity3); else LogRMI.logRetailerOrders(round, 3, quantity3);
                    }
                }
                else if (!vmi)
                {
                    IndependentVariables.order3Previous.RemoveAt(0);
                    IndependentVariables.order3Previous.Add(0);
                }

                // Waiting customers count down their lag; at 0 they come back for the same item.
                for (int i = 0; i < retailer.backloggedDemandLag.Count; i++)
                {
                    retailer.backloggedDemandLag[i]--;
                    if (retailer.backloggedDemandLag[i] == 0)
                    {
                        // The count for the waited-for item goes up by one. That count is added to
                        // that item's customers further down in this round.
                        retailer.setBackloggedDemandByType(retailer.backloggedDemandType[i], retailer.getBackloggedDemandByType(retailer.backloggedDemandType[i]) + 1);
                        retailer.backloggedDemandLag.RemoveAt(i);
                        retailer.backloggedDemandType.RemoveAt(i);
                        i--;
                    }
                }

                // Only fresh demand goes into the history; returning customers come on top.
                int demand1 = Demand.GenerateDemand(1);
                int demand2 = Demand.GenerateDemand(2);
                int demand3 = Demand.GenerateDemand(3);
                demand1Previous.RemoveAt(0);
                demand1Previous.Add(demand1);
                demand2Previous.RemoveAt(0);
                demand2Previous.Add(demand2);
                demand3Previous.RemoveAt(0);
                demand3Previous.Add(demand3);
                if (vmi) LogVMI.logDemands(round, 1, demand1); else LogRMI.logDemands(round, 1, demand1);
                if (vmi) LogVMI.logDemands(round, 2, demand2); else LogRMI.logDemands(round, 2, demand2);
                if (vmi) LogVMI.logDemands(round, 3, demand3); else LogRMI.logDemands(round, 3, demand3);

                // Fresh customers first, then returning ones, who cannot wait again.
                List<Customer> customers = new List<Customer>();
                // The loop runs over fresh demand plus returning customers, so one Customer object
                // is made per person.
                for (int i = 0; i < demand1 + retailer.backloggedDemand1; i++)
                {
                    // The flag is true from index demand1 onward, which marks the returning
                    // customers. The serving code reads it as customer.wait and, for those
                    // customers, skips the wait option.
                    Customer customer = new Customer(i >= demand1);
                    customer.item = customer.originalItem = 1;
                    customers.Add(customer);
                }
                for (int i = 0; i < demand2 + retailer.backloggedDemand2; i++)
                {
                    Customer customer = new Customer(i >= demand2);
                    customer.item = customer.originalItem = 2;
                    customers.Add(customer);
                }
                for (int i = 0; i < demand3 + retailer.backloggedDemand3; i++)
                {
                    Customer customer = new Customer(i >= demand3);
                    customer.item = customer.originalItem = 3;
                    customers.Add(customer);
                }
                // The counts are zeroed once the customers are built, so each returning customer
                // is served only this once. A returning customer is never given code 2 and so
                // cannot wait again.
                retailer.backloggedDemand1 = 0;
                retailer.backloggedDemand2 = 0;
                retailer.backloggedDemand3 = 0;

                // Customers are served in a random order, mixed across items, with Form1's rules.
                foreach (Customer customer in customers.OrderBy(a => Guid.NewGuid()))
                {
                    int result;
                    do
                    {
                        // Item, neighbours, flags and probabilities are read before the current
                        // item is flagged, so nextTried and doubleNextTried reflect earlier passes
                        // only.
                        int item = customer.item;
                        int nextItem = Item.getNextItemType(item);
                        int doubleNextItem = Item.getDoubleNextItemType(item);
                        bool nextTried = customer.getReplaceByType(nextItem);
                        bool doubleNextTried = customer.getReplaceByType(doubleNextItem);
                        double quit = customer.probabilityQuit;
                        double wait = customer.probabilityWait;
                        // The item tried is flagged, so a switching customer never comes back to
                        // it.
                        customer.setReplaceByType(item);
                        // Result codes: 0 bought, 1 quit, 2 wait, 3 switch to the next item, 4
                        // switch to the item two steps on. Switching is offered only toward items
                        // not yet tried.
                        result = 0;
                        // Stock below 1 means none is left, so a result other than 0 is drawn.
                        // With stock on hand, result stays 0 and the customer buys.
                        if (retailer.getInventoryByType(item) < 1)
                        {
                            if (!customer.wait)
                            {
                                if (!nextTried && !doubleNextTried)
                                {
                                    // With quit and wait at 0.25 each, switching gets 0.5. Change
                                    // weights of 0.5 and 0.5 then send a quarter of shortages to
                                    // each other item.
                                    result = RNG.calculateCase(1, quit, 2, wait, 3, 1 - (quit + wait));
                                    if (result == 3)
                                        result = RNG.calculateCase(3, customer.probabilityChange[item, nextItem], 4, customer.probabilityChange[item, doubleNextItem]);
                                }
                                else if (!nextTried)
                                    result = RNG.calculateCase(1, quit, 2, wait, 3, 1 - (quit + wait));
                                else if (!doubleNextTried)
                                    result = RNG.calculateCase(1, quit, 2, wait, 4, 1 - (quit + wait));
                                else
                                    result = RNG.calculateCase(1, quit, 2, wait);
                            }
                            else
                            {
                                // A returning customer's wait share goes to switching.
                                if (!nextTried && !doubleNextTried)
                                {
                                    // With quit at 0.25, a returning customer switches with weight
                                    // 0.75. Once both other items are flagged, the customer quits.
                                    result = RNG.calculateCase(1, quit, 3, 1 - quit);
                                    if (result == 3)
                                        result = RNG.calculateCase(3, customer.probabilityChange[item, nextItem], 4, customer.probabilityChange[item, doubleNextItem]);
                                }
                                else if (!nextTried)
                                    result = RNG.calculateCase(1, quit, 3, 1 - quit);
                                else if (!doubleNextTried)
                                    result = RNG.calculateCase(1, quit, 4, 1 - quit);
                                else
                                    result = 1;
                            }
                        }

                        // logCustomers records each pass against the item tried in that pass, so
                        // one customer who switches can log several entries in a round.
                        if (vmi) LogVMI.logCustomers(round, item, result); else LogRMI.logCustomers(round, item, result);
                        // Every pass other than a sale adds a cost indexed by its code, switches
                        // included. With the defaults, one switch followed by a sale costs 0.25,
                        // and one switch followed by a quit costs 0.25 + 1 = 1.25.
                        if (result > 0)
                            retailerStockoutCost += IndependentVariables.retailerStockoutCost[result];
                        switch (result)
                        {
                            case 0:
                                retailer.setInventoryByType(item, retailer.getInventoryByType(item) - 1);
                                retailerRevenue += retailer.returnRevenueByType(item);
                                break;
                            // A waiting customer becomes a pair of entries in the parallel lists:
                            // the item, and a countdown starting at backlogLag.
                            case 2:
                                retailer.backloggedDemandType.Add(item);
                                retailer.backloggedDemandLag.Add(IndependentVariables.backlogLag);
                                break;
                            // A switch changes only customer.item. originalItem stays as it was
                            // for the final log line, and the loop tries the new item.
                            case 3:
                                customer.item = nextItem;
                                break;
                            case 4:
                                customer.item = doubleNextItem;
                                break;
                        }
                    } while (result > 2);
                    // The visit ends with a sale, a quit or a wait.
                    if (vmi) LogVMI.logCustomers2(round, customer.originalItem, result); else LogRMI.logCustomers2(round, customer.originalItem, result);
                }

                // Holding costs use stock at the end of the round, after sales. Three shelves of
                // 10 at 0.1 add 3 per round.
                retailerHoldingCost += (retailer.inventory1 + retailer.inventory2 + retailer.inventory3) * IndependentVariables.retailerHoldingCost;
                supplier1HoldingCost += supplier1.inventory * IndependentVariables.supplier1HoldingCost;
                supplier2HoldingCost += supplier2.inventory * IndependentVariables.supplier2HoldingCost;
                supplier3HoldingCost += supplier3.inventory * IndependentVariables.supplier3HoldingCost;
            }

            // The totals go into the static fields of the log for this run's mode. The RMI and VMI
            // runs fill separate fields and do not overwrite each other.
            if (!vmi)
            {
                LogRMI.supplier1PurchasingCostRMI = supplier1PurchasingCost;
                LogRMI.supplier2PurchasingCostRMI = supplier2PurchasingCost;
                LogRMI.supplier3PurchasingCostRMI = supplier3PurchasingCost;
                LogRMI.retailerPurchasingCostRMI = retailerPurchasingCost;
                LogRMI.supplier1HoldingCostRMI = supplier1HoldingCost;
                LogRMI.supplier2HoldingCostRMI = supplier2HoldingCost;
                LogRMI.supplier3HoldingCostRMI = supplier3HoldingCost;
                LogRMI.retailerHoldingCostRMI = retailerHoldingCost;
                LogRMI.supplier1OrderingCostRMI = supplier1OrderingCost;
                LogRMI.supplier2OrderingCostRMI = supplier2OrderingCost;
                LogRMI.supplier3OrderingCostRMI = supplier3OrderingCost;
                LogRMI.retailerOrderingCostRMI = retailerOrderingCost;
                LogRMI.supplier1StockoutCostRMI = supplier1StockoutCost;
                LogRMI.supplier2StockoutCostRMI = supplier2StockoutCost;
                LogRMI.supplier3StockoutCostRMI = supplier3StockoutCost;
                LogRMI.retailerStockoutCostRMI = retailerStockoutCost;
                LogRMI.supplier1RevenueRMI = supplier1Revenue;
                LogRMI.supplier2RevenueRMI = supplier2Revenue;
                LogRMI.supplier3RevenueRMI = supplier3Revenue;
                LogRMI.retailerRevenueRMI = retailerRevenue;
            }
            else
            {
                LogVMI.supplier1PurchasingCostVMI = supplier1PurchasingCost;
                LogVMI.supplier2PurchasingCostVMI = supplier2PurchasingCost;
                LogVMI.supplier3PurchasingCostVMI = supplier3PurchasingCost;
                LogVMI.retailerPurchasingCostVMI = retailerPurchasingCost;
                LogVMI.supplier1HoldingCostVMI = supplier1HoldingCost;
                LogVMI.supplier2HoldingCostVMI = supplier2HoldingCost;
                LogVMI.supplier3HoldingCostVMI = supplier3HoldingCost;
                LogVMI.retailerHoldingCostVMI = retailerHoldingCost;
                LogVMI.supplier1OrderingCostVMI = supplier1OrderingCost;
                LogVMI.supplier2OrderingCostVMI = supplier2OrderingCost;
                LogVMI.supplier3OrderingCostVMI = supplier3OrderingCost;
                LogVMI.retailerOrderingCostVMI = retailerOrderingCost;
                LogVMI.supplier1StockoutCostVMI = supplier1StockoutCost;
                LogVMI.supplier2StockoutCostVMI = supplier2StockoutCost;
                LogVMI.supplier3StockoutCostVMI = supplier3StockoutCost;
                LogVMI.retailerStockoutCostVMI = retailerStockoutCost;
                LogVMI.supplier1RevenueVMI = supplier1Revenue;
                LogVMI.supplier2RevenueVMI = supplier2Revenue;
                LogVMI.supplier3RevenueVMI = supplier3Revenue;
                LogVMI.retailerRevenueVMI = retailerRevenue;
            }
        }

        /// <summary>
        /// AllowUserToAddRows is false, so the grid has no blank new-row line whose null Values
        /// would break the click handler's loop. The setting names in column 0 are read-only, so
        /// they stay as they were at Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridViewSettings = new System.Windows.Forms.DataGridView();
            this.buttonStartSimulation = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // dataGridViewSettings
            // 
            this.dataGridViewSettings.AllowUserToAddRows = false;
            this.dataGridViewSettings.AllowUserToDeleteRows = false;
            this.dataGridViewSettings.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dataGridViewSettings.ColumnCount = 2;
            this.dataGridViewSettings.Columns[0].Name = "Setting";
            this.dataGridViewSettings.Columns[0].ReadOnly = true;
            this.dataGridViewSettings.Columns[0].Width = 260;
            this.dataGridViewSettings.Columns[1].Name = "Value";
            this.dataGridViewSettings.Location = new System.Drawing.Point(12, 12);
            this.dataGridViewSettings.Name = "dataGridViewSettings";
            this.dataGridViewSettings.Size = new System.Drawing.Size(436, 500);
            this.dataGridViewSettings.TabIndex = 0;
            // 
            // buttonStartSimulation
            // 
            this.buttonStartSimulation.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.buttonStartSimulation.Location = new System.Drawing.Point(12, 522);
            this.buttonStartSimulation.Name = "buttonStartSimulation";
            this.buttonStartSimulation.Size = new System.Drawing.Size(120, 23);
            this.buttonStartSimulation.TabIndex = 1;
            this.buttonStartSimulation.Text = "Start Simulation";
            this.buttonStartSimulation.Click += new System.EventHandler(this.buttonStartSimulation_Click);
            // 
            // FormSimulation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 557);
            this.Controls.Add(this.dataGridViewSettings);
            this.Controls.Add(this.buttonStartSimulation);
            this.Name = "FormSimulation";
            this.Text = "New Simulation";
            this.Load += new System.EventHandler(this.formSimulation_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

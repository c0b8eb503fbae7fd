/*
 * Provides the main window, which builds its File and Help menus at load time and opens simulation
 * windows from them. Choosing New Simulation opens a FormSimulation whose StartSimulationEvent is
 * routed to HandleEvent. That handler opens an Excel workbook, labels two worksheets, then runs
 * the configured number of replications, each on a fresh FormSimulation that is never shown. After
 * each run it reads the results held in LogRMI and LogVMI class members and writes one column per
 * replication: RMI figures on the first sheet, VMI figures on the second. Round Simulation opens a
 * Form1 instead.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Tez
{
    /// <summary>
    /// Top-level window; its only state is the menu it builds itself, and the simulation work
    /// happens in the forms it opens.
    /// </summary>
    public class FormMain : Form
    {
        #region Fields

        /// <summary>
        /// Created in formMain_Load rather than in InitializeComponent, so the window has no menu
        /// until its Load event fires.
        /// </summary>
        private System.Windows.Forms.MainMenu mainMenu;

        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and the null check in Dispose
        /// skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Constructors

        /// <summary>
        /// Only lays out the window and hooks Load; menus are built later, when formMain_Load runs.
        /// </summary>
        public FormMain()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        private void button1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes the component container only when called from Dispose() and not from a
        /// finalizer, then lets the base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds File (New Simulation, Round Simulation, Exit) and Help (Read Me, About) and wires
        /// each item to its handler. Help lists Read Me before About because items appear in the
        /// order they are added.
        /// </summary>
        private void formMain_Load(object sender, EventArgs e)
        {
            mainMenu = new System.Windows.Forms.MainMenu();
            System.Windows.Forms.MenuItem file = new System.Windows.Forms.MenuItem("File");
            System.Windows.Forms.MenuItem help = new System.Windows.Forms.MenuItem("Help");
            mainMenu.MenuItems.Add(file);
            mainMenu.MenuItems.Add(help);

            System.Windows.Forms.MenuItem fileNew = new System.Windows.Forms.MenuItem("New Simulation");
            System.Windows.Forms.MenuItem fileRound = new System.Windows.Forms.MenuItem("Round Simulation");
            System.Windows.Forms.MenuItem fileExit = new System.Windows.Forms.MenuItem("Exit");
            System.Windows.Forms.MenuItem helpAbout = new System.Windows.Forms.MenuItem("About");
            System.Windows.Forms.MenuItem helpReadMe = new System.Windows.Forms.MenuItem("Read Me");
            file.MenuItems.Add(fileNew);
            file.MenuItems.Add(fileRound);
            file.MenuItems.Add(fileExit);
            help.MenuItems.Add(helpReadMe);
            help.MenuItems.Add(helpAbout);

            fileNew.Click += new System.EventHandler(this.MenuFileNewClick);
            fileRound.Click += new System.EventHandler(this.MenuFileRoundClick);
            fileExit.Click += new System.EventHandler(this.MenuFileExitClick);
            helpAbout.Click += new System.EventHandler(this.MenuHelpAboutClick);
            helpReadMe.Click += new System.EventHandler(this.MenuHelpReadMeClick);

            // Attaching the menu last means the window shows it with all submenus and handlers
            // already in place.
            this.Menu = mainMenu;
        }

        /// <summary>
        /// Each click opens an independent FormSimulation. Subscribing HandleEvent before Show
        /// means that form can start the Excel batch run from its start event.
        /// </summary>
        protected void MenuFileNewClick(Object sender, EventArgs e)
        {
            FormSimulation simulationForm = new FormSimulation();
            simulationForm.StartSimulationEvent += new FormSimulation.StartSimulationEventHandler(HandleEvent);
            simulationForm.Show();
           
        }

        /// <summary>
        /// Each click opens a new Form1, which plays one round per click of its Round button.
        /// </summary>
        protected void MenuFileRoundClick(Object sender, EventArgs e)
        {
            Form1 roundForm = new Form1();
            roundForm.Show();
        }

        /// <summary>
        /// Runs the batch: Excel is started visible, the workbook is opened for writing, labels go
        /// into column A, and each replication i fills column i + 1. For example, replication 1
        /// fills column B and replication 3 fills column D. The workbook is left open in the
        /// visible Excel window; this method neither saves nor closes it.
        /// </summary>
        public void HandleEvent(System.Object sender, EventArgs e)
        {
            Microsoft.Office.Interop.Excel.Application excelApp;
            Microsoft.Office.Interop.Excel.Workbook excelWorkbook;
            Microsoft.Office.Interop.Excel.Worksheet excelWorksheet, excelWorksheet2;
            object missing = System.Reflection.Missing.Value;

            // Making Excel visible lets the user watch the cells fill and keep working with the
            // workbook once the loop ends.
            excelApp = new Microsoft.Office.Interop.Excel.Application();
            excelApp.Visible = true;

            // ReadOnly is passed as false, so the cells written below can be saved. If the file is
            // not at this fixed path, Open throws and no replication runs.
            excelWorkbook = excelApp.Workbooks.Open(@"c:\results.xls", 0, false, 5, "", "", true, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "\t", true, false, 0, true, 1, 0);

            // Sheet 1 receives the RMI results and sheet 2 the VMI results; both must already
            // exist in the workbook.
            excelWorksheet = (Microsoft.Office.Interop.Excel.Worksheet)excelWorkbook.Worksheets.get_Item(1);
            excelWorksheet2 = (Microsoft.Office.Interop.Excel.Worksheet)excelWorkbook.Worksheets.get_Item(2);

            // Writing titles for RMI and VMI repeatable output values

            excelWorksheet.Cells[2, 1] = "Distributor 1 Purchasing Cost:";
            excelWorksheet.Cells[3, 1] = "Distributor 2 Purchasing Cost:";
            excelWorksheet.Cells[4, 1] = "Distributor 3 Purchasing Cost:";
            excelWorksheet.Cells[6, 1] = "Distributor 1 Holding Cost:";
            excelWorksheet.Cells[7, 1] = "Distributor 2 Holding Cost:";
            excelWorksheet.Cells[8, 1] = "Distributor 3 Holding Cost:";
            excelWorksheet.Cells[10, 1] = "Distributor 1 Ordering Cost:";
            excelWorksheet.Cells[11, 1] = "Distributor 2 Ordering Cost:";
            excelWorksheet.Cells[12, 1] = "Distributor 3 Ordering Cost:";
            excelWorksheet.Cells[14, 1] = "Distributor 1 Stockout Cost:";
            excelWorksheet.Cells[15, 1] = "Distributor 2 Stockout Cost:";
            excelWorksheet.Cells[16, 1] = "Distributor 3 Stockout Cost:";
            excelWorksheet.Cells[18, 1] = "Retailer Purchasing Cost:";
            excelWorksheet.Cells[19, 1] = "Retailer Holding Cost:";
            excelWorksheet.Cells[20, 1] = "Retailer Ordering Cost:";
            excelWorksheet.Cells[21, 1] = "Retailer Stockout Cost:";
            excelWorksheet.Cells[23, 1] = "Retailer Revenue:";
            excelWorksheet.Cells[25, 1] = "Distributor 1 Revenue:";
            excelWorksheet.Cells[26, 1] = "Distributor 2 Revenue:";
            excelWorksheet.Cells[27, 1] = "Distributor 3 Revenue:";
            excelWorksheet.Cells[29, 1] = "Percent Satisfaction for Product 1:";
            excelWorksheet.Cells[30, 1] = "Percent Satisfaction for Product 2:";
            excelWorksheet.Cells[31, 1] = "Percent Satisfaction for Product 3:";

            // Sheet 2 gets exactly the same row labels, so the two strategies can be compared row
            // by row.
            excelWorksheet2.Cells[2, 1] = "Distributor 1 Purchasing Cost:";
            excelWorksheet2.Cells[3, 1] = "Distributor 2 Purchasing Cost:";
            excelWorksheet2.Cells[4, 1] = "Distributor 3 Purchasing Cost:";
            excelWorksheet2.Cells[6, 1] = "Distributor 1 Holding Cost:";
            excelWorksheet2.Cells[7, 1] = "Distributor 2 Holding Cost:";
            excelWorksheet2.Cells[8, 1] = "Distributor 3 Holding Cost:";
            excelWorksheet2.Cells[10, 1] = "Distributor 1 Ordering Cost:";
            excelWorksheet2.Cells[11, 1] = "Distributor 2 Ordering Cost:";
            excelWorksheet2.Cells[12, 1] = "Distributor 3 Ordering Cost:";
            excelWorksheet2.Cells[14, 1] = "Distributor 1 Stockout Cost:";
            excelWorksheet2.Cells[15, 1] = "Distributor 2 Stockout Cost:";
            excelWorksheet2.Cells[16, 1] = "Distributor 3 Stockout Cost:";
            excelWorksheet2.Cells[18, 1] = "Retailer Purchasing Cost:";
            excelWorksheet2.Cells[19, 1] = "Retailer Holding Cost:";
            excelWorksheet2.Cells[20, 1] = "Retailer Ordering Cost:";
            excelWorksheet2.Cells[21, 1] = "Retailer Stockout Cost:";
            excelWorksheet2.Cells[23, 1] = "Retailer Revenue:";
            excelWorksheet2.Cells[25, 1] = "Distributor 1 Revenue:";
            excelWorksheet2.Cells[26, 1] = "Distributor 2 Revenue:";
            excelWorksheet2.Cells[27, 1] = "Distributor 3 Revenue:";
            excelWorksheet2.Cells[29, 1] = "Percent Satisfaction for Product 1:";
            excelWorksheet2.Cells[30, 1] = "Percent Satisfaction for Product 2:";
            excelWorksheet2.Cells[31, 1] = "Percent Satisfaction for Product 3:";

            // The second set of satisfaction ratios goes in rows 49 to 51, apart from the block in
            // rows 2 to 31.
            excelWorksheet.Cells[49, 1] = "Percent Satisfaction 2 for Product 1:";
            excelWorksheet.Cells[50, 1] = "Percent Satisfaction 2 for Product 2:";
            excelWorksheet.Cells[51, 1] = "Percent Satisfaction 2 for Product 3:";

            excelWorksheet2.Cells[49, 1] = "Percent Satisfaction 2 for Product 1:";
            excelWorksheet2.Cells[50, 1] = "Percent Satisfaction 2 for Product 2:";
            excelWorksheet2.Cells[51, 1] = "Percent Satisfaction 2 for Product 3:";
            
            // The count comes from IndependentVariables.replications. If it is zero or less, only
            // the labels are written.
            for (int i = 1; i <= IndependentVariables.replications; i++)
            {
                // A new FormSimulation is created for each replication but never shown. Calling
                // its start handler directly runs the simulation synchronously, so the Log values
                // read below belong to this replication.
                FormSimulation simulationForm = new FormSimulation();
                simulationForm.buttonStartSimulation_Click(null, null);
                // The GYMRE totals collect third index 0 of each customer log, and the GYMNE
                // totals collect indices 1 to 3. The names ending in _2 do the same over
                // masterCustomerLog2.
                double RMI_customer_GYMRE1 = 0;
                double RMI_customer_GYMNE1 = 0;
                double RMI_customer_GYMRE2 = 0;
                double RMI_customer_GYMNE2 = 0;
                double RMI_customer_GYMRE3 = 0;
                double RMI_customer_GYMNE3 = 0;

                double VMI_customer_GYMRE1 = 0;
                double VMI_customer_GYMNE1 = 0;
                double VMI_customer_GYMRE2 = 0;
                double VMI_customer_GYMNE2 = 0;
                double VMI_customer_GYMRE3 = 0;
                double VMI_customer_GYMNE3 = 0;

                double RMI_customer_GYMRE1_2 = 0;
                double RMI_customer_GYMNE1_2 = 0;
                double RMI_customer_GYMRE2_2 = 0;
                double RMI_customer_GYMNE2_2 = 0;
                double RMI_customer_GYMRE3_2 = 0;
                double RMI_customer_GYMNE3_2 = 0;

                double VMI_customer_GYMRE1_2 = 0;
                double VMI_customer_GYMNE1_2 = 0;
                double VMI_customer_GYMRE2_2 = 0;
                double VMI_customer_GYMNE2_2 = 0;
                double VMI_customer_GYMRE3_2 = 0;
                double VMI_customer_GYMNE3_2 = 0;

                // This sums rounds 1 through maximumRounds; round index 0 is not read. The totals
                // are rebuilt from zero for every replication.
                for (int t = 1; t <= IndependentVariables.maximumRounds; t++)
                {
                    RMI_customer_GYMRE1 += LogRMI.masterCustomerLog[t, 1, 0];
                    RMI_customer_GYMRE2 += LogRMI.masterCustomerLog[t, 2, 0];
                    RMI_customer_GYMRE3 += LogRMI.masterCustomerLog[t, 3, 0];

                    VMI_customer_GYMRE1 += LogVMI.masterCustomerLog[t, 1, 0];
                    VMI_customer_GYMRE2 += LogVMI.masterCustomerLog[t, 2, 0];
                    VMI_customer_GYMRE3 += LogVMI.masterCustomerLog[t, 3, 0];

                    RMI_customer_GYMRE1_2 += LogRMI.masterCustomerLog2[t, 1, 0];
                    RMI_customer_GYMRE2_2 += LogRMI.masterCustomerLog2[t, 2, 0];
                    RMI_customer_GYMRE3_2 += LogRMI.masterCustomerLog2[t, 3, 0];

                    VMI_customer_GYMRE1_2 += LogVMI.masterCustomerLog2[t, 1, 0];
                    VMI_customer_GYMRE2_2 += LogVMI.masterCustomerLog2[t, 2, 0];
                    VMI_customer_GYMRE3_2 += LogVMI.masterCustomerLog2[t, 3, 0];

                    // Indices 1 to 3 of the last dimension all go into one GYMNE total per
                    // product, so only their sum matters, not how it splits among them.
                    for (int r = 1; r <= 3; r++)
                    {
                        RMI_customer_GYMNE1 += LogRMI.masterCustomerLog[t, 1, r];
                        RMI_customer_GYMNE2 += LogRMI.masterCustomerLog[t, 2, r];
                        RMI_customer_GYMNE3 += LogRMI.masterCustomerLog[t, 3, r];

                        VMI_customer_GYMNE1 += LogVMI.masterCustomerLog[t, 1, r];
                        VMI_customer_GYMNE2 += LogVMI.masterCustomerLog[t, 2, r];
                        VMI_customer_GYMNE3 += LogVMI.masterCustomerLog[t, 3, r];

                        RMI_customer_GYMNE1_2 += LogRMI.masterCustomerLog2[t, 1, r];
                        RMI_customer_GYMNE2_2 += LogRMI.masterCustomerLog2[t, 2, r];
                        RMI_customer_GYMNE3_2 += LogRMI.masterCustomerLog2[t, 3, r];

                        VMI_customer_GYMNE1_2 += LogVMI.masterCustomerLog2[t, 1, r];
                        VMI_customer_GYMNE2_2 += LogVMI.masterCustomerLog2[t, 2, r];
                        VMI_customer_GYMNE3_2 += LogVMI.masterCustomerLog2[t, 3, r];
                    }
                }

                // Row 1 holds the column header, so each replication's values line up under "Rep
                // i".
                excelWorksheet.Cells[1, i + 1] = "Rep " + i.ToString();
                // Supplier figures are written as strings, so Excel receives text, while the
                // retailer figures below are written as raw values.
                excelWorksheet.Cells[2, i + 1] = LogRMI.supplier1PurchasingCostRMI.ToString();
                excelWorksheet.Cells[3, i + 1] = LogRMI.supplier2PurchasingCostRMI.ToString();
                excelWorksheet.Cells[4, i + 1] = LogRMI.supplier3PurchasingCostRMI.ToString();
                excelWorksheet.Cells[6, i + 1] = LogRMI.supplier1HoldingCostRMI.ToString();
                excelWorksheet.Cells[7, i + 1] = LogRMI.supplier2HoldingCostRMI.ToString();
                excelWorksheet.Cells[8, i + 1] = LogRMI.supplier3HoldingCostRMI.ToString();
                excelWorksheet.Cells[10, i + 1] = LogRMI.supplier1OrderingCostRMI.ToString();
                excelWorksheet.Cells[11, i + 1] = LogRMI.supplier2OrderingCostRMI.ToString();
                excelWorksheet.Cells[12, i + 1] = LogRMI.supplier3OrderingCostRMI.ToString();
                excelWorksheet.Cells[14, i + 1] = LogRMI.supplier1StockoutCostRMI.ToString();
                excelWorksheet.Cells[15, i + 1] = LogRMI.supplier2StockoutCostRMI.ToString();
                excelWorksheet.Cells[16, i + 1] = LogRMI.supplier3StockoutCostRMI.ToString();

                // Retailer costs and revenues are assigned as values, not converted to text, so
                // Excel keeps them as numbers.
                excelWorksheet.Cells[18, i + 1] = LogRMI.retailerPurchasingCostRMI;
                excelWorksheet.Cells[19, i + 1] = LogRMI.retailerHoldingCostRMI;
                excelWorksheet.Cells[20, i + 1] = LogRMI.retailerOrderingCostRMI;
                excelWorksheet.Cells[21, i + 1] = LogRMI.retailerStockoutCostRMI;
                excelWorksheet.Cells[23, i + 1] = LogRMI.retailerRevenueRMI;
                excelWorksheet.Cells[25, i + 1] = LogRMI.supplier1RevenueRMI;
                excelWorksheet.Cells[26, i + 1] = LogRMI.supplier2RevenueRMI;
                excelWorksheet.Cells[27, i + 1] = LogRMI.supplier3RevenueRMI;
                // The ratio is GYMRE / (GYMRE + GYMNE). For example, GYMRE1 = 80 and GYMNE1 = 20
                // give 80 / 100 = 0.8. If both totals are 0, double division gives NaN, and that
                // is what the cell receives.
                excelWorksheet.Cells[29, i + 1] = RMI_customer_GYMRE1 / (RMI_customer_GYMRE1 + RMI_customer_GYMNE1);
                excelWorksheet.Cells[30, i + 1] = RMI_customer_GYMRE2 / (RMI_customer_GYMRE2 + RMI_customer_GYMNE2);
                excelWorksheet.Cells[31, i + 1] = RMI_customer_GYMRE3 / (RMI_customer_GYMRE3 + RMI_customer_GYMNE3);

                // Same ratio as rows 29 to 31, but taken from the masterCustomerLog2 totals.
                excelWorksheet.Cells[49, i + 1] = RMI_customer_GYMRE1_2 / (RMI_customer_GYMRE1_2 + RMI_customer_GYMNE1_2);
                excelWorksheet.Cells[50, i + 1] = RMI_customer_GYMRE2_2 / (RMI_customer_GYMRE2_2 + RMI_customer_GYMNE2_2);
                excelWorksheet.Cells[51, i + 1] = RMI_customer_GYMRE3_2 / (RMI_customer_GYMRE3_2 + RMI_customer_GYMNE3_2);

                // Mirrors the RMI block above, reading the LogVMI members into sheet 2 at the same
                // rows and column.
                excelWorksheet2.Cells[1, i + 1] = "Rep " + i.ToString();
                excelWorksheet2.Cells[2, i + 1] = LogVMI.supplier1PurchasingCostVMI.ToString();
                excelWorksheet2.Cells[3, i + 1] = LogVMI.supplier2PurchasingCostVMI.ToString();
                excelWorksheet2.Cells[4, i + 1] = LogVMI.supplier3PurchasingCostVMI.ToString();
                excelWorksheet2.Cells[6, i + 1] = LogVMI.supplier1HoldingCostVMI.ToString();
                excelWorksheet2.Cells[7, i + 1] = LogVMI.supplier2HoldingCostVMI.ToString();
                excelWorksheet2.Cells[8, i + 1] = LogVMI.supplier3HoldingCostVMI.ToString();
                excelWorksheet2.Cells[10, i + 1] = LogVMI.supplier1OrderingCostVMI.ToString();
                excelWorksheet2.Cells[11, i + 1] = LogVMI.supplier2OrderingCostVMI.ToString();
                excelWorksheet2.Cells[12, i + 1] = LogVMI.supplier3OrderingCostVMI.ToString();
                excelWorksheet2.Cells[14, i + 1] = LogVMI.supplier1StockoutCostVMI.ToString();
                excelWorksheet2.Cells[15, i + 1] = LogVMI.supplier2StockoutCostVMI.ToString();
                excelWorksheet2.Cells[16, i + 1] = LogVMI.supplier3StockoutCostVMI.ToString();
                excelWorksheet2.Cells[18, i + 1] = LogVMI.retailerPurchasingCostVMI;
                excelWorksheet2.Cells[19, i + 1] = LogVMI.retailerHoldingCostVMI;
                excelWorksheet2.Cells[20, i + 1] = LogVMI.retailerOrderingCostVMI;
                excelWorksheet2.Cells[21, i + 1] = LogVMI.retailerStockoutCostVMI;
                excelWorksheet2.Cells[23, i + 1] = LogVMI.retailerRevenueVMI;
                excelWorksheet2.Cells[25, i + 1] = LogVMI.supplier1RevenueVMI;
                excelWorksheet2.Cells[26, i + 1] = LogVMI.supplier2RevenueVMI;
                excelWorksheet2.Cells[27, i + 1] = LogVMI.supplier3RevenueVMI;
                excelWorksheet2.Cells[29, i + 1] = VMI_customer_GYMRE1 / (VMI_customer_GYMRE1 + VMI_customer_GYMNE1);
                excelWorksheet2.Cells[30, i + 1] = VMI_customer_GYMRE2 / (VMI_customer_GYMRE2 + VMI_customer_GYMNE2);
                excelWorksheet2.Cells[31, i + 1] = VMI_customer_GYMRE3 / (VMI_customer_GYMRE3 + VMI_customer_GYMNE3);

                excelWorksheet2.Cells[49, i + 1] = VMI_customer_GYMRE1_2 / (VMI_customer_GYMRE1_2 + VMI_customer_GYMNE1_2);
                excelWorksheet2.Cells[50, i + 1] = VMI_customer_GYMRE2_2 / (VMI_customer_GYMRE2_2 + VMI_customer_GYMNE2_2);
                excelWorksheet2.Cells[51, i + 1] = VMI_customer_GYMRE3_2 / (VMI_customer_GYMRE3_2 + VMI_customer_GYMNE3_2);
                // The hidden form is closed only after every Log value for this replication has
                // been copied into the sheets.
                simulationForm.Close();
            }
        }

        /// <summary>
        /// Confirms first; the application exits only if the user answers Yes, and No leaves
        /// everything open.
        /// </summary>
        protected void MenuFileExitClick(Object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Exit Simulation?", "Terminate", MessageBoxButtons.YesNo);

            if (result == DialogResult.Yes)
                Application.Exit();
        }

        protected void MenuHelpAboutClick(Object sender, EventArgs e)
        {
            MessageBox.Show("This simulation is developed by Jordan Vale in 2011 for his thesis studies");
        }

        protected void MenuHelpReadMeClick(Object sender, EventArgs e)
        {
            // The text tells the user to put the results workbook in place first, because
            // HandleEvent opens it from a fixed path and cannot run without it.
            MessageBox.Show("Put the Results.xls file under the c drive, and then run the simulation.");
        }

        /// <summary>
        /// Releases one COM reference through Marshal.ReleaseComObject. A failure is shown in a
        /// message box instead of being thrown, and the finally block forces a garbage collection
        /// either way.
        /// </summary>
        private void releaseObject(object obj)
        {
            try
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                obj = null;
            }
            catch (Exception ex)
            {
                obj = null;
                MessageBox.Show("Exception Occured while releasing object " + ex.ToString());
            }
            finally
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// Sets the window's size, scaling and title, and hooks Load to formMain_Load, which is how
        /// the menu gets built.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 236);
            this.Name = "FormMain";
            this.Text = "ValeSoft Simulation";
            this.Load += new System.EventHandler(this.formMain_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Tez;
using Xunit;

// The program's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tez.Tests
{
    public class FormMainTests
    {
        [Fact]
        public void MainWindowShowsFileAndHelpMenus()
        {
            FormMain main = new FormMain();
            main.Show();

            // Cast is needed because MenuItems is a non-generic collection; order matters, since
            // Assert.Equal compares sequences position by position.
            Assert.Equal(new[] { "File", "Help" }, main.Menu.MenuItems.Cast<MenuItem>().Select(m => m.Text));
            Assert.Equal(new[] { "New Simulation", "Round Simulation", "Exit" }, main.Menu.MenuItems[0].MenuItems.Cast<MenuItem>().Select(m => m.Text));
            Assert.Equal(new[] { "Read Me", "About" }, main.Menu.MenuItems[1].MenuItems.Cast<MenuItem>().Select(m => m.Text));
            main.Close();
        }

        [Fact]
        public void StartSimulationWritesBothSheetsWithThreeReplications()
        {
            FormMain main = new FormMain();
            FormSimulation simulationForm = new FormSimulation();
            // Links the settings form's start event to the main window's handler, so the button
            // click reaches FormMain.
            simulationForm.StartSimulationEvent += new FormSimulation.StartSimulationEventHandler(main.HandleEvent);
            simulationForm.Show();
            // One round of fixed demand, edited in the grid as a user would: the last round must
            // be counted.
            DataGridView grid = (DataGridView)simulationForm.Controls.Find("dataGridViewSettings", true)[0];
            foreach (DataGridViewRow row in grid.Rows)
            {
                // Rows are matched by the setting name in the first column, and the new value is
                // written into the second column as text, as typed. Every name ending in StdDev is
                // set to zero, which gives fixed demand.
                if ((string)row.Cells[0].Value == "maximumRounds")
                    row.Cells[1].Value = "1";
                if (((string)row.Cells[0].Value).EndsWith("StdDev"))
                    row.Cells[1].Value = "0";
            }

            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                ((Button)simulationForm.Controls.Find("buttonStartSimulation", true)[0]).PerformClick();
            }
            finally
            {
                Console.SetOut(console);
            }
            simulationForm.Close();

            // Confirms that the grid edit was read back into the static settings before the run.
            Assert.Equal(1, IndependentVariables.maximumRounds);
            Dictionary<string, string> cells = new Dictionary<string, string>();
            // Lines end in "\r\n" on Windows, so splitting on '\n' leaves a trailing '\r', which
            // is trimmed below. If a cell is written twice, the later value replaces the earlier
            // one in the map.
            foreach (string line in output.ToString().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = line.TrimEnd('\r').Split('\t');
                cells[parts[0] + "," + parts[1] + "," + parts[2]] = parts[3];
            }
            // Column 1 holds row labels, and replication r sits in column r + 1. For example, "Rep
            // 3" is expected at row 1, column 4.
            for (int sheet = 1; sheet <= 2; sheet++)
            {
                Assert.Equal("Retailer Revenue:", cells[sheet + ",23,1"]);
                Assert.Equal("Percent Satisfaction 2 for Product 3:", cells[sheet + ",51,1"]);
                for (int rep = 1; rep <= 3; rep++)
                {
                    Assert.Equal("Rep " + rep, cells[sheet + ",1," + (rep + 1)]);
                    // The cost rows on each sheet must parse as finite numbers. double.Parse uses
                    // the current culture, so a decimal comma would be read differently.
                    foreach (int row in new[] { 2, 3, 4, 6, 7, 8, 10, 11, 12, 14, 15, 16, 18, 19, 20, 21, 23, 25, 26, 27 })
                    {
                        double cost = double.Parse(cells[sheet + "," + row + "," + (rep + 1)]);
                        Assert.False(double.IsNaN(cost) || double.IsInfinity(cost));
                    }
                    // Row 23 is labelled "Retailer Revenue:", and its value must be positive.
                    Assert.True(double.Parse(cells[sheet + ",23," + (rep + 1)]) > 0);
                    // These rows are expected to be fractions between 0 and 1, inclusive at both
                    // ends.
                    foreach (int row in new[] { 29, 30, 31, 49, 50, 51 })
                    {
                        double rate = double.Parse(cells[sheet + "," + row + "," + (rep + 1)]);
                        Assert.InRange(rate, 0, 1);
                    }
                }
            }
        }
    }
}

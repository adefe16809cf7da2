/*
 * Drives the subnet calculator window through its named controls and checks what the form shows,
 * copies or launches. Controls are looked up by name anywhere in the control tree, and protected
 * event methods are called by reflection in place of real mouse clicks and key presses. Calculate
 * fills the three inputs and then presses the calculate button. Two tests start the program itself
 * through RunMain, where a timer hands the window to the test body once the message loop runs and
 * closes it on the next tick.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace IPv4SubnetCalculator.Tests {
    // Every test that opens a form stays in this class: Mono's WinForms crashes when two classes drive forms in parallel.
    public class FormTests {
        static T Find<T>(Form form, string name) where T : Control {
            // Searches all nested controls and takes the first match; a missing name throws
            // IndexOutOfRangeException and a control of another type throws InvalidCastException.
            return (T)form.Controls.Find(name, true)[0];
        }

        // Calls a protected On... or Process... method, as a mouse click or key press does.
        static void Raise(object target, string method, params object[] args) {
            // Only non-public instance methods are found, so any other name makes GetMethod return
            // null and the call throw; exceptions raised inside the method arrive wrapped in
            // TargetInvocationException.
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
        }

        static void Calculate(Form form, string network, string netPrefix, string subPrefix) {
            Find<TextBox>(form, "textBoxUserInput").Text = network;
            // The network prefix is set before the sub prefix because changing it refills the sub
            // prefix list, as the prefix test below shows.
            Find<ComboBox>(form, "comboBoxNetPrefix").SelectedItem = netPrefix;
            Find<ComboBox>(form, "comboBoxSubPrefix").SelectedItem = subPrefix;
            Find<Button>(form, "buttonCalculate").PerformClick();
        }

        static string[] Rows(DataGridView grid) {
            // Reads only the first cell of each row.
            return grid.Rows.Cast<DataGridViewRow>().Select(row => (string)row.Cells[0].Value).ToArray();
        }

        // Runs Program.Main and hands its window to use once the message loop runs; closes the window if use left it open.
        static void RunMain(Action<Form> use) {
            Form form = null;
            // This Windows Forms timer ticks on the UI thread, so its first tick comes only once
            // Main's message loop is running.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) => {
                // The first tick takes the window and runs use; any later tick closes it.
                if (form == null) {
                    form = Application.OpenForms[0];
                    use(form);
                } else {
                    form.Close();
                }
            };
            timer.Start();
            // Blocks until the message loop ends, when use or the second tick closes the window;
            // passing null as the argument list works only if Main declares no parameters.
            typeof(FormIPv4SubnetCalculator).Assembly.EntryPoint.Invoke(null, null);
            // Disposing stops the timer so it cannot tick during a later test.
            timer.Dispose();
        }

        [Fact]
        public void StartOpensTheWindowWithTheBannerAndBothPrefixesAt32() {
            // Values are copied out inside the callback and asserted after RunMain returns, so a
            // failing assertion is not thrown from the timer handler.
            string title = null, netPrefix = null, subPrefix = null;
            Size banner = Size.Empty;
            RunMain(form => {
                title = form.Text;
                banner = Find<PictureBox>(form, "pictureBoxBanner").Image.Size;
                netPrefix = (string)Find<ComboBox>(form, "comboBoxNetPrefix").SelectedItem;
                subPrefix = (string)Find<ComboBox>(form, "comboBoxSubPrefix").SelectedItem;
            });
            Assert.Equal("IPv4 Subnet Calculator", title);
            Assert.Equal(new Size(465, 135), banner);
            Assert.Equal("/32", netPrefix);
            Assert.Equal("/32", subPrefix);
        }

        [Fact]
        public void TypingColoursTheNetworkFieldAndClearsTheResult() {
            using (FormIPv4SubnetCalculator form = new FormIPv4SubnetCalculator()) {
                form.Show();
                // A calculation first fills the results, so the test can see that editing the
                // input clears them again without pressing Calculate.
                Calculate(form, "192.168.1.77", "/24", "/26");
                TextBox input = Find<TextBox>(form, "textBoxUserInput");
                // The trailing character turns the field red and empties the length, the grid and
                // the output panel; a valid address turns it black again.
                input.Text = "192.168.1.77x";
                Assert.Equal(Color.Red, input.ForeColor);
                Assert.Equal("", Find<TextBox>(form, "textBoxSubnetLength").Text);
                Assert.Equal(0, Find<DataGridView>(form, "dataGridViewSubnets").RowCount);
                Assert.False(Find<Panel>(form, "panelOutput").Enabled);
                input.Text = "192.168.1.77";
                Assert.Equal(Color.Black, input.ForeColor);
            }
        }

        [Fact]
        public void NetworkPrefixRefillsTheSubnetPrefixesAndKeepsTheLastOneInRange() {
            using (FormIPv4SubnetCalculator form = new FormIPv4SubnetCalculator()) {
                form.Show();
                ComboBox netPrefix = Find<ComboBox>(form, "comboBoxNetPrefix");
                ComboBox subPrefix = Find<ComboBox>(form, "comboBoxSubPrefix");
                netPrefix.SelectedItem = "/24";
                // Only prefixes from /32 down to the network prefix are offered, nine of them for
                // /24, with /32 selected.
                Assert.Equal(new[] { "/32", "/31", "/30", "/29", "/28", "/27", "/26", "/25", "/24" }, subPrefix.Items.Cast<string>());
                Assert.Equal("/32", subPrefix.SelectedItem);
                Calculate(form, "192.168.1.77", "/24", "/26");
                // /26 still fits inside /25 and stays selected; /26 is wider than /28, so the
                // selection falls back to /32.
                netPrefix.SelectedItem = "/25";
                Assert.Equal("/26", subPrefix.SelectedItem);
                netPrefix.SelectedItem = "/28";
                Assert.Equal("/32", subPrefix.SelectedItem);
            }
        }

        [Fact]
        public void CalculateListsEverySubnetOrOnePlaceholderRowAboveTheLimit() {
            using (FormIPv4SubnetCalculator form = new FormIPv4SubnetCalculator()) {
                form.Show();
                DataGridView grid = Find<DataGridView>(form, "dataGridViewSubnets");
                TextBox length = Find<TextBox>(form, "textBoxSubnetLength");
                // A /24 split into /26 gives 2^(26-24) = 4 subnets, each listed and all selected,
                // with the custom panel enabled.
                Calculate(form, "192.168.1.77", "/24", "/26");
                Assert.Equal("4", length.Text);
                Assert.Equal(new[] { "192.168.1.0/26", "192.168.1.64/26", "192.168.1.128/26", "192.168.1.192/26" }, Rows(grid));
                Assert.Equal(4, grid.SelectedRows.Count);
                Assert.True(Find<Panel>(form, "panelCustom").Enabled);

                // A /8 split into /32 gives 2^24 = 16777216 subnets; the count is still shown, but
                // the grid holds one placeholder row and the custom panel is disabled.
                Calculate(form, "10.1.2.3", "/8", "/32");
                Assert.Equal("16777216", length.Text);
                Assert.Equal(new[] { "Range too large to display" }, Rows(grid));
                Assert.False(Find<Panel>(form, "panelCustom").Enabled);
            }
        }

        [Fact]
        public void AddressHeaderClickTogglesBetweenAllRowsAndNone() {
            using (FormIPv4SubnetCalculator form = new FormIPv4SubnetCalculator()) {
                form.Show();
                DataGridView grid = Find<DataGridView>(form, "dataGridViewSubnets");
                Calculate(form, "192.168.1.77", "/24", "/26");
                // Column 0 with row -1 is a click on the first column's header.
                DataGridViewCellMouseEventArgs click = new DataGridViewCellMouseEventArgs(0, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                // After Calculate all four rows are selected, so the first click clears them; with
                // only some selected, the next click selects all.
                Raise(grid, "OnColumnHeaderMouseClick", click);
                Assert.Empty(grid.SelectedRows);
                grid.Rows[1].Selected = true;
                Raise(grid, "OnColumnHeaderMouseClick", click);
                Assert.Equal(4, grid.SelectedRows.Count);
            }
        }

        [Fact]
        public void CopySelectedPutsTheSelectedRowsOnTheClipboard() {
            using (FormIPv4SubnetCalculator form = new FormIPv4SubnetCalculator()) {
                form.Show();
                DataGridView grid = Find<DataGridView>(form, "dataGridViewSubnets");
                Calculate(form, "192.168.1.77", "/24", "/26");
                grid.Rows[0].Selected = false;
                Find<Button>(form, "buttonCopy").PerformClick();
                // Rows are copied in grid order, one per line; splitting on both CR and LF and
                // dropping empties accepts either line ending.
                Assert.Equal(new[] { "192.168.1.64/26", "192.168.1.128/26", "192.168.1.192/26" },
                    Clipboard.GetText().Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
                string copied = Clipboard.GetText();
                grid.ClearSelection();
                // With nothing selected, Copy leaves the clipboard as it was.
                Find<Button>(form, "buttonCopy").PerformClick();
                Assert.Equal(copied, Clipboard.GetText());
            }
        }

        [Fact]
        public void BannerShowsTheVendorAndItsClickHandsTheSiteToXdgOpen() {
            // A script named xdg-open in a fresh temp folder is put first on PATH, so the banner
            // click runs it and it records the URL it was given.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string handed = Path.Combine(folder, "url");
            Directory.CreateDirectory(folder);
            // The script writes to a .part file and renames it, so the wait loop sees the file
            // only when it is complete.
            File.WriteAllText(Path.Combine(folder, "xdg-open"), "#!/bin/sh\nprintf %s \"$1\" > " + handed + ".part && mv " + handed + ".part " + handed + "\n");
            // The script must be executable to be found through PATH.
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(folder, "xdg-open")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", folder + ":" + path);
            try {
                using (FormIPv4SubnetCalculator form = new FormIPv4SubnetCalculator()) {
                    form.Show();
                    PictureBox banner = Find<PictureBox>(form, "pictureBoxBanner");
                    // The tooltip component is not in Controls, so its private field is read by
                    // reflection.
                    ToolTip toolTip = (ToolTip)typeof(FormIPv4SubnetCalculator).GetField("toolTip", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                    Assert.Equal("www.vendor.example", toolTip.GetToolTip(banner));
                    Raise(banner, "OnClick", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
                    // Polls up to 100 times at 100 ms, about ten seconds, because the launch
                    // happens in another process.
                    for (int wait = 0; wait < 100 && !File.Exists(handed); wait++) {
                        System.Threading.Thread.Sleep(100);
                    }
                    // The tooltip shows the bare host, while the launched URL adds the http
                    // scheme.
                    Assert.Equal("http://www.vendor.example", File.ReadAllText(handed));
                }
            } finally {
                // PATH is restored and the folder removed even when an assertion fails.
                Environment.SetEnvironmentVariable("PATH", path);
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void EscapeClosesTheWindowAndEndsTheProgram() {
            bool closed = false;
            RunMain(form => {
                // Escape must dispose the window at once, which also ends Main's message loop so
                // RunMain returns.
                Raise(form, "ProcessDialogKey", Keys.Escape);
                closed = form.IsDisposed;
            });
            Assert.True(closed);
        }
    }
}

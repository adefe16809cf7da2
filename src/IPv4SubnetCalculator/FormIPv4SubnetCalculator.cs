/*
 * Drives the subnet calculator window. The user types a network address and picks a network prefix
 * and a subnet prefix, and Calculate lists the subnets of the chosen size inside that network.
 * Typing in the address box or changing either prefix calls reset, which clears results, disables
 * the output panel and turns the input red when Address.Parse rejects it. Calculate builds the
 * network Subnet and counts how many subnets fit. Up to 65536 of them it fills the string array
 * data by stepping with Subnet.Next; above that it shows one placeholder row. The grid runs in
 * virtual mode, so the attached CellValueNeeded handler decides what each row shows.
 */
using System;
using IPv4;

using System.Drawing;
using System.Windows.Forms;

namespace IPv4SubnetCalculator {
	public partial class FormIPv4SubnetCalculator : System.Windows.Forms.Form {
        #region Local Vars
		/// <summary>
		/// Network from the last successful Calculate, with host bits already cleared by the Subnet
		/// constructor.
		/// </summary>
		private Subnet subnet;
		/// <summary>
		/// Subnet strings for the grid rows, read by row index in
		/// dataGridViewSubnets_CellValueNeeded, so it must hold at least RowCount entries whenever
		/// that handler is attached.
		/// </summary>
		string[] data;
		/// <summary>
		/// Number of subnets found by the last Calculate; reset sets it back to 0.
		/// </summary>
		uint len;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.PictureBox pictureBoxBanner;
        private System.Windows.Forms.TextBox textBoxUserInput;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonCalculate;
        private System.Windows.Forms.Label labelNetwork;
        private System.Windows.Forms.ToolTip toolTip;
        private Panel panelOutput;
        private TextBox textBoxSubnetLength;
        private Label labelSubnetLength;
        private DataGridView dataGridViewSubnets;
        private Panel panelCustom;
        private Button buttonCopy;
        private Label labelSubPrefix;
        private ComboBox comboBoxSubPrefix;
        private Label labelNetPrefix;
        private ComboBox comboBoxNetPrefix;
        #endregion


        /// <summary>
        /// Returns true when the text is accepted by Address.Parse, as dotted quad, decimal,
        /// hexadecimal or binary; reset uses it only to colour the input.
        /// </summary>
        public bool Checkinput()
        {
            try
            {
                Address.Parse(textBoxUserInput.Text);
            }
            catch
            {
                return false;
            }
            return true;
        }


        bool checkwhiletyping = true;
        /// <summary>
        /// Last subnet prefix used by Calculate, kept so updateSubnetPrefix can select it again
        /// after the network prefix list is rebuilt.
        /// </summary>
        int subprefix = 32;

        public FormIPv4SubnetCalculator()
		{

			InitializeComponent();

            dataGridViewSubnets.Columns.Add("Address", "Address");
            dataGridViewSubnets.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;



            // needed for the comboboxes content

            string[] tmp = new string[32];
            for (int i = 1; i <= 32; i++)
            {
                tmp[i - 1] = "/" + i.ToString();
            }
            comboBoxNetPrefix.DataSource = tmp;
            comboBoxNetPrefix.SelectedIndex = 31; // so display /32 on startup
            updateSubnetPrefix();


            // ToolTips

            toolTip.SetToolTip(this.pictureBoxBanner, Branding.Brand.URLDescription());
            }

        // called at app start, or new selection in the first combobox
        void updateSubnetPrefix()
        {
            string combo = (string)comboBoxNetPrefix.Items[comboBoxNetPrefix.SelectedIndex];
            combo = combo.TrimStart("/".ToCharArray());
            int prefix = Convert.ToInt32(combo);

            // The second list runs from /32 down to the network prefix, so it has 33 - prefix
            // entries; for /24 that is 9 entries, /32 to /24.
            int max = 33 - prefix;  
            
            string[] tmp = new string[max];
            for (int i = 0; i < max; i++)
            {
                tmp[i] = "/" + (32 - i).ToString();
            }
            comboBoxSubPrefix.DataSource = tmp;
            

            // The index falls out of range when the stored subnet prefix is shorter than the new
            // network prefix; network /28 gives 5 entries, and subprefix 24 asks for index 8.
            try
            {
                // subprefix == 30 --> select /30 from second combobox, 33 - 30 - 1) = 2
                comboBoxSubPrefix.SelectedIndex = 32 - subprefix; 
            }
            catch (ArgumentOutOfRangeException)
            {
                // subprefix no longer in range: select the first entry (/32) of the second combobox
                comboBoxSubPrefix.SelectedIndex = 0;
            }
        }

		private void pictureBoxBanner_Click(object sender, System.EventArgs e) {
			Branding.Brand.launchWebsite();
		}
		
		private void buttonClose_Click(object sender, System.EventArgs e) {
			this.Close();
		}

		private void textBoxUserInput_TextChanged(object sender, System.EventArgs e) {
			reset();
		}

		private void reset() {
			panelOutput.Enabled = false;
            // Removing before adding keeps at most one copy of this handler attached, however
            // often reset runs.
            dataGridViewSubnets.CellValueNeeded -= new DataGridViewCellValueEventHandler(dataGridViewSubnets_CellValueNeeded_None);
            dataGridViewSubnets.CellValueNeeded += new DataGridViewCellValueEventHandler(dataGridViewSubnets_CellValueNeeded_None);
            dataGridViewSubnets.RowCount = 0;
		    len = 0; 
            dataGridViewSubnets.Refresh();
            textBoxSubnetLength.Text = "";

            textBoxUserInput.ForeColor = System.Drawing.Color.Black;
            if (checkwhiletyping && !Checkinput())
            {
                textBoxUserInput.ForeColor = System.Drawing.Color.Red;
            }
		}
		
		private void buttonCalculate_Click(object sender, System.EventArgs e) {
			try {
                string combo = (string)comboBoxNetPrefix.SelectedItem;
                combo = combo.TrimStart("/".ToCharArray());
                
				subnet = new Subnet(Address.Parse(textBoxUserInput.Text), Convert.ToInt32(combo));


                combo = (string)comboBoxSubPrefix.SelectedItem;
                combo = combo.TrimStart("/".ToCharArray());
                subprefix = Convert.ToInt32(combo);

				try {
						if(subprefix - subnet.Prefix > 32) {
							throw new System.OverflowException();
						}
						// Count of subnets of the chosen size inside the network; splitting /24
						// into /26 gives 2^(26-24) = 4.
						len = (uint)Math.Pow(2, subprefix - subnet.Prefix);
						textBoxSubnetLength.Text = len.ToString();
					} catch {
						len = System.UInt32.MaxValue;
						textBoxSubnetLength.Text = ">"+System.UInt32.MaxValue;
					}
				
				

					// Above 65536 no list is built: the copy panel is disabled and a single row
					// shows the placeholder text instead.
					if( len > 65536 ) {
						panelCustom.Enabled = false;
						dataGridViewSubnets.CellValueNeeded -= new DataGridViewCellValueEventHandler(dataGridViewSubnets_CellValueNeeded_Disabled);
						dataGridViewSubnets.CellValueNeeded += new DataGridViewCellValueEventHandler(dataGridViewSubnets_CellValueNeeded_Disabled);
						dataGridViewSubnets.RowCount = 1;
					} else {
						data = new string[len];
						uint i = 0;
					    // next wraps the same Address object as subnet, so each Subnet.Next call
					    // also advances subnet.Address in place.
					    IPv4.Subnet next = new Subnet(subnet.Address, subprefix);
                        do
                        {
                            data[i] = next.ToString();
                        } while (++i < len && IPv4.Subnet.Next(next.Address, subnet.Prefix, subprefix) != 0);

						dataGridViewSubnets.CellValueNeeded -= new DataGridViewCellValueEventHandler(dataGridViewSubnets_CellValueNeeded);
						dataGridViewSubnets.CellValueNeeded += new DataGridViewCellValueEventHandler(dataGridViewSubnets_CellValueNeeded);
						// RowCount is set only after data is filled, because in virtual mode the
						// grid asks the handler attached above for each row's value by index.
						dataGridViewSubnets.RowCount = (int)len;
					    dataGridViewSubnets.SelectAll();
						panelCustom.Enabled = true;
					}
					dataGridViewSubnets.Refresh();
					panelOutput.Enabled = true;
				    panelOutput.Focus();
			} catch( Exception ex) {
				// Parse and conversion errors from the address or either combo box end up here;
				// the message box uses the window title as its caption.
				MessageBox.Show( ex.Message, Text);
				panelOutput.Enabled = false;
				textBoxUserInput.Focus();
			}
		}
		
		private void dataGridViewSubnets_CellValueNeeded(object sender, System.Windows.Forms.DataGridViewCellValueEventArgs e) {
			e.Value = data[e.RowIndex];
		}
		
		
		private void dataGridViewSubnets_CellValueNeeded_None(object sender, System.Windows.Forms.DataGridViewCellValueEventArgs e) {
			e.Value = "";
		}
		
		
		private void dataGridViewSubnets_CellValueNeeded_Disabled(object sender, DataGridViewCellValueEventArgs e) {
			e.Value = "Range too large to display";
		}

        private void dataGridViewSubnets_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Toggles between every row selected and none.
            if (dataGridViewSubnets.SelectedRows.Count == dataGridViewSubnets.RowCount)
            {
                dataGridViewSubnets.ClearSelection();
            }
            else
            {
                dataGridViewSubnets.SelectAll();
            }
        }

        private void buttonCopy_Click(object sender, EventArgs e)
        {
            // Copies only the selected rows, without the header text, as set by ClipboardCopyMode.
            // With no rows selected there is nothing to copy, and the clipboard stays as it was.
            DataObject content = dataGridViewSubnets.GetClipboardContent();
            if (content != null)
            {
                Clipboard.SetDataObject(content);
            }
        }

        /// <summary>
        /// The subnet prefix list depends on the network prefix, so it is rebuilt after the results
        /// are cleared.
        /// </summary>
        private void comboBoxNetPrefix_SelectedIndexChanged(object sender, EventArgs e)
        {
            reset();
            updateSubnetPrefix();
        }

        private void comboBoxSubPrefix_SelectedIndexChanged(object sender, EventArgs e)
        {
            reset();
        }

        private void FormIPv4SubnetCalculator_Load(object sender, EventArgs e)
        {

        }
    }
}

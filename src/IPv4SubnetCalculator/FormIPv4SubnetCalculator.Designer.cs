namespace IPv4SubnetCalculator {
	partial class FormIPv4SubnetCalculator {
		/// <summary>
        /// Required designer variable.
		/// </summary>
        private System.ComponentModel.IContainer components = null;

		/// <summary>
        /// Clean up any resources being used.
		/// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
        #region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormIPv4SubnetCalculator));
            this.panelMain = new System.Windows.Forms.Panel();
            this.labelSubPrefix = new System.Windows.Forms.Label();
            this.comboBoxSubPrefix = new System.Windows.Forms.ComboBox();
            this.labelNetPrefix = new System.Windows.Forms.Label();
            this.comboBoxNetPrefix = new System.Windows.Forms.ComboBox();
            this.panelOutput = new System.Windows.Forms.Panel();
            this.panelCustom = new System.Windows.Forms.Panel();
            this.buttonCopy = new System.Windows.Forms.Button();
            this.dataGridViewSubnets = new System.Windows.Forms.DataGridView();
            this.textBoxSubnetLength = new System.Windows.Forms.TextBox();
            this.labelSubnetLength = new System.Windows.Forms.Label();
            this.textBoxUserInput = new System.Windows.Forms.TextBox();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonCalculate = new System.Windows.Forms.Button();
            this.labelNetwork = new System.Windows.Forms.Label();
            this.pictureBoxBanner = new System.Windows.Forms.PictureBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panelMain.SuspendLayout();
            this.panelOutput.SuspendLayout();
            this.panelCustom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSubnets)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBanner)).BeginInit();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.labelSubPrefix);
            this.panelMain.Controls.Add(this.comboBoxSubPrefix);
            this.panelMain.Controls.Add(this.labelNetPrefix);
            this.panelMain.Controls.Add(this.comboBoxNetPrefix);
            this.panelMain.Controls.Add(this.panelOutput);
            this.panelMain.Controls.Add(this.textBoxUserInput);
            this.panelMain.Controls.Add(this.buttonClose);
            this.panelMain.Controls.Add(this.buttonCalculate);
            this.panelMain.Controls.Add(this.labelNetwork);
            this.panelMain.Location = new System.Drawing.Point(0, 135);
            this.panelMain.Margin = new System.Windows.Forms.Padding(0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(465, 390);
            this.panelMain.TabIndex = 0;
            // 
            // labelSubPrefix
            // 
            this.labelSubPrefix.AutoSize = true;
            this.labelSubPrefix.Location = new System.Drawing.Point(212, 39);
            this.labelSubPrefix.Name = "labelSubPrefix";
            this.labelSubPrefix.Size = new System.Drawing.Size(73, 13);
            this.labelSubPrefix.TabIndex = 13;
            this.labelSubPrefix.Text = "Subnet Prefix:";
            // 
            // comboBoxSubPrefix
            // 
            this.comboBoxSubPrefix.FormattingEnabled = true;
            this.comboBoxSubPrefix.Location = new System.Drawing.Point(291, 36);
            this.comboBoxSubPrefix.Name = "comboBoxSubPrefix";
            this.comboBoxSubPrefix.Size = new System.Drawing.Size(58, 21);
            this.comboBoxSubPrefix.TabIndex = 12;
            this.comboBoxSubPrefix.SelectedIndexChanged += new System.EventHandler(this.comboBoxSubPrefix_SelectedIndexChanged);
            // 
            // labelNetPrefix
            // 
            this.labelNetPrefix.AutoSize = true;
            this.labelNetPrefix.Location = new System.Drawing.Point(62, 39);
            this.labelNetPrefix.Name = "labelNetPrefix";
            this.labelNetPrefix.Size = new System.Drawing.Size(79, 13);
            this.labelNetPrefix.TabIndex = 11;
            this.labelNetPrefix.Text = "Network Prefix:";
            // 
            // comboBoxNetPrefix
            // 
            this.comboBoxNetPrefix.FormattingEnabled = true;
            this.comboBoxNetPrefix.Location = new System.Drawing.Point(147, 36);
            this.comboBoxNetPrefix.Name = "comboBoxNetPrefix";
            this.comboBoxNetPrefix.Size = new System.Drawing.Size(58, 21);
            this.comboBoxNetPrefix.TabIndex = 10;
            this.comboBoxNetPrefix.SelectedIndexChanged += new System.EventHandler(this.comboBoxNetPrefix_SelectedIndexChanged);
            // 
            // panelOutput
            // 
            this.panelOutput.Controls.Add(this.panelCustom);
            this.panelOutput.Controls.Add(this.textBoxSubnetLength);
            this.panelOutput.Controls.Add(this.labelSubnetLength);
            this.panelOutput.Enabled = false;
            this.panelOutput.Location = new System.Drawing.Point(0, 68);
            this.panelOutput.Margin = new System.Windows.Forms.Padding(0);
            this.panelOutput.Name = "panelOutput";
            this.panelOutput.Size = new System.Drawing.Size(465, 290);
            this.panelOutput.TabIndex = 3;
            // 
            // panelCustom
            // 
            this.panelCustom.Controls.Add(this.buttonCopy);
            this.panelCustom.Controls.Add(this.dataGridViewSubnets);
            this.panelCustom.Location = new System.Drawing.Point(0, 35);
            this.panelCustom.Margin = new System.Windows.Forms.Padding(0);
            this.panelCustom.Name = "panelCustom";
            this.panelCustom.Size = new System.Drawing.Size(465, 280);
            this.panelCustom.TabIndex = 15;
            // 
            // buttonCopy
            // 
            this.buttonCopy.AutoSize = true;
            this.buttonCopy.Location = new System.Drawing.Point(7, 233);
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Size = new System.Drawing.Size(106, 23);
            this.buttonCopy.TabIndex = 14;
            this.buttonCopy.Text = "Copy Selected";
            this.buttonCopy.UseVisualStyleBackColor = true;
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // dataGridViewSubnets
            // 
            this.dataGridViewSubnets.AllowUserToAddRows = false;
            this.dataGridViewSubnets.AllowUserToDeleteRows = false;
            this.dataGridViewSubnets.AllowUserToResizeColumns = false;
            this.dataGridViewSubnets.AllowUserToResizeRows = false;
            this.dataGridViewSubnets.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewSubnets.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.dataGridViewSubnets.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dataGridViewSubnets.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSubnets.Location = new System.Drawing.Point(7, 7);
            this.dataGridViewSubnets.Name = "dataGridViewSubnets";
            this.dataGridViewSubnets.ReadOnly = true;
            this.dataGridViewSubnets.RowHeadersVisible = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewSubnets.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewSubnets.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridViewSubnets.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewSubnets.ShowEditingIcon = false;
            this.dataGridViewSubnets.Size = new System.Drawing.Size(450, 220);
            this.dataGridViewSubnets.TabIndex = 13;
            this.dataGridViewSubnets.VirtualMode = true;
            this.dataGridViewSubnets.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewSubnets_ColumnHeaderMouseClick);
            // 
            // textBoxSubnetLength
            // 
            this.textBoxSubnetLength.Location = new System.Drawing.Point(52, 8);
            this.textBoxSubnetLength.Name = "textBoxSubnetLength";
            this.textBoxSubnetLength.ReadOnly = true;
            this.textBoxSubnetLength.Size = new System.Drawing.Size(153, 20);
            this.textBoxSubnetLength.TabIndex = 4;
            // 
            // labelSubnetLength
            // 
            this.labelSubnetLength.AutoSize = true;
            this.labelSubnetLength.Location = new System.Drawing.Point(3, 8);
            this.labelSubnetLength.Name = "labelSubnetLength";
            this.labelSubnetLength.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.labelSubnetLength.Size = new System.Drawing.Size(43, 16);
            this.labelSubnetLength.TabIndex = 6;
            this.labelSubnetLength.Text = "Length:";
            this.labelSubnetLength.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // textBoxUserInput
            // 
            this.textBoxUserInput.Location = new System.Drawing.Point(59, 10);
            this.textBoxUserInput.Name = "textBoxUserInput";
            this.textBoxUserInput.Size = new System.Drawing.Size(290, 20);
            this.textBoxUserInput.TabIndex = 1;
            this.textBoxUserInput.TextChanged += new System.EventHandler(this.textBoxUserInput_TextChanged);
            // 
            // buttonClose
            // 
            this.buttonClose.AutoSize = true;
            this.buttonClose.CausesValidation = false;
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(373, 364);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(89, 23);
            this.buttonClose.TabIndex = 9;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonCalculate
            // 
            this.buttonCalculate.AutoSize = true;
            this.buttonCalculate.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonCalculate.Location = new System.Drawing.Point(368, 7);
            this.buttonCalculate.Name = "buttonCalculate";
            this.buttonCalculate.Size = new System.Drawing.Size(89, 23);
            this.buttonCalculate.TabIndex = 2;
            this.buttonCalculate.TabStop = false;
            this.buttonCalculate.Text = "Calculate";
            this.buttonCalculate.UseVisualStyleBackColor = true;
            this.buttonCalculate.Click += new System.EventHandler(this.buttonCalculate_Click);
            // 
            // labelNetwork
            // 
            this.labelNetwork.AutoSize = true;
            this.labelNetwork.Location = new System.Drawing.Point(3, 12);
            this.labelNetwork.Name = "labelNetwork";
            this.labelNetwork.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.labelNetwork.Size = new System.Drawing.Size(50, 16);
            this.labelNetwork.TabIndex = 9;
            this.labelNetwork.Text = "Network:";
            this.labelNetwork.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // pictureBoxBanner
            // 
            this.pictureBoxBanner.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxBanner.ErrorImage = null;
            this.pictureBoxBanner.Image = global::IPv4SubnetCalculator.Properties.Resources.logo;
            this.pictureBoxBanner.InitialImage = null;
            this.pictureBoxBanner.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxBanner.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxBanner.Name = "pictureBoxBanner";
            this.pictureBoxBanner.Size = new System.Drawing.Size(465, 135);
            this.pictureBoxBanner.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxBanner.TabIndex = 2;
            this.pictureBoxBanner.TabStop = false;
            this.pictureBoxBanner.Click += new System.EventHandler(this.pictureBoxBanner_Click);
            // 
            // FormIPv4SubnetCalculator
            // 
            this.AcceptButton = this.buttonCalculate;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(488, 536);
            this.Controls.Add(this.pictureBoxBanner);
            this.Controls.Add(this.panelMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormIPv4SubnetCalculator";
            this.Text = "IPv4 Subnet Calculator";
            this.Load += new System.EventHandler(this.FormIPv4SubnetCalculator_Load);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.panelOutput.ResumeLayout(false);
            this.panelOutput.PerformLayout();
            this.panelCustom.ResumeLayout(false);
            this.panelCustom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSubnets)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBanner)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        #endregion
	}
}

#pragma warning disable 1591

namespace MaxTool.Leds
{
	partial class UCStatusLeds
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCStatusLeds));
			this.tsStatusLeds = new System.Windows.Forms.ToolStrip();
			this.tsbReadMax = new System.Windows.Forms.ToolStripButton();
			this.tsbWriteMax = new System.Windows.Forms.ToolStripButton();
			this.tsbPrint = new System.Windows.Forms.ToolStripButton();
			this.lblTitel = new System.Windows.Forms.Label();
			this.dgvOverzicht = new System.Windows.Forms.DataGridView();
			this.panDetail = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblNaam = new System.Windows.Forms.Label();
			this.lblNaamX = new System.Windows.Forms.Label();
			this.lbOmschrijving = new System.Windows.Forms.ListBox();
			this.lbGroep = new System.Windows.Forms.ListBox();
			this.tsEdit = new System.Windows.Forms.ToolStrip();
			this.ExitTSButton = new System.Windows.Forms.ToolStripButton();
			this.lblOmschrijving = new System.Windows.Forms.Label();
			this.lblGroep = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.panOverzicht = new System.Windows.Forms.Panel();
			this.footer = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.tsStatusLeds.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvOverzicht)).BeginInit();
			this.panDetail.SuspendLayout();
			this.panel1.SuspendLayout();
			this.tsEdit.SuspendLayout();
			this.panOverzicht.SuspendLayout();
			this.footer.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// tsStatusLeds
			// 
			this.tsStatusLeds.BackColor = System.Drawing.Color.Transparent;
			this.tsStatusLeds.Dock = System.Windows.Forms.DockStyle.Right;
			this.tsStatusLeds.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsStatusLeds.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbReadMax,
            this.tsbWriteMax,
            this.tsbPrint});
			this.tsStatusLeds.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.tsStatusLeds.Location = new System.Drawing.Point(489, 0);
			this.tsStatusLeds.Name = "tsStatusLeds";
			this.tsStatusLeds.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.tsStatusLeds.Size = new System.Drawing.Size(191, 30);
			this.tsStatusLeds.TabIndex = 64;
			this.tsStatusLeds.Text = "toolStrip1";
			// 
			// tsbReadMax
			// 
			this.tsbReadMax.AutoToolTip = false;
			this.tsbReadMax.BackColor = System.Drawing.Color.DimGray;
			this.tsbReadMax.ForeColor = System.Drawing.Color.White;
			this.tsbReadMax.Image = global::MaxTool.Properties.Resources.Import;
			this.tsbReadMax.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbReadMax.Margin = new System.Windows.Forms.Padding(2);
			this.tsbReadMax.Name = "tsbReadMax";
			this.tsbReadMax.Size = new System.Drawing.Size(64, 26);
			this.tsbReadMax.Text = "Inlezen";
			this.tsbReadMax.Click += new System.EventHandler(this.tsbReadMax_Click);
			// 
			// tsbWriteMax
			// 
			this.tsbWriteMax.AutoToolTip = false;
			this.tsbWriteMax.BackColor = System.Drawing.Color.DimGray;
			this.tsbWriteMax.ForeColor = System.Drawing.Color.White;
			this.tsbWriteMax.Image = global::MaxTool.Properties.Resources.Export;
			this.tsbWriteMax.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbWriteMax.Margin = new System.Windows.Forms.Padding(2);
			this.tsbWriteMax.Name = "tsbWriteMax";
			this.tsbWriteMax.Size = new System.Drawing.Size(76, 26);
			this.tsbWriteMax.Text = "Versturen";
			this.tsbWriteMax.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.tsbWriteMax.Click += new System.EventHandler(this.tsbWriteMax_Click);
			// 
			// tsbPrint
			// 
			this.tsbPrint.AutoToolTip = false;
			this.tsbPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsbPrint.Margin = new System.Windows.Forms.Padding(2);
			this.tsbPrint.Name = "tsbPrint";
			this.tsbPrint.Size = new System.Drawing.Size(36, 26);
			this.tsbPrint.Text = "Print";
			this.tsbPrint.Click += new System.EventHandler(this.tsbPrint_Click);
			// 
			// lblTitel
			// 
			this.lblTitel.BackColor = System.Drawing.Color.DarkGray;
			this.lblTitel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblTitel.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.lblTitel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblTitel.Location = new System.Drawing.Point(0, 0);
			this.lblTitel.Name = "lblTitel";
			this.lblTitel.Padding = new System.Windows.Forms.Padding(5, 5, 5, 5);
			this.lblTitel.Size = new System.Drawing.Size(680, 35);
			this.lblTitel.TabIndex = 68;
			this.lblTitel.Text = "lblTitel";
			this.lblTitel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// dgvOverzicht
			// 
			this.dgvOverzicht.AllowUserToAddRows = false;
			this.dgvOverzicht.AllowUserToDeleteRows = false;
			this.dgvOverzicht.AllowUserToResizeRows = false;
			this.dgvOverzicht.BackgroundColor = System.Drawing.Color.WhiteSmoke;
			this.dgvOverzicht.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dgvOverzicht.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvOverzicht.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvOverzicht.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.dgvOverzicht.Location = new System.Drawing.Point(0, 35);
			this.dgvOverzicht.Name = "dgvOverzicht";
			this.dgvOverzicht.RowHeadersVisible = false;
			this.dgvOverzicht.RowHeadersWidth = 32;
			this.dgvOverzicht.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvOverzicht.Size = new System.Drawing.Size(680, 187);
			this.dgvOverzicht.TabIndex = 67;
			this.dgvOverzicht.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvOverzicht_CellEndEdit);
			this.dgvOverzicht.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvOverzicht_DataError);
			// 
			// panDetail
			// 
			this.panDetail.BackColor = System.Drawing.Color.DarkGray;
			this.panDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panDetail.Controls.Add(this.panel2);
			this.panDetail.Controls.Add(this.panel1);
			this.panDetail.Controls.Add(this.tsEdit);
			this.panDetail.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panDetail.Location = new System.Drawing.Point(0, 222);
			this.panDetail.Name = "panDetail";
			this.panDetail.Size = new System.Drawing.Size(680, 264);
			this.panDetail.TabIndex = 69;
			this.panDetail.Visible = false;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lblNaam);
			this.panel1.Controls.Add(this.lblNaamX);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(678, 27);
			this.panel1.TabIndex = 46;
			// 
			// lblNaam
			// 
			this.lblNaam.AutoSize = true;
			this.lblNaam.Location = new System.Drawing.Point(11, 6);
			this.lblNaam.Name = "lblNaam";
			this.lblNaam.Size = new System.Drawing.Size(48, 13);
			this.lblNaam.TabIndex = 40;
			this.lblNaam.Text = "lblNaam:";
			// 
			// lblNaamX
			// 
			this.lblNaamX.AutoSize = true;
			this.lblNaamX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNaamX.Location = new System.Drawing.Point(72, 7);
			this.lblNaamX.Name = "lblNaamX";
			this.lblNaamX.Size = new System.Drawing.Size(60, 13);
			this.lblNaamX.TabIndex = 42;
			this.lblNaamX.Text = "lblNaamX";
			// 
			// lbOmschrijving
			// 
			this.lbOmschrijving.FormattingEnabled = true;
			this.lbOmschrijving.Location = new System.Drawing.Point(235, 30);
			this.lbOmschrijving.Name = "lbOmschrijving";
			this.lbOmschrijving.Size = new System.Drawing.Size(200, 147);
			this.lbOmschrijving.Sorted = true;
			this.lbOmschrijving.TabIndex = 45;
			this.lbOmschrijving.SelectedIndexChanged += new System.EventHandler(this.lbOmschrijving_SelectedIndexChanged);
			// 
			// lbGroep
			// 
			this.lbGroep.FormattingEnabled = true;
			this.lbGroep.Location = new System.Drawing.Point(14, 30);
			this.lbGroep.Name = "lbGroep";
			this.lbGroep.Size = new System.Drawing.Size(200, 147);
			this.lbGroep.Sorted = true;
			this.lbGroep.TabIndex = 44;
			this.lbGroep.SelectedIndexChanged += new System.EventHandler(this.lbGroep_SelectedIndexChanged);
			// 
			// tsEdit
			// 
			this.tsEdit.BackColor = System.Drawing.Color.DimGray;
			this.tsEdit.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tsEdit.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ExitTSButton});
			this.tsEdit.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.tsEdit.Location = new System.Drawing.Point(0, 213);
			this.tsEdit.Name = "tsEdit";
			this.tsEdit.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.tsEdit.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.tsEdit.Size = new System.Drawing.Size(678, 49);
			this.tsEdit.TabIndex = 38;
			this.tsEdit.Text = "toolStrip1";
			// 
			// ExitTSButton
			// 
			this.ExitTSButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.ExitTSButton.BackColor = System.Drawing.Color.Gainsboro;
			this.ExitTSButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.ExitTSButton.Image = ((System.Drawing.Image)(resources.GetObject("ExitTSButton.Image")));
			this.ExitTSButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ExitTSButton.Margin = new System.Windows.Forms.Padding(16, 10, 10, 10);
			this.ExitTSButton.Name = "ExitTSButton";
			this.ExitTSButton.Padding = new System.Windows.Forms.Padding(5);
			this.ExitTSButton.Size = new System.Drawing.Size(63, 29);
			this.ExitTSButton.Text = "Verlaten";
			this.ExitTSButton.Click += new System.EventHandler(this.ExitTSButton_Click);
			// 
			// lblOmschrijving
			// 
			this.lblOmschrijving.BackColor = System.Drawing.Color.Transparent;
			this.lblOmschrijving.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblOmschrijving.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblOmschrijving.Location = new System.Drawing.Point(235, 7);
			this.lblOmschrijving.Name = "lblOmschrijving";
			this.lblOmschrijving.Size = new System.Drawing.Size(200, 20);
			this.lblOmschrijving.TabIndex = 4;
			this.lblOmschrijving.Text = "Omschrijving";
			this.lblOmschrijving.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblGroep
			// 
			this.lblGroep.BackColor = System.Drawing.Color.Transparent;
			this.lblGroep.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblGroep.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblGroep.Location = new System.Drawing.Point(14, 7);
			this.lblGroep.Name = "lblGroep";
			this.lblGroep.Size = new System.Drawing.Size(200, 20);
			this.lblGroep.TabIndex = 3;
			this.lblGroep.Text = "Groep";
			this.lblGroep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(45, 104);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 70;
			this.button1.Text = "button1";
			this.button1.UseVisualStyleBackColor = true;
			// 
			// panOverzicht
			// 
			this.panOverzicht.Controls.Add(this.button1);
			this.panOverzicht.Controls.Add(this.dgvOverzicht);
			this.panOverzicht.Controls.Add(this.lblTitel);
			this.panOverzicht.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panOverzicht.Location = new System.Drawing.Point(0, 0);
			this.panOverzicht.Name = "panOverzicht";
			this.panOverzicht.Size = new System.Drawing.Size(680, 222);
			this.panOverzicht.TabIndex = 71;
			// 
			// footer
			// 
			this.footer.BackColor = System.Drawing.Color.DarkGray;
			this.footer.Controls.Add(this.tsStatusLeds);
			this.footer.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.footer.Location = new System.Drawing.Point(0, 486);
			this.footer.Name = "footer";
			this.footer.Size = new System.Drawing.Size(680, 30);
			this.footer.TabIndex = 47;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.lbOmschrijving);
			this.panel2.Controls.Add(this.lbGroep);
			this.panel2.Controls.Add(this.lblOmschrijving);
			this.panel2.Controls.Add(this.lblGroep);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 27);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(678, 186);
			this.panel2.TabIndex = 47;
			// 
			// UCStatusLeds
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.DimGray;
			this.Controls.Add(this.panOverzicht);
			this.Controls.Add(this.panDetail);
			this.Controls.Add(this.footer);
			this.Name = "UCStatusLeds";
			this.Size = new System.Drawing.Size(680, 516);
			this.Load += new System.EventHandler(this.StatusLeds_Load);
			this.tsStatusLeds.ResumeLayout(false);
			this.tsStatusLeds.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvOverzicht)).EndInit();
			this.panDetail.ResumeLayout(false);
			this.panDetail.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.tsEdit.ResumeLayout(false);
			this.tsEdit.PerformLayout();
			this.panOverzicht.ResumeLayout(false);
			this.footer.ResumeLayout(false);
			this.footer.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.ToolStrip tsStatusLeds;
		private System.Windows.Forms.ToolStripButton tsbReadMax;
		private System.Windows.Forms.ToolStripButton tsbWriteMax;
		private System.Windows.Forms.ToolStripButton tsbPrint;
		private System.Windows.Forms.Label lblTitel;
		public System.Windows.Forms.DataGridView dgvOverzicht;
		private System.Windows.Forms.Panel panDetail;
		private System.Windows.Forms.ListBox lbOmschrijving;
		private System.Windows.Forms.ListBox lbGroep;
		private System.Windows.Forms.Label lblNaamX;
		private System.Windows.Forms.Label lblNaam;
		private System.Windows.Forms.ToolStrip tsEdit;
		private System.Windows.Forms.ToolStripButton ExitTSButton;
		private System.Windows.Forms.Label lblOmschrijving;
		private System.Windows.Forms.Label lblGroep;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panOverzicht;
		private System.Windows.Forms.Panel footer;
		private System.Windows.Forms.Panel panel2;
	}
}
#pragma warning restore 1591

/*
 * Walks the user through a staged form that takes the web server database address, lets the user
 * reorder and show or hide groups and items for the Control, Temp, Moods and Audio stages, and
 * then deletes and re-adds the type group, custom group, item and audio records through
 * TypeGroupDB, CustomGroupDB, ItemsDB and AudioDB. The constructor builds three in-memory lists
 * from the global datas project data: fixed type groups, custom groups derived from output,
 * temperature, mood, program and audio settings, and items that point at those custom groups by
 * ID. The string wizardCode holds the current stage; the Next and Previous handlers move it, and
 * the grid builders filter by it. Drag-and-drop and checkbox edits renumber Sort and set Visible
 * both in these lists and in datas, and both grids share one set of drag-state fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Drawing.Imaging;
using System.Net.Sockets;
using System.IO;

namespace MaxTool.Database
{
    public class Wizard : Form
    {
        /// <summary>
        /// Container for designer-created components such as imageList1; Dispose releases it
        /// together with the form.
        /// </summary>
        private IContainer components = null;

        private Label lblTitel;
        /// <summary>
        /// Left grid of custom groups for the current stage; showDgvCustomGroup builds its columns
        /// as 0 ID, 1 type group ID, 2 name, 3 sort and 4 a "&gt;&gt;" button that opens the
        /// group's items.
        /// </summary>
        private DataGridView dgv;
        private Button btnNext;
        private Button btnPrevious;
        /// <summary>
        /// Right grid of the items in the group picked with the "&gt;&gt;" button; it stays hidden
        /// until a group is opened and is hidden again whenever the left grid is rebuilt.
        /// </summary>
        private DataGridView dgvItems;
        private ImageList imageList1;
        private TableLayoutPanel tableLayoutPanelFull;
        private Panel panel1;
        private TableLayoutPanel tableLayoutPanelCenter;
        private Panel panel2;
        private TableLayoutPanel tableLayoutPanelGroup;
        private Label lblLeft;
        private TableLayoutPanel tableLayoutPanelItems;
        private Label lblRight;
        private Label lblTitel2;
        private Label lblHelp;
        private Label lblIP;
        /// <summary>
        /// Web server address, prefilled from the project settings and locked once the IP stage has
        /// been passed.
        /// </summary>
        private TextBox tbIP;
        private FlowLayoutPanel flowLayoutPanel1;

        /// <summary>
        /// Rectangle of the system drag size centred on the mouse-down point over a name cell;
        /// Rectangle.Empty means a mouse move must not start a drag. Both grids write and read this
        /// same field, so it always reflects the grid that got the last mouse-down.
        /// </summary>
        private Rectangle dragBoxFromMouseDown;
        /// <summary>
        /// Row under the last mouse-down, or -1 when the press was outside any row; the DragDrop
        /// handlers remove the row at this index, so it must still refer to the dragged row when
        /// the drop arrives.
        /// </summary>
        private int rowIndexFromMouseDown;
        /// <summary>
        /// Row under the pointer at drop time, where the dragged row is inserted.
        /// </summary>
        private int rowIndexOfItemUnderMouseToDrop;

        /// <summary>
        /// Custom groups with IDs assigned consecutively from 0 by fillCustomGroup; TypeGroupID 0
        /// to 3 ties each group to the Control, Temp, Moods or Audio stage.
        /// </summary>
        List<groupTypeVar> DBCustomGroupVars = new List<groupTypeVar>();
        /// <summary>
        /// Items shown in the right grid: output objects taken from datas.UitgangVars plus new
        /// outputVar entries for linked pairs, temperature zones, moods, programs and audio zones,
        /// each tied to a custom group by CustomGroupID.
        /// </summary>
        List<outputVar> DBItemsVars = new List<outputVar>();
        /// <summary>
        /// The four fixed type groups built by fillTypeGroup; pruned against the custom groups
        /// before they are written to the database.
        /// </summary>
        List<typeGroupVar> DBTypeGroupVars = new List<typeGroupVar>();
        
        /// <summary>
        /// Current stage: "IP", "Control_Group", "Temp_Group", "Moods_Group" or "Audio_Group", and
        /// an empty string after a successful write; several methods branch on its exact text.
        /// </summary>
        private string wizardCode;
        /// <summary>
        /// "Sferen" or "Prog", set when a Moods group is opened; it decides whether UpdateSortItems
        /// writes order and visibility to the mood or the program descriptions.
        /// </summary>
        private string wizardCodeMoods;
        private int taal;

        /// <summary>
        /// Order matters here: fillCustomGroup must run before fillItems because fillItems looks up
        /// each item's group in DBCustomGroupVars by name, and wizardCode is set to "IP" first so
        /// that none of showDgvCustomGroup's stage filters match and every group is loaded while
        /// the centre panel is still hidden.
        /// </summary>
        public Wizard()
        {
            InitializeComponent();
            btnPrevious.Enabled = false;
            TaalSet();
            lblRight.Visible = false;
            fillTypeGroup();
            wizardCode = "IP";
            fillCustomGroup();
            fillItems();
            // The address box starts with the database address of the first project settings
            // entry.
            tbIP.Text = datas.projectSettingsVars[0].dbAddress;
            lblTitel2.Visible = false;
            tableLayoutPanelCenter.Visible = false;
        }

        /// <summary>
        /// Releases the designer container when the form is disposed, then lets the base form
        /// release its own resources.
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
        /// Builds the layout: a three-row table with a 110-pixel header for titles, help text and
        /// the address box, a filling centre row split evenly between the group grid and the item
        /// grid, and a 38-pixel row holding the Previous and Next buttons. It also wires the mouse
        /// and drag events of both grids and the two button click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Wizard));
            this.lblTitel = new Label();
            this.dgv = new DataGridView();
            this.btnNext = new Button();
            this.btnPrevious = new Button();
            this.dgvItems = new DataGridView();
            this.imageList1 = new ImageList(this.components);
            this.tableLayoutPanelFull = new TableLayoutPanel();
            this.tableLayoutPanelCenter = new TableLayoutPanel();
            this.tableLayoutPanelGroup = new TableLayoutPanel();
            this.lblLeft = new Label();
            this.tableLayoutPanelItems = new TableLayoutPanel();
            this.lblRight = new Label();
            this.panel2 = new Panel();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.lblIP = new Label();
            this.tbIP = new TextBox();
            this.lblHelp = new Label();
            this.lblTitel2 = new Label();
            this.panel1 = new Panel();
            ((ISupportInitialize)this.dgv).BeginInit();
            ((ISupportInitialize)this.dgvItems).BeginInit();
            this.tableLayoutPanelFull.SuspendLayout();
            this.tableLayoutPanelCenter.SuspendLayout();
            this.tableLayoutPanelGroup.SuspendLayout();
            this.tableLayoutPanelItems.SuspendLayout();
            this.panel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitel
            // 
            this.lblTitel.AutoSize = true;
            this.lblTitel.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblTitel.ForeColor = Color.OrangeRed;
            this.lblTitel.Location = new Point(9, 6);
            this.lblTitel.Name = "lblTitel";
            this.lblTitel.Size = new Size(43, 20);
            this.lblTitel.TabIndex = 0;
            this.lblTitel.Text = "Titel";
            // 
            // dgv
            // 
            this.dgv.AllowDrop = true;
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Dock = DockStyle.Fill;
            this.dgv.Location = new Point(3, 23);
            this.dgv.Name = "dgv";
            this.dgv.Size = new Size(376, 306);
            this.dgv.TabIndex = 1;
            this.dgv.DragDrop += new DragEventHandler(this.dgv_DragDrop);
            this.dgv.DragOver += new DragEventHandler(this.dgv_DragOver);
            this.dgv.MouseClick += new MouseEventHandler(this.dgv_MouseClick);
            this.dgv.MouseDown += new MouseEventHandler(this.dgv_MouseDown);
            this.dgv.MouseMove += new MouseEventHandler(this.dgv_MouseMove);
            // 
            // btnNext
            // 
            this.btnNext.Location = new Point(168, 3);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(75, 23);
            this.btnNext.TabIndex = 3;
            this.btnNext.Text = ">>";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new Point(87, 3);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new Size(75, 23);
            this.btnPrevious.TabIndex = 4;
            this.btnPrevious.Text = "<<";
            this.btnPrevious.UseVisualStyleBackColor = true;
            this.btnPrevious.Click += new EventHandler(this.btnPrevious_Click);
            // 
            // dgvItems
            // 
            this.dgvItems.AllowDrop = true;
            this.dgvItems.AllowUserToAddRows = false;
            this.dgvItems.AllowUserToDeleteRows = false;
            this.dgvItems.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvItems.Dock = DockStyle.Fill;
            this.dgvItems.Location = new Point(3, 23);
            this.dgvItems.Name = "dgvItems";
            this.dgvItems.Size = new Size(377, 306);
            this.dgvItems.TabIndex = 1;
            this.dgvItems.Visible = false;
            this.dgvItems.CellContentClick += new DataGridViewCellEventHandler(this.dgvItems_CellContentClick);
            this.dgvItems.DragDrop += new DragEventHandler(this.dgvItems_DragDrop);
            this.dgvItems.DragOver += new DragEventHandler(this.dgvItems_DragOver);
            this.dgvItems.MouseDown += new MouseEventHandler(this.dgvItems_MouseDown);
            this.dgvItems.MouseMove += new MouseEventHandler(this.dgvItems_MouseMove);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "icon0.png");
            this.imageList1.Images.SetKeyName(1, "icon1.png");
            this.imageList1.Images.SetKeyName(2, "icon2.png");
            this.imageList1.Images.SetKeyName(3, "icon3.png");
            this.imageList1.Images.SetKeyName(4, "icon4.png");
            // 
            // tableLayoutPanelFull
            // 
            this.tableLayoutPanelFull.ColumnCount = 1;
            this.tableLayoutPanelFull.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelFull.Controls.Add(this.tableLayoutPanelCenter, 0, 1);
            this.tableLayoutPanelFull.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanelFull.Controls.Add(this.panel1, 0, 2);
            this.tableLayoutPanelFull.Dock = DockStyle.Fill;
            this.tableLayoutPanelFull.Location = new Point(0, 0);
            this.tableLayoutPanelFull.Name = "tableLayoutPanelFull";
            this.tableLayoutPanelFull.RowCount = 3;
            this.tableLayoutPanelFull.RowStyles.Add(new RowStyle(SizeType.Absolute, 110F));
            this.tableLayoutPanelFull.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelFull.RowStyles.Add(new RowStyle(SizeType.Absolute, 38F));
            this.tableLayoutPanelFull.Size = new Size(783, 492);
            this.tableLayoutPanelFull.TabIndex = 5;
            // 
            // tableLayoutPanelCenter
            // 
            this.tableLayoutPanelCenter.ColumnCount = 2;
            this.tableLayoutPanelCenter.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanelCenter.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanelCenter.Controls.Add(this.tableLayoutPanelGroup, 0, 0);
            this.tableLayoutPanelCenter.Controls.Add(this.tableLayoutPanelItems, 1, 0);
            this.tableLayoutPanelCenter.Dock = DockStyle.Fill;
            this.tableLayoutPanelCenter.Location = new Point(3, 113);
            this.tableLayoutPanelCenter.Name = "tableLayoutPanelCenter";
            this.tableLayoutPanelCenter.RowCount = 1;
            this.tableLayoutPanelCenter.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanelCenter.Size = new Size(777, 338);
            this.tableLayoutPanelCenter.TabIndex = 0;
            // 
            // tableLayoutPanelGroup
            // 
            this.tableLayoutPanelGroup.ColumnCount = 1;
            this.tableLayoutPanelGroup.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelGroup.Controls.Add(this.dgv, 0, 1);
            this.tableLayoutPanelGroup.Controls.Add(this.lblLeft, 0, 0);
            this.tableLayoutPanelGroup.Dock = DockStyle.Fill;
            this.tableLayoutPanelGroup.Location = new Point(3, 3);
            this.tableLayoutPanelGroup.Name = "tableLayoutPanelGroup";
            this.tableLayoutPanelGroup.RowCount = 2;
            this.tableLayoutPanelGroup.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanelGroup.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelGroup.Size = new Size(382, 332);
            this.tableLayoutPanelGroup.TabIndex = 2;
            // 
            // lblLeft
            // 
            this.lblLeft.AutoSize = true;
            this.lblLeft.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblLeft.Location = new Point(3, 0);
            this.lblLeft.Name = "lblLeft";
            this.lblLeft.Size = new Size(47, 15);
            this.lblLeft.TabIndex = 2;
            this.lblLeft.Text = "label1";
            // 
            // tableLayoutPanelItems
            // 
            this.tableLayoutPanelItems.ColumnCount = 1;
            this.tableLayoutPanelItems.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelItems.Controls.Add(this.dgvItems, 0, 1);
            this.tableLayoutPanelItems.Controls.Add(this.lblRight, 0, 0);
            this.tableLayoutPanelItems.Dock = DockStyle.Fill;
            this.tableLayoutPanelItems.Location = new Point(391, 3);
            this.tableLayoutPanelItems.Name = "tableLayoutPanelItems";
            this.tableLayoutPanelItems.RowCount = 2;
            this.tableLayoutPanelItems.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanelItems.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelItems.Size = new Size(383, 332);
            this.tableLayoutPanelItems.TabIndex = 3;
            // 
            // lblRight
            // 
            this.lblRight.AutoSize = true;
            this.lblRight.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblRight.Location = new Point(3, 0);
            this.lblRight.Name = "lblRight";
            this.lblRight.Size = new Size(47, 15);
            this.lblRight.TabIndex = 2;
            this.lblRight.Text = "label2";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.flowLayoutPanel1);
            this.panel2.Controls.Add(this.lblHelp);
            this.panel2.Controls.Add(this.lblTitel2);
            this.panel2.Controls.Add(this.lblTitel);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(777, 104);
            this.panel2.TabIndex = 7;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.lblIP);
            this.flowLayoutPanel1.Controls.Add(this.tbIP);
            this.flowLayoutPanel1.Location = new Point(9, 44);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(404, 28);
            this.flowLayoutPanel1.TabIndex = 4;
            // 
            // lblIP
            // 
            this.lblIP.AutoSize = true;
            this.lblIP.Location = new Point(3, 5);
            this.lblIP.Margin = new Padding(3, 5, 3, 0);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new Size(46, 13);
            this.lblIP.TabIndex = 3;
            this.lblIP.Text = "IP adres";
            // 
            // tbIP
            // 
            this.tbIP.Location = new Point(55, 3);
            this.tbIP.Name = "tbIP";
            this.tbIP.Size = new Size(158, 20);
            this.tbIP.TabIndex = 2;
            // 
            // lblHelp
            // 
            this.lblHelp.AutoSize = true;
            this.lblHelp.Location = new Point(13, 27);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new Size(35, 13);
            this.lblHelp.TabIndex = 1;
            this.lblHelp.Text = "label1";
            // 
            // lblTitel2
            // 
            this.lblTitel2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblTitel2.BackColor = Color.FromArgb(64, 64, 64);
            this.lblTitel2.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblTitel2.ForeColor = Color.White;
            this.lblTitel2.Location = new Point(13, 75);
            this.lblTitel2.Name = "lblTitel2";
            this.lblTitel2.Size = new Size(99, 20);
            this.lblTitel2.TabIndex = 0;
            this.lblTitel2.Text = "Control";
            this.lblTitel2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Right;
            this.panel1.Controls.Add(this.btnNext);
            this.panel1.Controls.Add(this.btnPrevious);
            this.panel1.Location = new Point(531, 458);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(249, 30);
            this.panel1.TabIndex = 6;
            // 
            // Wizard
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(783, 492);
            this.Controls.Add(this.tableLayoutPanelFull);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(535, 500);
            this.Name = "Wizard";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "WebServer Wizard";
            ((ISupportInitialize)this.dgv).EndInit();
            ((ISupportInitialize)this.dgvItems).EndInit();
            this.tableLayoutPanelFull.ResumeLayout(false);
            this.tableLayoutPanelCenter.ResumeLayout(false);
            this.tableLayoutPanelGroup.ResumeLayout(false);
            this.tableLayoutPanelGroup.PerformLayout();
            this.tableLayoutPanelItems.ResumeLayout(false);
            this.tableLayoutPanelItems.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void fillImageList()
        {
        }

        /// <summary>
        /// Fills the fixed label texts through Translator keys; lblRight gets its text later, when
        /// a group is opened.
        /// </summary>
        private void TaalSet()
        {
          lblIP.Text = MaxTool.Classes.Translator.Translate("txtIPWebserver");
          lblTitel.Text = MaxTool.Classes.Translator.Translate("txtWebserverWizardStart");
          lblHelp.Text = MaxTool.Classes.Translator.Translate("txtWebserverOrderItems");
          lblTitel2.Text = MaxTool.Classes.Translator.Translate("txtControl");
          lblLeft.Text = MaxTool.Classes.Translator.Translate("txtGroups");
        }

        /// <summary>
        /// Rebuilds the four fixed type groups with id and sort 0 to 3 and device 7. Control is
        /// always marked available; Temp only when the first temperature zone's ID1 is not 255,
        /// Moods when the first mood has actions or the first program's Nr is not 255, and Audio
        /// when the audio type is not 0. Returns true on success, false after a warning box on a
        /// MySQL exception, and false without a message on any other exception, such as an index
        /// error on an empty list.
        /// </summary>
        private bool fillTypeGroup()
        {
            DBTypeGroupVars.Clear();
            try
            {
              // Control
              typeGroupVar tvar = new typeGroupVar();
              tvar.id = 0; tvar.name = "Control"; tvar.available = 1; tvar.device = 7; tvar.sort = 0; DBTypeGroupVars.Add(tvar);
              
              // Temp
              tvar = new typeGroupVar();
              tvar.id = 1; tvar.name = "Temp";
              // The value 255 is the marker the code uses throughout to skip an unused slot.
              if (datas.TempIDVars[0].ID1 != 255) tvar.available = 1; else tvar.available = 0;
              tvar.device = 7;
              tvar.sort = 1; 
              DBTypeGroupVars.Add(tvar);

              // Moods
              tvar = new typeGroupVar();
              tvar.id = 2; tvar.name = "Moods";
              if (datas.DescriptionSferenVars[0].Actions.Count > 0 || datas.ProgVars[0].Nr != 255) tvar.available = 1; else tvar.available = 0;
              tvar.device = 7; 
              tvar.sort = 2; 
              DBTypeGroupVars.Add(tvar);

              // Audio
              tvar = new typeGroupVar();
              tvar.id = 3; tvar.name = "Audio";
              if (datas.AudioSettingVars[0].Type != 0) tvar.available = 1; else tvar.available = 0;
              tvar.device = 7; 
              tvar.sort = 3; 
              DBTypeGroupVars.Add(tvar);
              
              return true;
            }
            catch (MySql.Data.MySqlClient.MySqlException)
            {
                MessageBox.Show("Error in general data. \n\n Please check configuration data.", "MaxTool", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            catch(Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Rebuilds the custom groups from project data and shows them in the left grid. Output
        /// groups become type 0, temperature zone groups type 1, a single Moods group and a
        /// Programs group type 2, and an Audio group type 3. Within a type, groups with the same
        /// name are merged, and the running id only advances when a group is really added, so IDs
        /// stay consecutive.
        /// </summary>
        private bool fillCustomGroup()
        {
            int id = 0, ModuleGroups = 0;

            DBCustomGroupVars.Clear();
            // Only outputs whose Group falls in 0 to 19, 20 to 39, 80 to 99 or 220 to 239 create a
            // group; the group number indexes datas.GroepTypeVars for name and sort.
            for (int i = 0; i < datas.UitgangVars.Count; i++)
            {
              // Externe Outputs / Light
              if ((datas.UitgangVars[i].Group >= 0 && datas.UitgangVars[i].Group <= 19) || (datas.UitgangVars[i].Group >= 20 && datas.UitgangVars[i].Group <= 39) || (datas.UitgangVars[i].Group >= 80 && datas.UitgangVars[i].Group <= 99) || (datas.UitgangVars[i].Group >= 220 && datas.UitgangVars[i].Group <= 239))
                {
                    groupTypeVar tvar = new groupTypeVar();
                    tvar.ID = id;
                    tvar.TypeGroupID = 0;
                    try
                    {
                        // If the group number has no entry in GroepTypeVars the lookup throws and
                        // the group is named "-".
                        tvar.Name = datas.GroepTypeVars[(int)datas.UitgangVars[i].Group].Name;
                    }
                    catch
                    {
                        tvar.Name = "-";
                    }
                    tvar.Sort = datas.GroepTypeVars[(int)datas.UitgangVars[i].Group].Sort;
                    // Merges by name within type 0: outputs in groups 3, 3 and 25 named "Kitchen",
                    // "Kitchen" and "Hall" give two groups, IDs 0 and 1.
                    if (DBCustomGroupVars.Exists(x => x.Name == tvar.Name && x.TypeGroupID == 0) == false)
                    {
                        DBCustomGroupVars.Add(tvar);
                        id++;
                    }
                }
            }

            // Temperature zones that have an ID1 other than 255 and a group number below 240 give
            // type 1 groups, merged by name the same way.
            for (int i = 0; i < datas.MaxNumberOfTempZones; i++)
            {
                if (datas.TempIDVars[i].ID1 != 255 && datas.TempOmsVars[i].Group < 240)
                {
                    groupTypeVar tvar = new groupTypeVar();
                    tvar.ID = id;
                    tvar.TypeGroupID = 1;
                    try
                    {
                        tvar.Name = datas.GroepTypeVars[(int)datas.TempOmsVars[i].Group].Name;
                    }
                    catch
                    {
                        tvar.Name = "-";
                    }
                    tvar.Sort = datas.GroepTypeVars[(int)datas.TempOmsVars[i].Group].Sort;
                    if (DBCustomGroupVars.Exists(x => x.Name == tvar.Name && x.TypeGroupID == 1) == false)
                    {
                        DBCustomGroupVars.Add(tvar);
                        id++;
                    }
                }
            }

            ModuleGroups = 0; // Count number of groups create under Modules

            // The break after the first mood with actions means at most one Moods group is made,
            // with Sort 0, whatever the number of moods.
            for (int i = 0; i < datas.MaxNumberOfMoods; i++)
            {
                if (datas.DescriptionSferenVars[i].Actions.Count > 0)
                {
                    groupTypeVar tvar = new groupTypeVar();
                    tvar.ID = id;
                    tvar.TypeGroupID = 2;
                    tvar.Name = MaxTool.Classes.Translator.Translate("txtMoods");
                    tvar.Sort = 0;
                    DBCustomGroupVars.Add(tvar);
                    ModuleGroups++;
                    id++;
                    break;
                }
            }

            // A Programs group, Sort 1, is added only when the first program entry is used;
            // fillItems later finds it by its translated name.
            if (datas.ProgVars[0].Nr != 255)
            {
              groupTypeVar tvar = new groupTypeVar();
              tvar.ID = id;
              tvar.TypeGroupID = 2;
              tvar.Name = MaxTool.Classes.Translator.Translate("txtPrograms");
              tvar.Sort = 1;
              DBCustomGroupVars.Add(tvar);
              id++;
            }
			
            // The Audio group is the last one added, so id is not advanced afterwards.
            if (datas.AudioSettingVars[0].Type != 0)
            {
              groupTypeVar tvar = new groupTypeVar();
              tvar.ID = id;
              tvar.TypeGroupID = 3;
              tvar.Name = MaxTool.Classes.Translator.Translate("txtAudio");
              tvar.Sort = 0;
              DBCustomGroupVars.Add(tvar);
            }
             
            // Shows the result in the left grid; in the constructor wizardCode is "IP", so all
            // groups are listed.
            showDgvCustomGroup();
            return true;
        }

        /// <summary>
        /// Rebuilds DBItemsVars module by module and then adds temperature zones, moods, programs
        /// and audio zones. Output objects are added as they stand in datas.UitgangVars (outputVar
        /// is a reference type, compared with null later), so the Sort, Icon, LinkedID and
        /// CustomGroupID set here change the project data too. Each group lookup matches by name
        /// and type group ID against DBCustomGroupVars.
        /// </summary>
        private void fillItems()
        {
            DBItemsVars.Clear();
            // Starting value for the IDs of linked-pair meta items; the first pair gets 40000, the
            // next 40001, and so on.
            int id = 40000;
            List<int> usedOutputs = new List<int>();
            int type;

            for (int adres = 0; adres < datas.MaxNumberOfModules; adres++)
            {
                // Create list of linked outputs
                usedOutputs.Clear();

                // Outputs
                for (int i = 0; i < 12; i++)
                {
                    // Each module has 12 outputs stored consecutively, so output i of module adres
                    // sits at adres * 12 + i; module 2, output 3 is index 27.
                    type = datas.UitgangVars[adres * 12 + i].Type;

                    // Type = Light / Group
                    if (type == 8 || type == 1)
                        {
                            // Outputs already handled as the destination of an earlier pair in
                            // this module are skipped so they are not added twice.
                            if (usedOutputs.Contains(i)) continue;

                            // An output with a non-zero Locks and a GlobalName forms a linked
                            // pair: the source and the destination both get Sort = Icon - 3 and
                            // LinkedID set to the current pair id, then a meta item carrying the
                            // pair's shared name is added.
                            if (datas.UitgangVars[adres * 12 + i].Locks != 0 && datas.UitgangVars[adres * 12 + i].GlobalName != "")
                        {
                            // Source output
                            datas.UitgangVars[adres * 12 + i].Sort = datas.UitgangVars[adres * 12 + i].Icon - 3;
                            datas.UitgangVars[adres * 12 + i].LinkedID = id;
                            // The source output's group decides the custom group for the source,
                            // the destination and the meta item.
                            groupTypeVar tvar = DBCustomGroupVars.Find(x => x.Name == datas.GroepTypeVars[(int)datas.UitgangVars[adres * 12 + i].Group].Name && x.TypeGroupID == 0);
                            datas.UitgangVars[adres * 12 + i].CustomGroupID = tvar.ID;
                            DBItemsVars.Add(datas.UitgangVars[adres * 12 + i]);
                            usedOutputs.Add(i);

                            // Destination output
                            int m = datas.UitgangVars[adres * 12 + i].Locks - 1;
                            // Locks holds the one-based position of the partner inside the same
                            // module, so m is zero-based; with adres 2 and Locks 5, m is 4 and the
                            // destination is index 28.
                            datas.UitgangVars[adres * 12 + m].Sort = datas.UitgangVars[adres * 12 + m].Icon - 3;
                            datas.UitgangVars[adres * 12 + m].LinkedID = id;
                            datas.UitgangVars[adres * 12 + m].CustomGroupID = tvar.ID;
                            DBItemsVars.Add(datas.UitgangVars[adres * 12 + m]);
                            usedOutputs.Add(m);

                            // Meta output
                            outputVar ovar = new outputVar();
                            // The meta item takes the pair id as its own ID, icon 24 and the
                            // source's GlobalName, GlobalSort and Visible; UpdateSortItems finds
                            // it again through those names.
                            ovar.ID = id;
                            ovar.Name = datas.UitgangVars[adres * 12 + i].GlobalName;
                            ovar.Sort = datas.UitgangVars[adres * 12 + i].GlobalSort;
                            ovar.Icon = 24;
                            ovar.Visible = datas.UitgangVars[adres * 12 + i].Visible;
                            ovar.CustomGroupID = tvar.ID;
                            DBItemsVars.Add(ovar);
                            usedOutputs.Add(i);
							
                            // One id per pair, so the next pair's LinkedID and meta ID are one
                            // higher.
                            id++;
                            }
                            else
                        {
                            // Single output
                            if (datas.UitgangVars[adres * 12 + i].Group != 255)
                                {
                            // An output that is not part of a pair is listed on its own unless its
                            // Group is 255.
                            groupTypeVar tvar = DBCustomGroupVars.Find(x => x.Name == datas.GroepTypeVars[(int)datas.UitgangVars[adres * 12 + i].Group].Name && x.TypeGroupID == 0);
                            datas.UitgangVars[adres * 12 + i].CustomGroupID = tvar.ID;
                            DBItemsVars.Add(datas.UitgangVars[adres * 12 + i]);
                            usedOutputs.Add(i);
                            }
                        }
                    }
                    else
                    {
                        // Type = Temp / Switch / Pulse
                        if (type == 16 || type == 24 || type == 4)
                        {
                            // Sets icon 10 for type 16 on outputs 0 to 3, for type 24 on outputs 0
                            // to 7, and for type 4 on every output, because i is always below 12
                            // in this loop; all other cases get icon 0.
                            if ((i < 4 && type == 16) || (i < 8 && type == 24) || (i < 12 && type == 4))
                            {
                                datas.UitgangVars[adres * 12 + i].Icon = 10;
                            }
                            else
                            {
                                datas.UitgangVars[adres * 12 + i].Icon = 0;
                            }

                            // As with single outputs, a Group of 255 keeps the output out of the
                            // items.
                            if (datas.UitgangVars[adres * 12 + i].Group != 255)
                          {
                              groupTypeVar tvar = DBCustomGroupVars.Find(x => x.Name == datas.GroepTypeVars[(int)datas.UitgangVars[adres * 12 + i].Group].Name && x.TypeGroupID == 0);
                              datas.UitgangVars[adres * 12 + i].CustomGroupID = tvar.ID;
                              DBItemsVars.Add(datas.UitgangVars[adres * 12 + i]);
                          }
                        }
                    }
                }
            }

            // Checks the first 24 temperature zones; a zone is listed when it has an ID1 and a
            // group, with the zone's own ID, icon 20 and a type 1 group.
            for (int i = 0; i < 24; i++)
            {
              if (datas.TempIDVars[i].ID1 != 255 && datas.TempOmsVars[i].Group != 255)
              {
                  outputVar ovar = new outputVar();
                  ovar.ID = datas.TempOmsVars[i].ID;
                  ovar.Name = datas.TempOmsVars[i].Name;
                  ovar.LinkedID = 0;
                  groupTypeVar tvar = DBCustomGroupVars.Find(x => x.Name == datas.GroepTypeVars[(int)datas.TempOmsVars[i].Group].Name && x.TypeGroupID == 1);
                  ovar.CustomGroupID = tvar.ID;
                  ovar.Sort = datas.TempOmsVars[i].Sort;
                  ovar.Visible = datas.TempOmsVars[i].Visible;
                  ovar.Icon = 20;
                  DBItemsVars.Add(ovar);
              }
            }


            // Each mood with actions becomes an item with ID 32768 + i, so the mood at index 5
            // gets 32773, with icon 23 in the Moods group; a mood whose name is already listed
            // with icon 23 is skipped.
            for (int i = 0; i < datas.MaxNumberOfMoods; i++)
            {
              if (datas.DescriptionSferenVars[i].Actions.Count > 0)
              {
                outputVar ovar = new outputVar();
                ovar.ID = 32768 + i;
                groupTypeVar tvar = DBCustomGroupVars.Find(x => x.Name == MaxTool.Classes.Translator.Translate("txtMoods") && x.TypeGroupID == 2);
                ovar.CustomGroupID = tvar.ID;
                ovar.Sort = datas.DescriptionSferenVars[i].Sort;
                ovar.Visible = datas.DescriptionSferenVars[i].Visible;
                ovar.Name = datas.DescriptionSferenVars[i].Name;
                ovar.Icon = 23;
                if (DBItemsVars.Exists(x => x.Name == ovar.Name && x.Icon == ovar.Icon) == false)
                {
                    DBItemsVars.Add(ovar);
                }
              }
            }
            
            // Each used program entry becomes an item with ID 17504 + Nr * 16, so program Nr 3
            // gives 17552; name, sort and visibility come from the program description indexed by
            // Nr, and duplicates by name with icon 21 are skipped.
            for (int i = 0; i < 255; i++)
            {
                if (datas.ProgVars[i].Nr != 255)
                {
              outputVar ovar = new outputVar();
              ovar.ID = 17504 + (datas.ProgVars[i].Nr * 16);
              groupTypeVar tvar = DBCustomGroupVars.Find(x => x.Name == MaxTool.Classes.Translator.Translate("txtPrograms") && x.TypeGroupID == 2);
              ovar.CustomGroupID = tvar.ID;
              ovar.Name = datas.DescriptionProgVars[(int)datas.ProgVars[i].Nr].Name;
              ovar.Icon = 21;
              ovar.Sort = datas.DescriptionProgVars[(int)datas.ProgVars[i].Nr].Sort;
              ovar.Visible = datas.DescriptionProgVars[(int)datas.ProgVars[i].Nr].Visible;
                    if (DBItemsVars.Exists(x => x.Name == ovar.Name && x.Icon == ovar.Icon) == false)
                    {
                        DBItemsVars.Add(ovar);
                    }
                }
            }

            // With audio configured, zone i gets ID 24160 + i * 16, so zone 2 gives 24192, with
            // icon 22 in the Audio group.
            if (datas.AudioSettingVars[0].Type != 0)
            {
              for (int i = 0; i < datas.AudioZoneVars.Count; i++)
              {
                outputVar ovar = new outputVar();
                ovar.ID = 24160 + i*16;
                groupTypeVar tvar = DBCustomGroupVars.Find(x => x.Name == MaxTool.Classes.Translator.Translate("txtAudio") && x.TypeGroupID == 3);
                ovar.CustomGroupID = tvar.ID;
                ovar.Name = datas.AudioZoneVars[i].Name;
                ovar.Icon = 22;
                ovar.Sort = datas.AudioZoneVars[i].Sort;
                ovar.Visible = datas.AudioZoneVars[i].Visible;

                // Zones named "-" or left empty are not listed, although their IDs are still
                // counted by position.
                if (datas.AudioZoneVars[i].Name != "-" && datas.AudioZoneVars[i].Name != "")
                {
                  DBItemsVars.Add(ovar);
                }
              }
            }
        }

        /// <summary>
        /// Clears the audio records and rebuilds them from the audio sources: one record per preset
        /// with a code of (source index + 1) * 10 + preset index, and a record with no preset and
        /// the bare source index as code. How many preset slots are read depends on the audio type.
        /// Returns true on success, false after a warning on a MySQL exception, and false silently
        /// on any other exception.
        /// </summary>
        private bool fillAudio()
        {
            try
            {
                // Deletes first so that records from an earlier run do not remain next to the new
                // ones.
                AudioDB.DeleteAudio();

                int index;
                List<string> Preset = new List<string>();
                int dev;
                audioVar avvar;

                // Type 1 reads six preset slots per source.
                if (datas.AudioSettingVars[0].Type == 1)
                {
                    for (index = 0; index < audio.Bronnen; index++)
                    {
                        Preset = new List<string>();
                        Preset.Add(datas.AudioSourceVars[index]._1);
                        Preset.Add(datas.AudioSourceVars[index]._2);
                        Preset.Add(datas.AudioSourceVars[index]._3);
                        Preset.Add(datas.AudioSourceVars[index]._4);
                        Preset.Add(datas.AudioSourceVars[index]._5);
                        Preset.Add(datas.AudioSourceVars[index]._6);

                        for (dev = 0; dev < 6; dev++)
                        {
                            avvar = new audioVar();
                            if (Preset[dev] != "-" && Preset[dev] != "")
                            {
                                avvar.source = Database.Val.Validation.ReplaceSpaceToUnderscore(datas.AudioSourceVars[index].Name);
                                avvar.preset = Preset[dev];
                                // Preset code example: source index 1, preset slot 2 gives (1 + 1)
                                // * 10 + 2 = 22.
                                avvar.code = (index + 1) * 10 + dev;
                                AudioDB.AddAudio(avvar);
                            }
                            else
                            {
                                // At the first empty or "-" preset, a named source gets one record
                                // without a preset and the loop stops, so later presets of that
                                // source are not read; an unnamed source keeps scanning the
                                // remaining slots.
                                if (datas.AudioSourceVars[index].Name != "-" && datas.AudioSourceVars[index].Name != "")
                                {
                                    avvar.source = Database.Val.Validation.ReplaceSpaceToUnderscore(datas.AudioSourceVars[index].Name);
                                    avvar.preset = null;
                                    avvar.code = index;
                                    AudioDB.AddAudio(avvar);
                                    break;
                                }
                            }
                        }
                    }
                }
                else if (datas.AudioSettingVars[0].Type == 5)
                {
                    // Type 5 collects eight preset slots but only the first five are read.
                    for (index = 0; index < audio.Bronnen; index++)
                    {

                        Preset = new List<string>();
                        Preset.Add(datas.AudioSourceVars[index]._1);
                        Preset.Add(datas.AudioSourceVars[index]._2);
                        Preset.Add(datas.AudioSourceVars[index]._3);
                        Preset.Add(datas.AudioSourceVars[index]._4);
                        Preset.Add(datas.AudioSourceVars[index]._5);
                        Preset.Add(datas.AudioSourceVars[index]._6);
                        Preset.Add(datas.AudioSourceVars[index]._7);
                        Preset.Add(datas.AudioSourceVars[index]._8);

                        for (dev = 0; dev < 5; dev++)
                        {
                            avvar = new audioVar();
                            if (Preset[dev] != "-" && Preset[dev] != "")
                            {
                                avvar.source = Database.Val.Validation.ReplaceSpaceToUnderscore(datas.AudioSourceVars[index].Name);
                                avvar.preset = Preset[dev];
                                avvar.code = (index + 1) * 10 + dev;
                                AudioDB.AddAudio(avvar);
                            }
                            else
                            {
                                if (datas.AudioSourceVars[index].Name != "-" && datas.AudioSourceVars[index].Name != "")
                                {
                                    avvar.source = Database.Val.Validation.ReplaceSpaceToUnderscore(datas.AudioSourceVars[index].Name);
                                    avvar.preset = null;
                                    avvar.code = index;
                                    AudioDB.AddAudio(avvar);
                                    break;
                                }
                            }
                        }
                    }
                }
                else if (datas.AudioSettingVars[0].Type == 2)
                {
                    // Type 2 reads all eight preset slots.
                    for (index = 0; index < audio.Bronnen; index++)
                    {

                        Preset = new List<string>();
                        Preset.Add(datas.AudioSourceVars[index]._1);
                        Preset.Add(datas.AudioSourceVars[index]._2);
                        Preset.Add(datas.AudioSourceVars[index]._3);
                        Preset.Add(datas.AudioSourceVars[index]._4);
                        Preset.Add(datas.AudioSourceVars[index]._5);
                        Preset.Add(datas.AudioSourceVars[index]._6);
                        Preset.Add(datas.AudioSourceVars[index]._7);
                        Preset.Add(datas.AudioSourceVars[index]._8);

                        for (dev = 0; dev < 8; dev++)
                        {
                            avvar = new audioVar();
                            if (Preset[dev] != "-" && Preset[dev] != "")
                            {
                                avvar.source = Database.Val.Validation.ReplaceSpaceToUnderscore(datas.AudioSourceVars[index].Name);
                                avvar.preset = Preset[dev];
                                avvar.code = (index + 1) * 10 + dev;
                                AudioDB.AddAudio(avvar);
                            }
                            else
                            {
                                if (datas.AudioSourceVars[index].Name != "-" && datas.AudioSourceVars[index].Name != "")
                                {
                                    avvar.source = Database.Val.Validation.ReplaceSpaceToUnderscore(datas.AudioSourceVars[index].Name);
                                    avvar.preset = null;
                                    avvar.code = index;
                                    AudioDB.AddAudio(avvar);
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                // Any other audio type writes one record per named source with no preset and the
                // source index as code.
                for (index = 0; index < audio.Bronnen; index++)
                {
                        if (datas.AudioSourceVars[index].Name != "-" && datas.AudioSourceVars[index].Name != "")
                    {
                        avvar = new audioVar();
                        avvar.source = Database.Val.Validation.ReplaceSpaceToUnderscore(datas.AudioSourceVars[index].Name);
                        avvar.preset = null;
                        avvar.code = index;
                        AudioDB.AddAudio(avvar);
                    }
                    }
                    
                    // AudioDB.UpdateDatabase is called only on this branch.
                    AudioDB.UpdateDatabase();
                }

                return true;
            }
            catch (MySql.Data.MySqlClient.MySqlException)
            {
                MessageBox.Show("Error in audio data. \n\n Please check configuration data.", "MaxTool", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            catch(Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Rebuilds the left grid for the current stage and hides the item grid, so the user must
        /// open a group again after every stage change. Rows come from DBCustomGroupVars filtered
        /// by type group and are ordered by their stored Sort.
        /// </summary>
        private void showDgvCustomGroup()
        {
            dgvItems.Visible = false;
            dgv.Refresh();
            dgv.Rows.Clear();
            dgv.Columns.Clear();
            
            DataGridViewColumn columns;
            // Four hidden text columns hold ID, type group ID, name and sort; the row handlers
            // read them by index 0 to 3, so the order must stay.
            for (int i = 0; i < 4; i++)
            {
                DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                columns = new DataGridViewColumn(cell);
                columns.SortMode = DataGridViewColumnSortMode.NotSortable;
                columns.Visible = false;
                columns.Width = 200;
                dgv.Columns.Add(columns);
            }
            dgv.Columns[2].Name = "name";
            dgv.Columns[2].HeaderText = MaxTool.Classes.Translator.Translate("txtDescription");

            // The button column is index 4, which dgv_MouseClick checks to open a group's items.
            DataGridViewButtonCell btnCell = new DataGridViewButtonCell();
            columns = new DataGridViewColumn(btnCell);
            columns.Width = 40;
            dgv.Columns.Add(columns);

            int j = 0;
            for (int i = 0; i < DBCustomGroupVars.Count; i++)
            {
                // Each stage shows only its own type group; any other wizardCode, such as "IP",
                // skips every filter.
                if (wizardCode == "Control_Group" && DBCustomGroupVars[i].TypeGroupID != 0) continue;
                if (wizardCode == "Temp_Group" && DBCustomGroupVars[i].TypeGroupID != 1) continue;
                if (wizardCode == "Moods_Group" && DBCustomGroupVars[i].TypeGroupID != 2) continue;
                if (wizardCode == "Audio_Group" && DBCustomGroupVars[i].TypeGroupID != 3) continue;
                
                dgv.Rows.Add();
                dgv.Rows[j].Cells[0].Value = (DBCustomGroupVars[i].ID);
                dgv.Rows[j].Cells[1].Value = (DBCustomGroupVars[i].TypeGroupID);
                dgv.Rows[j].Cells[2].Value = (DBCustomGroupVars[i].Name);
                dgv.Rows[j].Cells[3].Value = (DBCustomGroupVars[i].Sort);
                dgv.Rows[j].Cells[4].Value = ">>";
                j++;
            }
            
            // Only the name column is shown; its column name "name" is also what allows a drag to
            // start in dgv_MouseDown.
            dgv.Columns[2].Visible = true;
            dgv.Sort(dgv.Columns[3], System.ComponentModel.ListSortDirection.Ascending);
        }

        /// <summary>
        /// Rebuilds the right grid with the items whose CustomGroupID equals id, orders them by
        /// stored Sort and then renumbers them through UpdateSortItems, which writes the positions
        /// 0 to n-1 back to the item lists and the project data.
        /// </summary>
        private void showDgvItems(int id)
        {
            dgvItems.Refresh();
            dgvItems.Rows.Clear();
            dgvItems.Columns.Clear();

            DataGridViewTextBoxCell txtCell = new DataGridViewTextBoxCell();
            DataGridViewColumn columns = new DataGridViewColumn(txtCell);
            columns.Visible = false;
            columns.Name = "id";
            dgvItems.Columns.Add(columns);

            DataGridViewImageCell imgCell = new DataGridViewImageCell();
            columns = new DataGridViewColumn(imgCell);
            columns.Name = "image";
            columns.HeaderText = MaxTool.Classes.Translator.Translate("txtIcon");
            // Icons are only shown for the Control stage, and only there is UpdateImage called for
            // each row.
            if (wizardCode == "Control_Group") columns.Visible = true; else columns.Visible = false;
            columns.Width = 40;
            dgvItems.Columns.Add(columns);

            txtCell = new DataGridViewTextBoxCell();
            columns = new DataGridViewColumn(txtCell);
            columns.Name = "name";
            columns.HeaderText = MaxTool.Classes.Translator.Translate("txtDescription");
            columns.Width = 160;
            dgvItems.Columns.Add(columns);

            txtCell = new DataGridViewTextBoxCell();
            columns = new DataGridViewColumn(txtCell);
            columns.Visible = false;
            columns.Name = "sort";
            dgvItems.Columns.Add(columns);

            DataGridViewCheckBoxCell chkCell = new DataGridViewCheckBoxCell();
            columns = new DataGridViewColumn(chkCell);
            columns.Width = 66;
            columns.Name = "visible";
            columns.HeaderText = MaxTool.Classes.Translator.Translate("txtVisible");
            dgvItems.Columns.Add(columns);

            for (int i = 0; i < DBItemsVars.Count; i++)
            {
                if (DBItemsVars[i].CustomGroupID == id)
                {
                  // Linked outputs with icon 3 or 4 are left out, so such a pair appears only
                  // through its meta item.
                  if ((DBItemsVars[i].Icon == 3 || DBItemsVars[i].Icon == 4) && DBItemsVars[i].LinkedID != 0)
                  {
                    continue;
                  }
                  else
                  {
                    dgvItems.Rows.Add();
                    dgvItems.Rows[dgvItems.RowCount - 1].Cells["id"].Value = (DBItemsVars[i].ID);
                    if (wizardCode == "Control_Group") UpdateImage(dgvItems.RowCount - 1, DBItemsVars[i]);
                    dgvItems.Rows[dgvItems.RowCount - 1].Cells["name"].Value = (DBItemsVars[i].Name);
                    dgvItems.Rows[dgvItems.RowCount - 1].Cells["sort"].Value = (DBItemsVars[i].Sort);
                    dgvItems.Rows[dgvItems.RowCount - 1].Cells["visible"].Value = (DBItemsVars[i].Visible);                    
                  }
                }
            }
            // After this sort the row positions become the new Sort values, even if the stored
            // values had gaps or duplicates.
            dgvItems.Sort(dgvItems.Columns["sort"], System.ComponentModel.ListSortDirection.Ascending);

            UpdateSortItems();
        }

        /// <summary>
        /// Puts the embedded icon for the item's Icon number into the row's image cell, or clears
        /// it when the image cannot be loaded.
        /// </summary>
        private void UpdateImage(int row, outputVar x)
        {
            DataGridViewImageCell img = (DataGridViewImageCell)dgvItems.Rows[row].Cells["image"];

            try
            {
                // The resource name is built from the Icon number, so icon 24 loads
                // "MaxTool.Configuration.images.icon24.png"; a missing resource makes the stream
                // null, the Bitmap constructor throws, and the catch clears the cell.
                Stream stream = this.GetType().Assembly.GetManifestResourceStream("MaxTool.Configuration.images.icon" + x.Icon + ".png");
                Bitmap bitmap = new System.Drawing.Bitmap(stream);
                stream.Close();
                img.Value = (bitmap);
            }
            catch
            {
                img.Value = null;
            }
        }

        #region DGV

        /// <summary>
        /// Starts moving the row recorded at mouse-down once the left button is held and the
        /// pointer leaves the drag box.
        /// </summary>
        private void dgv_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                if (dragBoxFromMouseDown != Rectangle.Empty && !dragBoxFromMouseDown.Contains(e.X, e.Y))
                {
                    DragDropEffects dropEffect = dgv.DoDragDrop(dgv.Rows[rowIndexFromMouseDown], DragDropEffects.Move);
                }
            }
        }

        /// <summary>
        /// Records the pressed row and builds a drag box only when the press is on a row inside the
        /// name column; anywhere else empties the box so no drag starts.
        /// </summary>
        private void dgv_MouseDown(object sender, MouseEventArgs e)
        {
            // HitTest's ColumnIndex is stored here and is -1 outside any column.
            int currentRowIndex = this.dgv.HitTest(e.X, e.Y).ColumnIndex;
            rowIndexFromMouseDown = this.dgv.HitTest(e.X, e.Y).RowIndex;
            if (currentRowIndex == -1)
                dragBoxFromMouseDown = Rectangle.Empty;
            else if (rowIndexFromMouseDown != -1 && dgv.Columns[currentRowIndex].Name == "name")
            {
                Size dragSize = SystemInformation.DragSize;

                dragBoxFromMouseDown = new Rectangle(new Point(e.X - (dragSize.Width / 2),
                    e.Y - (dragSize.Height / 2)), dragSize);
            }
            else
                dragBoxFromMouseDown = Rectangle.Empty;

        }

        /// <summary>
        /// Always offers a move and scrolls the grid while dragging: up one row when the pointer is
        /// within 160 pixels below the computed top, down one row when it is 100 pixels or more
        /// below the computed bottom.
        /// </summary>
        private void dgv_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
            int tableTop, tableBottom;

            // e.Y is in screen coordinates, so the grid's location is converted to screen
            // coordinates before comparing.
            tableTop = this.PointToScreen(new Point(dgv.Location.X, dgv.Location.Y)).Y;
            tableBottom = this.PointToScreen(new Point(dgv.Location.X, dgv.Location.Y + dgv.Height)).Y;

            if (e.Y <= tableTop + 160)
                if (dgv.FirstDisplayedScrollingRowIndex > 0)
                {
                    dgv.FirstDisplayedScrollingRowIndex -= 1;
                }
            if (e.Y >= tableBottom + 100)
            {
                dgv.FirstDisplayedScrollingRowIndex += 1;
            }

        }

        /// <summary>
        /// Moves the dragged row to the drop row and then writes the new order to the groups; any
        /// exception is swallowed, leaving the grid as it was at that point.
        /// </summary>
        private void dgv_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                Point clientPoint = dgv.PointToClient(new Point(e.X, e.Y));
                rowIndexOfItemUnderMouseToDrop = dgv.HitTest(clientPoint.X, clientPoint.Y).RowIndex;

                if (e.Effect == DragDropEffects.Move && rowIndexOfItemUnderMouseToDrop != -1)
                {
                    DataGridViewRow rowToMove = e.Data.GetData(typeof(DataGridViewRow)) as DataGridViewRow;
                    // Removing before inserting shifts later rows up: with rows A to E, dragging B
                    // (1) onto D (3) gives A, C, D, B, E, while dragging D (3) onto B (1) gives A,
                    // D, B, C, E.
                    dgv.Rows.RemoveAt(rowIndexFromMouseDown);
                    dgv.Rows.Insert(rowIndexOfItemUnderMouseToDrop, rowToMove);
                }
                // Runs even when nothing moved, which only rewrites the same positions.
                UpdateSortCustomGroup();
            }
            catch { }
        }

        /// <summary>
        /// When the "&gt;&gt;" button cell of a group is clicked, sets the right-hand title for the
        /// stage, chooses the mood mode, and fills and shows the item grid for that group;
        /// exceptions, such as a missing current cell, are swallowed.
        /// </summary>
        private void dgv_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                int currentRowIndex = dgv.CurrentCell.RowIndex;
                int currentColumnIndex = dgv.CurrentCell.ColumnIndex;

                // Column 4 is the button column built last in showDgvCustomGroup.
                if (currentColumnIndex == 4)
                {
                    if (wizardCode == "Control_Group" || wizardCode == "Temp_Group" || wizardCode == "Audio_Group")
                    {
                        lblRight.Text = MaxTool.Classes.Translator.Translate("txtOutputs");
                    }

                    // In the Moods stage the row position picks the mode: row 0 is treated as
                    // moods and row 1 as programs, matching their Sort values 0 and 1.
                    if (wizardCode == "Moods_Group" && currentRowIndex == 0)
                    {
                        wizardCodeMoods = "Sferen";
                        lblRight.Text = MaxTool.Classes.Translator.Translate("txtMoodItems");
                    }
                    if (wizardCode == "Moods_Group" && currentRowIndex == 1)
                    {
                        wizardCodeMoods = "Prog";
                        lblRight.Text = MaxTool.Classes.Translator.Translate("txtPrograms");
                    }

                    // Column 0 carries the custom group ID that showDgvItems filters on.
                    showDgvItems(Convert.ToInt16(dgv.Rows[currentRowIndex].Cells[0].Value));
                    dgvItems.Visible = true;
                    lblRight.Visible = true;
                }
            }
            catch { }

        }

        /// <summary>
        /// Writes each left-grid row's position as Sort into the matching custom group, found by
        /// ID, and into the project group type, found by name. Only the Control and Temp stages do
        /// this; Moods and Audio groups keep their order.
        /// </summary>
        private void UpdateSortCustomGroup()
        {
            switch (wizardCode)
            {
                case "Control_Group":
                case "Temp_Group":
                    for (int i = 0; i < dgv.Rows.Count; i++)
                    {
                        groupTypeVar tc = DBCustomGroupVars.Find(x => x.ID == Convert.ToInt32(dgv.Rows[i].Cells[0].Value));
                        tc.Sort = i;
                        // Project group types are matched by name, so every group type with that
                        // name is not updated, only the first one found.
                        groupTypeVar tg = datas.GroepTypeVars.Find(x => x.Name == Convert.ToString(dgv.Rows[i].Cells[2].Value));
                        tg.Sort = i;
                    }
                    break;
                default:
                    break;
            }
        }

        #endregion DGV

        #region DGV MEMBERS

        /// <summary>
        /// Same drag start as the group grid, but for item rows; it shares the drag-state fields
        /// with the group grid.
        /// </summary>
        private void dgvItems_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                if (dragBoxFromMouseDown != Rectangle.Empty && !dragBoxFromMouseDown.Contains(e.X, e.Y))
                {
                    DragDropEffects dropEffect = dgvItems.DoDragDrop(dgvItems.Rows[rowIndexFromMouseDown], DragDropEffects.Move);
                }
            }
        }

        /// <summary>
        /// Records the pressed item row and builds a drag box only over the name column, as for the
        /// group grid.
        /// </summary>
        private void dgvItems_MouseDown(object sender, MouseEventArgs e)
        {
            int currentRowIndex = this.dgvItems.HitTest(e.X, e.Y).ColumnIndex;
            rowIndexFromMouseDown = this.dgvItems.HitTest(e.X, e.Y).RowIndex;
            if (currentRowIndex == -1)
                dragBoxFromMouseDown = Rectangle.Empty;
            else if (rowIndexFromMouseDown != -1 && dgvItems.Columns[currentRowIndex].Name == "name")
            {
                Size dragSize = SystemInformation.DragSize;

                dragBoxFromMouseDown = new Rectangle(new Point(e.X - (dragSize.Width / 2),
                    e.Y - (dragSize.Height / 2)), dragSize);
            }
            else
                dragBoxFromMouseDown = Rectangle.Empty;

        }

        /// <summary>
        /// Same auto-scroll rule as the group grid: up near the top, down past the bottom by 100
        /// pixels.
        /// </summary>
        private void dgvItems_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
            int tableTop, tableBottom;

            tableTop = this.PointToScreen(new Point(dgvItems.Location.X, dgvItems.Location.Y)).Y;
            tableBottom = this.PointToScreen(new Point(dgvItems.Location.X, dgvItems.Location.Y + dgvItems.Height)).Y;

            if (e.Y <= tableTop + 160)
                if (dgvItems.FirstDisplayedScrollingRowIndex > 0)
                {
                    dgvItems.FirstDisplayedScrollingRowIndex -= 1;
                }
            if (e.Y >= tableBottom + 100)
            {
                dgvItems.FirstDisplayedScrollingRowIndex += 1;
            }

        }

        /// <summary>
        /// Moves the dragged item row to the drop row and writes the new order and visibility back;
        /// exceptions are swallowed.
        /// </summary>
        private void dgvItems_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                Point clientPoint = dgvItems.PointToClient(new Point(e.X, e.Y));

                rowIndexOfItemUnderMouseToDrop = dgvItems.HitTest(clientPoint.X, clientPoint.Y).RowIndex;

                if (e.Effect == DragDropEffects.Move && rowIndexOfItemUnderMouseToDrop != -1)
                {
                    DataGridViewRow rowToMove = e.Data.GetData(typeof(DataGridViewRow)) as DataGridViewRow;
                    dgvItems.Rows.RemoveAt(rowIndexFromMouseDown);
                    dgvItems.Rows.Insert(rowIndexOfItemUnderMouseToDrop, rowToMove);
                }
                UpdateSortItems();
            }
            catch { }

        }

        /// <summary>
        /// Ticking or clearing a Visible box rewrites order and visibility at once; the new state
        /// is read from EditedFormattedValue because it is not yet committed to the cell when this
        /// event fires.
        /// </summary>
        private void dgvItems_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvItems.Columns[e.ColumnIndex].Name == "visible")
            {
                UpdateSortItems();
            }
        }

        /// <summary>
        /// Writes each item row's position as Sort and its Visible box to the in-memory item and to
        /// the matching project entry for the current stage. Control matches outputs by ID, Temp
        /// matches zones by ID, and Moods, Programs and Audio match descriptions or zones by name.
        /// </summary>
        private void UpdateSortItems()
        {
            outputVar ovar;
            switch (wizardCode)
            {
              case "Control_Group":
                for (int i = 0; i < dgvItems.Rows.Count; i++)
                {
                  ovar = DBItemsVars.Find(x => x.ID == Convert.ToInt32(dgvItems.Rows[i].Cells["id"].Value));
                  ovar.Sort = i;
                  // EditedFormattedValue gives the checkbox state including an edit still in
                  // progress.
                  ovar.Visible = Convert.ToBoolean(dgvItems.Rows[i].Cells["visible"].EditedFormattedValue);
                }
                for (int i = 0; i < dgvItems.Rows.Count; i++)
                {
                    // Meta items carry a pair ID that no output has, so the lookup returns null
                    // for them.
                    ovar = datas.UitgangVars.Find(x => x.ID == Convert.ToInt32(dgvItems.Rows[i].Cells[0].Value));
                    if (ovar == null) // Meta Modules
                    {
                        // For a meta item, every output whose GlobalName equals the row's name,
                        // normally the source and the destination of the pair, gets the row
                        // position as GlobalSort and the row's visibility.
                        List<outputVar> ov = datas.UitgangVars.FindAll(x => x.GlobalName == Convert.ToString(dgvItems.Rows[i].Cells["name"].Value));
                        for (int j = 0; j < ov.Count; j++)
                        {
                            ov[j].GlobalSort = i;
                            ov[j].Visible = Convert.ToBoolean(dgvItems.Rows[i].Cells["visible"].EditedFormattedValue);
                        }
                    }
                    else
                    {
                        ovar.Sort = i;
                        ovar.Visible = Convert.ToBoolean(dgvItems.Rows[i].Cells["visible"].EditedFormattedValue);
                    }
                }
                break;
            case "Temp_Group":
                for (int i = 0; i < dgvItems.Rows.Count; i++)
                {
                  ovar = DBItemsVars.Find(x => x.ID == Convert.ToInt32(dgvItems.Rows[i].Cells["id"].Value));
                  ovar.Sort = i;
                  ovar.Visible = Convert.ToBoolean(dgvItems.Rows[i].Cells["visible"].EditedFormattedValue);
                }

                for (int i = 0; i < dgvItems.Rows.Count; i++)
                {
                    // Temperature zones are matched by the ID that fillItems copied into the item.
                    tempOmsVar tvar = datas.TempOmsVars.Find(x => x.ID == Convert.ToInt32(dgvItems.Rows[i].Cells["id"].Value));
                    tvar.Sort = i;
                    tvar.Visible = Convert.ToBoolean(dgvItems.Rows[i].Cells["visible"].EditedFormattedValue);
                }
                break;
            case "Moods_Group":
                switch (wizardCodeMoods)
                {
                // Each row is wrapped in its own try block, so a row with no matching item or
                // description is skipped and the rest are still written.
                case "Sferen":
                    for (int i = 0; i < dgvItems.Rows.Count; i++)
                    {
                        try
                        {
                            ovar = DBItemsVars.Find(x => x.ID == Convert.ToInt32(dgvItems.Rows[i].Cells["id"].Value));
                            ovar.Sort = i;
                            ovar.Visible = Convert.ToBoolean(dgvItems.Rows[i].Cells["visible"].EditedFormattedValue);
                        }
                        catch
                        {
                        }
                    }
                    for (int i = 0; i < dgvItems.Rows.Count; i++)
                    {
                        try
                        {
                            descriptionSferenVar svar = datas.DescriptionSferenVars.Find(x => x.Name == Convert.ToString(dgvItems.Rows[i].Cells["name"].Value));
                            svar.Sort = i;
                            svar.Visible = Convert.ToBoolean(dgvItems.Rows[i].Cells["visible"].EditedFormattedValue);
                        }
                        catch
                        {
                        }
                    }
                    break;
                // Programs are handled like moods but written to the program descriptions, again
                // matched by name.
                case "Prog":
                    for (int i = 0; i < dgvItems.Rows.Count; i++)
                    {
                        try
                        {
                            ovar = DBItemsVars.Find(x => x.ID == Convert.ToInt32(dgvItems.Rows[i].Cells["id"].Value));
                            ovar.Sort = i;
                            ovar.Visible = Convert.ToBoolean(dgvItems.Rows[i].Cells["visible"].EditedFormattedValue);
                        }
                        catch
                        {
                        }
                    }
                    for (int i = 0; i < dgvItems.Rows.Count; i++)
                    {
                      try
                      {
                          descriptionProgVar pvar = datas.DescriptionProgVars.Find(x => x.Name == Convert.ToString(dgvItems.Rows[i].Cells["name"].Value));
                          pvar.Sort = i;
                          pvar.Visible = Convert.ToBoolean(dgvItems.Rows[i].Cells["visible"].EditedFormattedValue);
                      }
                      catch
                      {
                      }
                    }
                    break;
                }                
                break;
            case "Audio_Group":
                for (int i = 0; i < dgvItems.Rows.Count; i++)
                {
                  ovar = DBItemsVars.Find(x => x.ID == Convert.ToInt32(dgvItems.Rows[i].Cells["id"].Value));
                  ovar.Sort = i;
                  ovar.Visible = Convert.ToBoolean(dgvItems.Rows[i].Cells["visible"].EditedFormattedValue);
                }
                for (int i = 0; i < dgvItems.Rows.Count; i++)
                {
                    // Audio zones are matched by name, so two zones with the same name both take
                    // the first zone's match.
                    audioZoneVar szvar = datas.AudioZoneVars.Find(x => x.Name == Convert.ToString(dgvItems.Rows[i].Cells["name"].Value));
                    szvar.Sort = i;
                    szvar.Visible = Convert.ToBoolean(dgvItems.Rows[i].Cells["visible"].EditedFormattedValue);
                }
                break;
            }
        }

        #endregion DGV MEMBERS

        #region BUTTONS

        /// <summary>
        /// Advances the stage. The IP stage only moves on with a valid host name or IPv4 address;
        /// the Control, Temp and Moods stages switch the title and rebuild the left grid; the Audio
        /// stage writes everything to the database and closes the form.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            lblRight.Visible = false;
            switch (wizardCode)
            {
                case "IP":
                    System.Net.IPAddress ipAddress;
                    // Uri.CheckHostName returns Dns for a host name; otherwise the text must parse
                    // as an IPv4 address, so an IPv6 address is refused.
                    if (System.Uri.CheckHostName(tbIP.Text) == UriHostNameType.Dns || (System.Net.IPAddress.TryParse(tbIP.Text, out ipAddress) && ipAddress.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork))
                    {
                        datas.projectSettingsVars[0].dbAddress = tbIP.Text;
                        // The port is always set to 3306, the standard MySQL port.
                        datas.projectSettingsVars[0].dbPort = 3306;
                        wizardCode = "Control_Group";
                        lblTitel2.Text = "Control";
                        lblTitel2.Visible = true;
                        tableLayoutPanelCenter.Visible = true;
                        btnPrevious.Enabled = true;
                        tbIP.Enabled = false;
                        showDgvCustomGroup();
                    }
                    else
                    {
                        MessageBox.Show(MaxTool.Classes.Translator.Translate("txtInvalidIP"));
                    }
                    break;
                case "Control_Group":
                    wizardCode = "Temp_Group";
                    lblTitel2.Text = "Temp";
                    showDgvCustomGroup();
                    btnPrevious.Enabled = true;
                    break;
                case "Temp_Group":
                    wizardCode = "Moods_Group";
                    lblTitel2.Text = "Moods";
                    showDgvCustomGroup();
                    break;
                case "Moods_Group":
                    wizardCode = "Audio_Group";
                    lblTitel2.Text = "Audio";
                    showDgvCustomGroup();
                    btnNext.Text = "End";
                    break;
                case "Audio_Group":
                    // Deleting the type groups doubles as a connection check: if it fails, the
                    // user is told and the form closes without writing anything.
                    bool b = TypeGroupDB.DeleteTypeGroup();
                    if (b == false)
                    {
                        MessageBox.Show("Cannot connect to database. \n\nPlease check IP address of Webserver.", "MaxTool", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.Close();
                        break;
                    }
                    // Old custom groups and items are deleted before the new ones are added so
                    // earlier records do not remain.
                    CustomGroupDB.DeleteCustomGroup();
                    ItemsDB.DeleteItems();
                    List<groupTypeVar> ctVar = CustomGroupDB.AddCustomGroup(DBCustomGroupVars);
                    // Only type groups that are still used by a custom group are written.
                    List<typeGroupVar> tgVar = TypeGroupDB.DeleteUnusedGroups(DBTypeGroupVars, DBCustomGroupVars);
                    TypeGroupDB.AddTypeGroup(tgVar);
                    ItemsDB.AddItems(DBItemsVars);
                    // If the audio records fail, the form stays open on the Audio stage after the
                    // message, with groups and items already written.
                    if (fillAudio() == false)
                    {
                        MessageBox.Show("Audio data could not be written to the database.", "MaxTool", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    }
                    // Clearing the stage means neither button handler matches any case afterwards.
                    wizardCode = "";
                    MessageBox.Show("Database successfully updated.", "MaxTool", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.Close();
                    break;
            }
        }

        /// <summary>
        /// Moves back one stage; from the IP stage it does nothing.
        /// </summary>
        private void btnPrevious_Click(object sender, EventArgs e)
        {
            lblRight.Visible = false;
            switch (wizardCode)
            {
                case "IP":
                    break;
                // Returning to the IP stage hides the grids and unlocks the address box so the
                // address can be changed and checked again.
                case "Control_Group":
                    wizardCode = "IP";
                    lblTitel2.Visible = false;
                    tableLayoutPanelCenter.Visible = false;
                    btnPrevious.Enabled = false;
                    tbIP.Enabled = true;
                    break;
                case "Temp_Group":
                    wizardCode = "Control_Group";
                    lblTitel2.Text = "Control";
                    showDgvCustomGroup();
                    break;
                case "Moods_Group":
                    wizardCode = "Temp_Group";
                    lblTitel2.Text = "Temp";
                    showDgvCustomGroup();
                    break;
                case "Audio_Group":
                    wizardCode = "Moods_Group";
                    lblTitel2.Text = "Moods";
                    showDgvCustomGroup();
                    // Leaving the last stage sets the Next button's text away from "End" again.
                    btnNext.Text = "Next >>";
                    break;
            }
        }

        /// <summary>
        /// Closes the form without writing anything to the database.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion BUTTONS
    }
}

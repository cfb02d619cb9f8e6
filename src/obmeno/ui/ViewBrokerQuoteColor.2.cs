/*
 * Lets the logged-on user choose brokers and give each one a quote color. The upper grid lists
 * broker names from broker_name. Add and Add All copy rows into broker_quote_color, which the
 * lower grid shows, giving each a default color, and Remove and Remove All mark rows for deletion.
 * Double-clicking a lower row opens a color picker. The dataset control loads data using the logon
 * user as a parameter, enables Save once data is open, and after saving clears the cached broker
 * quote colors and refreshes the client's copy.
 */
using System;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using Janus.Windows.GridEX;
using lib.util;
using lib.info;
using lib.service;
using lib.ui;
using lib.ui.appform;
using lib.ui.control;
using obmeno.info;
using obmeno.cache;

namespace obmeno.ui
{
	public class ViewBrokerQuoteColor : lib.ui.appform.UIControlFormView
	{
        private DataTable tableBrokerName;
        /// <summary>
        /// Keyed and kept unique on broker_eng, so each broker appears at most once; addRow relies
        /// on this key for its Rows.Find check.
        /// </summary>
        private DataTable tableBrokerQuoteColor;
        private UIGridColumnStyle gsBrokerEng;
        private UIGridColumnStyle gsBrokerBig5;
        private UIGridColumnStyle gsBrokerGB;
        private UIGridColumnStyle gsBrokerQuoteEng;
        private UIGridColumnStyle gsBrokerQuoteBig5;
        private UIGridColumnStyle gsBrokerQuoteGB;
        private UIGridColumnStyle gsBrokerQuoteColor;
        private UIGrid uiGrid1;
        private UIButton btnAdd;
        private UIButton btnAddAll;
        private UIButton btnRemove;
        private UIButton btnRemoveAll;
        private UIGrid uiGrid2;
        private DataColumn dataColBrokerEng;
        private DataColumn dataColBrokerBig5;
        private DataColumn dataColBrokerGB;
        private DataColumn dataColBrokerColorEng;
        private DataColumn dataColBrokerColorBig5;
        private DataColumn dataColBrokerColorGB;
        private DataColumn dataColBrokerColor;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
        public ViewBrokerQuoteColor()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void initializeUI()
        {
            // The New and Delete toolbar buttons are hidden, so rows are added and removed only
            // through the four buttons on this view.
            base.initializeUI();

            tbDelete.visible = false;
            tbNew.visible = false;
        }

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout uiGrid1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewBrokerQuoteColor));
            Janus.Windows.GridEX.GridEXLayout uiGrid2_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.tableBrokerName = new System.Data.DataTable();
            this.dataColBrokerEng = new System.Data.DataColumn();
            this.dataColBrokerBig5 = new System.Data.DataColumn();
            this.dataColBrokerGB = new System.Data.DataColumn();
            this.gsBrokerQuoteEng = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsBrokerQuoteBig5 = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsBrokerQuoteGB = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsBrokerQuoteColor = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsBrokerEng = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsBrokerBig5 = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsBrokerGB = new lib.ui.control.UIGridColumnStyle(this.components);
            this.tableBrokerQuoteColor = new System.Data.DataTable();
            this.dataColBrokerColorEng = new System.Data.DataColumn();
            this.dataColBrokerColorBig5 = new System.Data.DataColumn();
            this.dataColBrokerColorGB = new System.Data.DataColumn();
            this.dataColBrokerColor = new System.Data.DataColumn();
            this.uiGrid1 = new lib.ui.control.UIGrid();
            this.btnAdd = new lib.ui.control.UIButton();
            this.btnAddAll = new lib.ui.control.UIButton();
            this.btnRemove = new lib.ui.control.UIButton();
            this.btnRemoveAll = new lib.ui.control.UIButton();
            this.uiGrid2 = new lib.ui.control.UIGrid();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableBrokerName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableBrokerQuoteColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGrid2)).BeginInit();
            this.SuspendLayout();
            // 
            // dataSet
            // 
            this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.tableBrokerName,
            this.tableBrokerQuoteColor});
            this.datasetControl.controlKey = "BROKER";
            this.datasetControl.editStyle = lib.ui.appform.UIDataSetControlEditStyle.ICEVIEW;
            this.datasetControl.DataSetOpenBefore += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetCancelEventHandler(this.datasetControl_DataSetOpenBefore);
            this.datasetControl.DataSetSaveAfter += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetEventHandler(this.datasetControl_DataSetSaveAfter);
            this.datasetControl.DataSetClearAfter += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetEventHandler(this.datasetControl_DataSetClearAfter);
            this.datasetControl.DataSetOpenAfter += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetEventHandler(this.datasetControl_DataSetOpenAfter);
            // 
            // tableBrokerName
            // 
            this.tableBrokerName.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColBrokerEng,
            this.dataColBrokerBig5,
            this.dataColBrokerGB});
            this.tableBrokerName.TableName = "broker_name";
            // 
            // dataColBrokerEng
            // 
            this.dataColBrokerEng.ColumnName = "broker_eng";
            // 
            // dataColBrokerBig5
            // 
            this.dataColBrokerBig5.ColumnName = "broker_big5";
            // 
            // dataColBrokerGB
            // 
            this.dataColBrokerGB.ColumnName = "broker_gb";
            // 
            // gsBrokerQuoteEng
            // 
            this.gsBrokerQuoteEng.headerText = "[Broker] ([Lookup.LANGUAGE.eng])";
            this.gsBrokerQuoteEng.key = "broker_eng";
            // 
            // gsBrokerQuoteBig5
            // 
            this.gsBrokerQuoteBig5.headerText = "[Broker] ([Lookup.LANGUAGE.big5])";
            this.gsBrokerQuoteBig5.key = "broker_big5";
            // 
            // gsBrokerQuoteGB
            // 
            this.gsBrokerQuoteGB.headerText = "[Broker] ([Lookup.LANGUAGE.gb])";
            this.gsBrokerQuoteGB.key = "broker_gb";
            // 
            // gsBrokerQuoteColor
            // 
            this.gsBrokerQuoteColor.headerText = "[Color]";
            this.gsBrokerQuoteColor.key = "color";
            // 
            // gsBrokerEng
            // 
            this.gsBrokerEng.headerText = "[Broker] ([Lookup.LANGUAGE.eng])";
            this.gsBrokerEng.key = "broker_eng";
            // 
            // gsBrokerBig5
            // 
            this.gsBrokerBig5.headerText = "[Broker] ([Lookup.LANGUAGE.big5])";
            this.gsBrokerBig5.key = "broker_big5";
            // 
            // gsBrokerGB
            // 
            this.gsBrokerGB.headerText = "[Broker] ([Lookup.LANGUAGE.gb])";
            this.gsBrokerGB.key = "broker_gb";
            // 
            // tableBrokerQuoteColor
            // 
            this.tableBrokerQuoteColor.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColBrokerColorEng,
            this.dataColBrokerColorBig5,
            this.dataColBrokerColorGB,
            this.dataColBrokerColor});
            this.tableBrokerQuoteColor.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "broker_eng"}, true)});
            this.tableBrokerQuoteColor.PrimaryKey = new System.Data.DataColumn[] {
        this.dataColBrokerColorEng};
            this.tableBrokerQuoteColor.TableName = "broker_quote_color";
            // 
            // dataColBrokerColorEng
            // 
            this.dataColBrokerColorEng.AllowDBNull = false;
            this.dataColBrokerColorEng.ColumnName = "broker_eng";
            // 
            // dataColBrokerColorBig5
            // 
            this.dataColBrokerColorBig5.ColumnName = "broker_big5";
            // 
            // dataColBrokerColorGB
            // 
            this.dataColBrokerColorGB.ColumnName = "broker_gb";
            // 
            // dataColBrokerColor
            // 
            this.dataColBrokerColor.ColumnName = "color";
            // 
            // uiGrid1
            // 
            this.uiGrid1.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
            this.uiGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uiGrid1.DataMember = "broker_name";
            this.uiGrid1.DataSource = this.dataSet;
            uiGrid1_DesignTimeLayout.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
            this.uiGrid1.DesignTimeLayout = uiGrid1_DesignTimeLayout;
            this.uiGrid1.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.uiGrid1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.uiGrid1.gridAttribute.allowAddNew = false;
            this.uiGrid1.gridAttribute.allowDelete = false;
            this.uiGrid1.gridAttribute.allowEdit = false;
            this.uiGrid1.gridAttribute.cellSelectionMode = lib.ui.control.UIGridCellSelectionMode.CELL_AND_ROW_SELECT;
            this.uiGrid1.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
            this.gsBrokerEng,
            this.gsBrokerBig5,
            this.gsBrokerGB});
            this.uiGrid1.Location = new System.Drawing.Point(14, 9);
            this.uiGrid1.Name = "uiGrid1";
            this.uiGrid1.Size = new System.Drawing.Size(680, 229);
            this.uiGrid1.TabIndex = 19;
            // 
            // btnAdd
            // 
            this.btnAdd.imageSize = new System.Drawing.Size(24, 24);
            this.btnAdd.Location = new System.Drawing.Point(14, 244);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(107, 25);
            this.btnAdd.TabIndex = 67;
            this.btnAdd.Text = "[Btn.Add]";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnAddAll
            // 
            this.btnAddAll.imageSize = new System.Drawing.Size(24, 24);
            this.btnAddAll.Location = new System.Drawing.Point(127, 244);
            this.btnAddAll.Name = "btnAddAll";
            this.btnAddAll.Size = new System.Drawing.Size(107, 25);
            this.btnAddAll.TabIndex = 68;
            this.btnAddAll.Text = "[Btn.AddAll]";
            this.btnAddAll.UseVisualStyleBackColor = true;
            this.btnAddAll.Click += new System.EventHandler(this.btnAddAll_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemove.imageSize = new System.Drawing.Size(24, 24);
            this.btnRemove.Location = new System.Drawing.Point(474, 244);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(107, 25);
            this.btnRemove.TabIndex = 68;
            this.btnRemove.Text = "[Btn.Remove]";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnRemoveAll
            // 
            this.btnRemoveAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemoveAll.imageSize = new System.Drawing.Size(24, 24);
            this.btnRemoveAll.Location = new System.Drawing.Point(587, 244);
            this.btnRemoveAll.Name = "btnRemoveAll";
            this.btnRemoveAll.Size = new System.Drawing.Size(107, 25);
            this.btnRemoveAll.TabIndex = 68;
            this.btnRemoveAll.Text = "[Btn.RemoveAll]";
            this.btnRemoveAll.UseVisualStyleBackColor = true;
            this.btnRemoveAll.Click += new System.EventHandler(this.btnRemoveAll_Click);
            // 
            // uiGrid2
            // 
            this.uiGrid2.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
            this.uiGrid2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uiGrid2.DataMember = "broker_quote_color";
            this.uiGrid2.DataSource = this.dataSet;
            uiGrid2_DesignTimeLayout.LayoutString = resources.GetString("gridEXLayout2.LayoutString");
            this.uiGrid2.DesignTimeLayout = uiGrid2_DesignTimeLayout;
            this.uiGrid2.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.uiGrid2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.uiGrid2.gridAttribute.allowAddNew = false;
            this.uiGrid2.gridAttribute.allowDelete = false;
            this.uiGrid2.gridAttribute.allowEdit = false;
            this.uiGrid2.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
            this.gsBrokerQuoteEng,
            this.gsBrokerQuoteBig5,
            this.gsBrokerQuoteGB,
            this.gsBrokerQuoteColor});
            this.uiGrid2.gridAttribute.rowSelectionMode = lib.ui.control.UIGridRowSelectionMode.ROW;
            this.uiGrid2.Location = new System.Drawing.Point(15, 275);
            this.uiGrid2.Name = "uiGrid2";
            this.uiGrid2.Size = new System.Drawing.Size(680, 252);
            this.uiGrid2.TabIndex = 69;
            this.uiGrid2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.uiGrid2_MouseDoubleClick);
            this.uiGrid2.LoadingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.uiGrid2_LoadingRow);
            // 
            // ViewBrokerQuoteColor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.uiGrid2);
            this.Controls.Add(this.btnRemoveAll);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnAddAll);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.uiGrid1);
            this.Name = "ViewBrokerQuoteColor";
            this.Size = new System.Drawing.Size(710, 542);
            this.Controls.SetChildIndex(this.uiGrid1, 0);
            this.Controls.SetChildIndex(this.btnAdd, 0);
            this.Controls.SetChildIndex(this.btnAddAll, 0);
            this.Controls.SetChildIndex(this.btnRemove, 0);
            this.Controls.SetChildIndex(this.btnRemoveAll, 0);
            this.Controls.SetChildIndex(this.uiGrid2, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableBrokerName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableBrokerQuoteColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGrid2)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void datasetControl_DataSetSaveAfter(object sender, lib.ui.appform.UIDataSetControlDataSetEventArgs e)
        {
            // Clears the service-side cache through removeVelteVelBrokerQuoteColor, then reloads
            // the client's broker quote colors from MTSClientInfo.
            ICacheService service = (ICacheService)ObjectRepository.getServerService(MTSServiceNames.CacheService);
            service.removeVelteVelBrokerQuoteColor();
            MTSClientInfo.refreshBrokerQuoteColor();
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void datasetControl_DataSetOpenAfter(object sender, lib.ui.appform.UIDataSetControlDataSetEventArgs e)
        {
            // Save stays enabled only while a dataset is open; the clear handler below turns it
            // off again.
            tbSave.enabled = true;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void datasetControl_DataSetClearAfter(object sender, lib.ui.appform.UIDataSetControlDataSetEventArgs e)
        {
            tbSave.enabled = false;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void uiGrid2_LoadingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
       		try
			{
				// Only data rows with a non-empty color get styled; other row types and blank
				// colors keep the grid's default look.
				if ( e.Row.RowType == RowType.Record && !Library.isEmpty(e.Row.Cells[dataColBrokerColor.ColumnName].Value) )
				{
					Color colr = Color.FromArgb( Library.toInt(e.Row.Cells[dataColBrokerColor.ColumnName].Value) );

					GridEXFormatStyle formatStyle = new GridEXFormatStyle();
					// Back and fore colors are set to the same value, so the stored number is
					// hidden and the cell shows as a plain color swatch. For example, a stored
					// "-256" becomes opaque yellow.
					formatStyle.BackColor = colr;
					formatStyle.ForeColor = colr;

					e.Row.Cells[dataColBrokerColor.ColumnName].FormatStyle = formatStyle;
				}
			}
			catch ( Exception ex )
			{
				Library.errHandle(this,ex);
			}           	
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void uiGrid2_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Does nothing when no row is selected.
            DataRow row = uiGrid2.getSelectedRow();
            if (row == null) return;
            try
            {
                ColorDialog dialog = new ColorDialog();
                // Opens the picker on the row's current color.
                dialog.Color = Color.FromArgb(Library.toInt(row[dataColBrokerColor.ColumnName]));
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // Stores the color as a signed ARGB integer in text form, the same format that
                    // addRow writes.
                    row[dataColBrokerColor.ColumnName] = dialog.Color.ToArgb().ToString();
                }
            }
            catch (Exception ex)
            {
                ClientLib.errHandle(this, ex);
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            // Brokers that are already listed are skipped inside addRow, so selecting them again
            // has no effect.
            foreach (DataRow l_row in uiGrid1.getSelectedRows())
            {
                addRow(l_row);
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void btnAddAll_Click(object sender, System.EventArgs e)
        {
            foreach (DataRow l_row in tableBrokerName.Rows)
            {
                addRow(l_row);
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void addRow(DataRow a_row)
        {
			// The English broker name is the lookup key for the primary key of
			// tableBrokerQuoteColor.
			String broker_eng = Library.toString(a_row[dataColBrokerEng.ColumnName]);
			
            //check is existing
            if(tableBrokerQuoteColor.Rows.Find(broker_eng)!=null)
			{
				return;
			}
					
            //New Row
            DataRow row = tableBrokerQuoteColor.NewRow();
            Library.copyDataRow(a_row, row);
            // The default color is yellow, stored as Color.Yellow.ToArgb().ToString(), which is
            // "-256".
            row[dataColBrokerColor.ColumnName] = Color.Yellow.ToArgb().ToString();
            // Stamps the row with the same logon user that is passed as the open parameter.
            row["user_code"] = ClientInfo.CurrentLogonUser;
            tableBrokerQuoteColor.Rows.Add(row);
        }

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void btnRemove_Click(object sender, System.EventArgs e)
        {
            IList rows = uiGrid2.getSelectedRows();
            foreach (DataRow row in rows)
            {
                // DataRow.Delete removes rows that were added but not yet saved, and marks saved
                // rows as Deleted until the next save.
                row.Delete();
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void btnRemoveAll_Click(object sender, System.EventArgs e)
        {
            // Walks from the end of the list. Deleting an unsaved row takes it out of Rows and
            // shifts later indices, so counting down keeps each remaining index valid.
            int index = tableBrokerQuoteColor.Rows.Count;
            while (--index >= 0)
            {
                tableBrokerQuoteColor.Rows[index].Delete();
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void datasetControl_DataSetOpenBefore(object sender, lib.ui.appform.UIDataSetControlDataSetCancelEventArgs e)
        {
            // Loads data for the current logon user only.
            e.parameterRow.addParameter("user_code", ClientInfo.CurrentLogonUser);
        }
	}
}

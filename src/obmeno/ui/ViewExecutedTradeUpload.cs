/*
 * Loads a text file into a grid and then passes it to an upload step. The parsing and the upload
 * are left to protected virtual hooks, which do nothing here. initializeUI wires the two buttons.
 * Load File reads the chosen file one line at a time into parseFile, names the table, calls
 * afterLoad and binds the table's DefaultView to the grid. Upload takes the table back from that
 * view, calls afterUpload and empties the grid, so each upload needs a load before it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Data;

using mts.shared.data;
using obmeno.ui.adv;
using mts.util;
using lib.ui;
using lib.ui.form;
using lib.util;
using lib.util.msg;

namespace obmeno.ui
{
    public partial class ViewExecutedTradeUpload : UIFunctionFormView
    {
        #region Constructor

        public ViewExecutedTradeUpload() : base()
        {
            // Creates the buttons, dialog and grid that initializeUI attaches handlers to, so it
            // has to run before initializeUI.
            InitializeComponent();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Runs only after the grid is confirmed to hold rows. The base version does nothing, and
        /// if it throws, btnUpload_Click shows the message and leaves the grid loaded.
        /// </summary>
        protected virtual void afterUpload() { }

        public override void initializeUI()
        {
            base.initializeUI();

            this.titleText = "Upload Executed Trade";
            // Each call adds one more handler, so initializeUI has to run once per view or a
            // single click runs the handler twice.
            this.btnLoadFile.Click += new System.EventHandler(this.btnLoadFile_Click);
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
        }
        #endregion

        #region Private Methods

        protected virtual void afterValidate(DataTable a_table) { }
        protected virtual void afterLoad(DataTable a_table) { }
        /// <summary>
        /// Called once per line, in file order, with the same table each time. The first line is
        /// passed like any other, so any header handling belongs in this hook.
        /// </summary>
        protected virtual void parseFile(DataTable a_table, string filename) { }

        /// <summary>
        /// The message becomes the format string by concatenation, so a null message gives empty
        /// text and any braces in it are read as placeholders for a_param.
        /// </summary>
        private void debugOut(Object a_msg, params Object[] a_param) { MessageBox.Show(string.Format(a_msg + "", a_param)); }
        #endregion

        #region Events

        /// <summary>
        /// Every line of the chosen file goes to parseFile, which builds the columns and rows of
        /// the table. The table is named before afterLoad runs, so subclasses can rely on the name.
        /// </summary>
        private void btnLoadFile_Click(object sender, System.EventArgs e)
        {
            string filename;

            try
            {
                filename = this.ofdFile.FileName;
                string filterName = MTSGlobals.FILTER_EXECTRADE;

                // The dialog starts in the folder set in the app settings under the executed-trade
                // filter key.
                this.ofdFile.InitialDirectory = System.Configuration.ConfigurationManager.AppSettings[filterName];
                DialogResult loResult = this.ofdFile.ShowDialog();

                if (loResult == DialogResult.OK)
                {
                    filename = this.ofdFile.FileName;

                    DataTable table = new DataTable();
                    StreamReader sr = null;

                    // OpenText reads the file as UTF-8 text. ReadLine returns null at the end of
                    // the file, which ends the loop, so an empty file gives a table with no rows.
                    sr = File.OpenText(filename);
                    string sData = sr.ReadLine();
                    while (sData != null)
                    {
                        this.parseFile(table, sData);
                        sData = sr.ReadLine();
                    }
                    sr.Close();
                    table.TableName = DSBrokerUpload.TABLE_EXECTRD;
                    afterLoad(table);
                    // btnUpload_Click casts DataSource back to a DataView, so binding anything
                    // else here would make that cast throw.
                    this.gridFile.DataSource = table.DefaultView;
                    MessageBoxOK("File " + this.ofdFile.FileName + " successfully loaded.");
                }
            }
            catch (Exception ex)
            {
                MessageBoxOK(ex.Message);
            }
            finally
            {
                // The cursor is reset on every path, including a cancelled dialog and a failed
                // read.
                Cursor.Current = Cursors.Arrow;
            }
        }

        /// <summary>
        /// The upload works from whatever table the grid is showing. An empty grid or no rows stops
        /// it with a message, and the grid is cleared only after afterUpload returns without
        /// throwing.
        /// </summary>
        private void btnUpload_Click(object sender, System.EventArgs e)
        {
            try
            {
                DataTable table = gridFile.DataSource == null ? null : ((DataView)gridFile.DataSource).Table;
                if ((table == null) || (table.Rows.Count == 0))
                {
                    MessageBoxOK("No trades to upload.");
                    return;
                }
                afterUpload();
                MessageBoxOK("File " + ofdFile.FileName + " successfully uploaded.");
                // With the source cleared, a second click reports that there are no trades until
                // another file is loaded.
                this.gridFile.DataSource = null;
            }
            catch (Exception ex)
            {
                MessageBoxOK(ex.Message);
            }
        }

        #endregion

        #region Standard Dispose Codes

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region Designer generated code
        private System.Windows.Forms.Button btnLoadFile;
        private System.Windows.Forms.Button btnUpload;
        private System.Windows.Forms.OpenFileDialog ofdFile;
        private lib.ui.control.UIGrid gridFile;

        private void InitializeComponent()
        {
            this.btnLoadFile = new System.Windows.Forms.Button();
            this.btnUpload = new System.Windows.Forms.Button();
            this.ofdFile = new System.Windows.Forms.OpenFileDialog();
            this.gridFile = new lib.ui.control.UIGrid();
            this.SuspendLayout();
            this.btnLoadFile.Location = new System.Drawing.Point(8, 8);
            this.btnLoadFile.Name = "btnLoadFile";
            this.btnLoadFile.Text = "Load File";
            this.btnUpload.Location = new System.Drawing.Point(96, 8);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Text = "Upload";
            this.gridFile.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gridFile.Location = new System.Drawing.Point(8, 40);
            this.gridFile.Name = "gridFile";
            this.gridFile.Size = new System.Drawing.Size(584, 352);
            this.Controls.Add(this.gridFile);
            this.Controls.Add(this.btnUpload);
            this.Controls.Add(this.btnLoadFile);
            this.Name = "ViewExecutedTradeUpload";
            this.Size = new System.Drawing.Size(600, 400);
            this.ResumeLayout(false);
        }
        #endregion

        #endregion
    }
}

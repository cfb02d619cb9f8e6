/*
 * Derives from UIViewCodeTables and offers two constructors: one takes no arguments, and the other
 * passes a table type string through to the base.
 */
using System.Windows.Forms;
using lib.ui.appform;
using lib.ui.appform.grid;

namespace obmeno.ui
{
    public class ViewCodeTables : UIViewCodeTables
    {
        public ViewCodeTables()
            : base()
        {
        }
        /// <summary>
        /// a_table_type goes to the base constructor unchanged.
        /// </summary>
        public ViewCodeTables( string a_table_type )
            : base( a_table_type )
        {
        }

        private void datasetControl_DataSetCommitSaveBefore( object sender, UIDataSetControlDataSetEventArgs e )
        {
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }

    }
}

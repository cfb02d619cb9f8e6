using Janus.Windows.GridEX;

using lib.message;
using lib.util;
using lib.ui;
using lib.ui.control;

using mts.client;
using obmeno.ui;

namespace obmeno.ui.client.sybetra
{
	public partial class ViewMarginCJournalRRatioCcySybetra
	{
		#region Component Designer generated code /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected  override  void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
            base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.columnExGST = new Janus.Windows.GridEX.GridEXColumn("EXCLUD GST", null, false);   
            
            this.linkedTableExGST = new obmeno.ui.LinkedTableCaption(obmeno.client.ClientAcc.TABLE_NAME, dk.EX_GST, this.columnExGST, "EXCLUD GST", "EXCLUD GST","EXCLUD GST", true);
            
			this.SuspendLayout();

            //gridSourceData
            this.gridSourceData.RootTable.Columns.Add(this.columnExGST);
            this.gridSourceData.Tables[0].Columns[this.columnExGST.Key].Visible = false;
            this.gridSourceData.Tables[0].Columns[this.columnExGST.Key].Position = 6;
            this.gridSourceData.Tables[0].Columns[this.columnExGST.Key].Width = 50;
            this.gridSourceData.Tables[0].Columns[this.columnExGST.Key].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;

            for (int i = 7; i < 20; i++)
                this.gridSourceData.Tables[0].Columns[i].Position = i + 1;  

            //
            // mts.ui.client.ViewMarginCJournalRRatioCcySybetra
            //
            this.Name = "ViewMarginCJournalRRatioCcySybetra";
            this.ShowInTaskbar = false;
            this.Text = "ViewMarginCJournalRRatioCcySybetra";
			this.ResumeLayout(false);
		}
        #endregion
	#endregion
    }
}

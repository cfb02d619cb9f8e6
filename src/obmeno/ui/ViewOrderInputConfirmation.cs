/*
 * Shows a centred confirmation grid of orders. setOrder centres the view on the primary screen and
 * points InfoManager at the input options. It then switches the order data into dataset mode,
 * binds it to the grid's first band and initialises the grid. OK records a Send result action,
 * sets the form result to OK and hides the form rather than closing it. X_Pos and Y_Pos move the
 * root view within the working area, and ShowDialog returns OK without showing anything.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Dapfor.Windows.Forms.COM.Util;

using lib.appevent;
using lib.client;
using lib.ui.control;
using lib.ui.data;
using lib.ui.events;
using lib.ui.form;
using lib.ui.style;
using lib.util;

using obmeno.order;

namespace obmeno.ui
{
	public class ViewOrderInputConfirmation : UIFunctionFormView
	{
		public ViewOrderInputConfirmation()
			:this(0, 0)
		{}

		public ViewOrderInputConfirmation(int a_X, int a_Y)
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Negative values become 0. A value past the working-area width becomes the width minus
		/// the view width, e.g. width 1920, view 400 and value 2000 give 1520. Values between the
		/// bounds are used as they are.
		/// </summary>
		public int X_Pos
		{
			get
			{
				return this._RootView.Location.X;
			}
			set
			{
				if (value < 0)                      {value = 0;}
				if (value > SystemInformation.WorkingArea.Width)
				                                    {value = SystemInformation.WorkingArea.Width - this._RootView.Width;}

				this._RootView.Location = new Point
				( 
					value, 
					this._RootView.Location.Y
				);
			}
		}

		/// <summary>
		/// Uses the same clamping against the working-area height, e.g. height 1080, view 300 and
		/// value 1200 give 780.
		/// </summary>
		public int Y_Pos
		{
			get
			{
				return this._RootView.Location.Y;
			}
			set
			{
				if (value < 0)                      {value = 0;}
				if (value > SystemInformation.WorkingArea.Height)
				                                    {value = SystemInformation.WorkingArea.Height - this._RootView.Height;}

				this._RootView.Location = new Point
				( 
					this._RootView.Location.X,
					value
				);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) {components.Dispose();}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		private void ViewOrderInputConfirmation_Load(Object sender, EventArgs e)
		{
			this.BackColor = Color.FromArgb(31, 69, 104);
		}

		private void debugOut(Object a_msg, params Object [] a_param)
		{
			lib.util.Logs.logOut (this, a_msg, a_param);
		}

		public void setOrder(DSOrders a_order)
		{
			// Centres by the root view's size but keeps the form's own width and height, e.g. a
			// 1920-wide area and a 600-wide view give left 660.
			this.Bounds = new Rectangle((Screen.PrimaryScreen.WorkingArea.Width - this._RootView.Width) / 2, (Screen.PrimaryScreen.WorkingArea.Height - this._RootView.Height) / 2, this.Width, this.Height);

			InfoManager._inst = InputOption.Instance;

			a_order.DataSetMode = true;

			((UltraGridTable)this.grid_Order.UltraGridObj.DisplayLayout.Bands [0]).DataSource =
			new DataProvider(a_order.DataObj, (a_order.DataObj as DataTable).TableName);

			this.grid_Order.initializeUI ();

			this.m_parent.debugObjectProperty (a_order.DataObj);
		}

		private void btnOK_Click(Object sender, EventArgs e)
		{
			// Result Action Type : Going to send order(s)
			this._setOut(lib.ui.form.UIConst.RESULT, Return.ResultAction.Send);

			this._RootForm.DialogResult = DialogResult.OK;
			this._RootForm.Hide ();
		}

		public override void initializeUI()
		{
			base.initializeUI ();

			this.m_mainLayout_Container.initializeDirectControls (this);
			this.m_mainLayout.initializeDirectControls (this);
		}

		/// <summary>
		/// Callers of ShowDialog get OK at once, as if the user had confirmed.
		/// </summary>
		public override DialogResult ShowDialog(IWin32Window a_window)
		{
			return DialogResult.OK;
		}
	}
}

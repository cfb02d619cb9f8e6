/*
 * A Windows Forms price-feed view that builds on ViewPriceFeed and only adjusts its layout and
 * styling. The constructor docks the view to fill its parent with no margin and hooks a Load
 * handler that just writes a debug trace. initializeUI lets the base class set up first, then
 * hides two labels, moves the chart's Y-axis labels to the far side, blackens its grid lines and
 * recolours five gauges.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Newtonsoft.Json;
using Janus.Windows.GridEX;

using lib.client;
using lib.common;
using lib.ui;
using obmeno.common;
using bsmart.common;
using System.Linq;

using System.Web;
namespace obmeno.ui {
	[ComVisible(true)]
	public class ViewPriceFeedETNet : obmeno.ui.ViewPriceFeed {

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ViewPriceFeedETNet() : base() {
			InitializeComponent();
			this.Dock = DockStyle.Fill;
			this.Margin = new Padding(0, 0, 0, 0);

			// The handler only traces through debugOut.
			this.Load += new EventHandler(this.ViewPriceFeedETNet_Load);

		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		void ViewPriceFeedETNet_Load(object sender, EventArgs e) {
			this.debugOut("ViewPriceFeedETNet_Load");
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		void debugOut(object a_msg, params object[] a_param) {
			// Nothing is written unless a debugger is attached.
			if ((System.Diagnostics.Debugger.IsAttached && true)) {
				if ((a_param != null)) {
					if ((((a_msg != null) && !string.IsNullOrEmpty(a_msg.ToString())) &&
								string.Join<object>("", a_param).Contains("{0}"))) {
						a_msg = string.Format(a_msg.ToString(), a_param);
						a_param = null;
					}
				}
				string msg = null;
				// The params array is empty rather than null when no extra arguments are passed,
				// so debugOut("Load") yields "ViewPriceFeedETNet.Load:  |", with the separator
				// still present.
				if ((a_param == null)) {
					msg = a_msg.ToString();
				} else {
					msg = (a_msg.ToString() + (": " + string.Join(", ", a_param)));
				}
				// The runtime type name prefixes each line, so a subclass would log under its own
				// name.
				System.Diagnostics.Debug.WriteLine((this.GetType().Name + ("." + (msg + " |"))));
			}
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void initializeUI() {

			// The base runs first so the settings below replace whatever it applied.
			base.initializeUI();

			this.txtTypeLabel.Visible = false;
			this.quoteTypeLabel.Visible = false;

			this.bidAxChart.YAxisLabelsPosition = StockChartX.LabelSpacePosition.lsFar;


			this.bidAxChart.HorizontalGridColor = Color.Black;
			this.bidAxChart.VerticalGridColor = Color.Black;
			// The 3D style keeps its own grid colours, so they are set apart from the flat ones.
			this.bidAxChart.Layout.ThreeDStyle.HorizontalGridColor = Color.Black;
			this.bidAxChart.Layout.ThreeDStyle.VerticalGridColor = Color.Black;



			foreach (UltraGauge gauge in new obmeno.ui.UltraGauge[]{this.ugLow,
						this.ugHigh,
						this.ugClose,
						this.ugLast,
						this.ugOpen}) {
				// Only the bar of the first scale on each gauge is restyled.
				gauge.Scales[0].Bar.Appearance.FillSolidColor = System.Drawing.Color.FromArgb(
							((int)(((byte)(15)))),
							((int)(((byte)(30)))),
							((int)(((byte)(102)))));
				gauge.Scales[0].Bar.Appearance.ShadowColor = System.Drawing.Color.FromArgb(
							((int)(((byte)(131)))),
							((int)(((byte)(163)))),
							((int)(((byte)(213)))));
				gauge.Scales[0].Bar.Appearance.BorderSolidColor = System.Drawing.Color.FromArgb(
							((int)(((byte)(17)))),
							((int)(((byte)(49)))),
							((int)(((byte)(122)))));
			}
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(System.Boolean disposing) {
			base.Dispose(disposing);
		}

		#region Vom Designer generierter Code
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent() {
		}
		#endregion

	}

}

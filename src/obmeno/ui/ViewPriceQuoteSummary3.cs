/*
 * A tabbed form view on UIFunctionFormView: tabControl1 sits in layoutPanelMain inside
 * layoutPanelWatchlist, placed in splitContainer1's lower panel while the fixed upper panel keeps
 * its size. Form KeyDown reaches ViewPriceQuoteSummary3_FormKeyDown.
 */
using System;
using System.Windows.Forms;

using lib.ui;
using lib.ui.form;
using mts.client;
using obmeno.control;
using obmeno.ui.tab;
using lib.ui.moving;
using lib.core;
using Dapfor.Net;

namespace obmeno.ui
{
	public partial class ViewPriceQuoteSummary3 : UIFunctionFormView
	{
		[Serializable]
		public class PageSetting
		{
		}

		public class Setting
		{
		}

		public ViewPriceQuoteSummary3()
		{
		}

		protected void initPriceQuoteLists()
		{
		}

		private void debugOut(object a_msg, params object[] a_param)
		{
		}

		private void ViewPriceQuoteList3_AddingProduct(object sender, EventArgs e)
		{
		}

		private void ViewPriceQuoteList3_RowClick(object sender, MouseEventArgs e)
		{
		}

		private void setMiscSettings(PageSetting a_setting, ViewPriceQuoteList3 a_pq, TabPage a_page)
		{
		}

		public override void setMiscSettings(String a_setting)
		{
		}

		public override String getMiscSettings()
		{
			return null;
		}

		public override void initializeUI()
		{
		}

		private void editHeadingToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void ChangeTabColor(object sender, DrawItemEventArgs e)
		{
		}

		private void ViewPriceQuoteSummary3_FormKeyDown(object sender, KeyEventArgs e)
		{
		}

		/// <summary>
		/// (a_key &amp; KeyCode) | a_key reduces to a_key, so the full key data, modifiers
		/// included, must equal key | modifier; with key B and modifier Control, Ctrl+B matches but
		/// plain B does not.
		/// </summary>
		private bool isShortCutKey(Keys a_key, OrderInputShortcutKeys a_shortcut_keys)
		{
			return ((a_key & Keys.KeyCode) | a_key) == (a_shortcut_keys.key | a_shortcut_keys.modifier);
		}

		private void txtImpliedPriceType_ValueChanged(object sender, EventArgs e)
		{
		}
	}
}

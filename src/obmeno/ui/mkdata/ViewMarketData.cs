using System;
using System.ComponentModel;
using System.IO;
using System.Xml;
using lib.ui.form;

namespace obmeno.ui.mkdata
{
	/// <summary>
	/// Base of the market data input screens (ViewMarketDataDerivative): the licence the screen was
	/// opened with, its layout setting code and the layout config document, read from the config file of
	/// the setting code or from config_doc_source when one is given.
	/// </summary>
	public class ViewMarketData : UIFunctionFormView
	{
		#region Fields
		protected IContainer components = null;
		protected string m_licenser = "";
		protected string m_app_setting_code = "";
		protected XmlDocument m_config_doc = null;
		/// <summary>The config document's text when it comes from memory rather than from the file.</summary>
		public TextReader config_doc_source = null;
		#endregion

		#region Config document
		/// <summary>Reads the layout config of m_app_setting_code (a file "<code>.xml" under the data folder).</summary>
		protected virtual void loadConfigDoc()
		{
			m_config_doc = new XmlDocument();
			m_config_doc.Load(Config.GetCfgPath(m_app_setting_code));
		}

		/// <summary>The config document, read on the first call.</summary>
		protected virtual XmlDocument getConfigDoc()
		{
			if (m_config_doc == null)
			{
				loadConfigDoc();
			}
			return m_config_doc;
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}

/*
 * A market data view that loads its configuration XML from a supplied source or, when none is set,
 * from the settings file path for its application code.
 */
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using lib.client;
using lib.common;
using lib.ui.compat;
using lib.ui.widget;
using mts.api.client;
using obmeno.common;
using obmeno.common.util;
using obmeno.pricefeed.Pelvodex;

namespace obmeno.ui.mkdata {
	////////////////////////////////////////////////////////////////////////////
	//
	// class ViewMarketDataDerivative
	//
	public partial class ViewMarketDataDerivative : ViewMarketData {
		/////////////////////////////////////////////////////////////////////////
		//
		// constructors
		//
		public ViewMarketDataDerivative() {
		}

		public ViewMarketDataDerivative( string a_license ) {
			m_licenser = a_license;
		}

		/////////////////////////////////////////////////////////////////////////
		//
		// protected methods - overrides
		//
		protected override void loadConfigDoc() {
			// A fresh document is made on each call, so a reload discards whatever the previous
			// load produced.
			m_config_doc = new XmlDocument();

			if( this.config_doc_source == null ) {
				m_config_doc.Load( Config.GetCfgPath( this.m_app_setting_code ) );
			} else {
				XmlReaderSettings reader_settings = new XmlReaderSettings();
				// The using block closes the reader once the document is loaded, even if Load
				// throws on malformed XML.
				using( XmlReader reader = XmlReader.Create( config_doc_source, reader_settings ) ) {
					m_config_doc.Load( reader );
				}
			}
		}

		protected override XmlDocument getConfigDoc() {
			return base.getConfigDoc();
		}

		public override void setMiscSettings( string a_setting ) {
		}

		public override string getMiscSettings() {
			return null;
		}

		protected override void Dispose( bool disposing ) {
			// Owned components are released only when disposing is true and the container exists;
			// base disposal always follows.
			if( disposing && ( components != null ) ) {
				components.Dispose();
			}
			base.Dispose( disposing );

		}
	}
} // end of mts.ui.mkdata

/*
 * Holds state for price-quote connectors: a per-connector map of server groups pooled as DataRow
 * objects, the MTS system feature and a server group code. initController and
 * loadPriceQuoteServerGroup have empty bodies. connectNextPriceQuoteConnector hands back the
 * connector it was given, and switchConnector returns null, so neither gives a caller a different
 * connector.
 */
namespace obmeno.control {
	using lib.common;
	using lib.util;
	using MTSWCF;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Diagnostics;
	using System.Net.NetworkInformation;
	using System.Net.Sockets;
	using obmeno.info;
	using obmeno.pricefeed;

	public class PriceQuoteConnectorController {
		private System.Collections.IDictionary connectors;
		// each connector has own server group.
		public Dictionary<string, ObjectPool<DataRow>> priceQuoteServerGroup;
		// MTS system feature.
		private MTSSystemFeature systemFeature;
		private System.ComponentModel.IContainer components;
		private string pq_server_group_code;

		public void initController(string a_user, MTSCommonClientSetting a_client_setting, MTSSystemFeature a_feature,
			string a_pq_server_group_code, System.ComponentModel.IContainer a_components)
		{

		}
		private void loadPriceQuoteServerGroup(string a_user) {
			
		}
		public PriceQuoteConnector connectNextPriceQuoteConnector(PriceQuoteConnector a_connector, string a_connectorType) {
			return a_connector;
		}
		/// <summary>
		/// Prefixes the message with the full type name and fills its format placeholders from the
		/// params. A null message is printed as NULL.
		/// </summary>
		private void debugOut(object a_msg, params object[] a_param) {
			Debug.WriteLine(
				"<" + GetType().FullName + "> "
				+ string.Format(Convert.ToString(a_msg ?? "NULL"), a_param)
			);
		}
		private PriceQuoteConnector switchConnector(PriceQuoteConnector a_old_connector, string a_connector_type) {
			return null;
		}
	}
}

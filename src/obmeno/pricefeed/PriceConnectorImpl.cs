/*
 * Declares a plain record of one price-connector instruction (command id, exchange code, product
 * code and details) and two command-code string constants.
 */
using System;
using lib.common;
using lib.connector;
using lib.control;
using lib.csp;
using lib.db;
using lib.file;
using lib.session;
using lib.util;
using Level = lib.common.Level;

namespace obmeno.pricefeed
{
	public class PriceConnectorInstructons
    {
        public String l_cmd_id;
        public String l_exchange_code;
        public String l_product_code;
        public String l_instruction_details;
    }

    public class PriceConnectorCommand
    {
        public const String RegisterQuote = "PROD_REG";
        public const String ProductMasterDownload = "PROD_DL";
    }
}

/*
 * Holds plain data shapes for chart setup. An MDChart carries its order, name, type and a list of
 * MDChartDetail input rows, each with a label, textbox type, default value and entered value.
 * ChartType and ChartSize gather the fixed string codes those fields use.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using lib.client;
using lib.model;
using lib.util;
using mts.client;
using obmeno.common;
using obmeno.ui.mkdata;
using Newtonsoft.Json;
using mts.util;
using System.Xml.Serialization;

namespace obmeno.ui.mkdata
{
    public class MDChartDetail
    {
        public string LabelDisplay;
        public string TextboxType;
        public string DefaultValue;
        public string InputValue;
        /// <summary>
        /// Order is kept as a string here, while MDChart.Order is an int, so sorting details needs
        /// a conversion.
        /// </summary>
        public string Order;
    }

    public class MDChart
    {
        public int Order;
        public string Name;
        public string Type;
        public List<MDChartDetail> mdChartDetails;
    }

    public class ChartType
    {
        public const string None = "None";
        public const string CandleStick = "CandleStick";
        /// <summary>
        /// The stored codes don't always match the constant names: ClosingPrice is "Close" and
        /// MedianPrice is "Median".
        /// </summary>
        public const string ClosingPrice = "Close";
        public const string MedianPrice = "Median";
        public const string OHLC = "OHLC";
        public const string HLC = "HLC";
    }
    public class ChartSize
    {
        /// <summary>
        /// Sizes are stored as one-letter codes, so compare against these constants, not full
        /// words.
        /// </summary>
        public const string Medium = "M";
        public const string Huge = "H";
    }
}

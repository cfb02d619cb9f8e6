/*
 * Describes a named chart setting layout, its id and chart type, plus a list of InputDetail
 * entries. Each entry pairs a display name and a control kind from ToolBoxtype with a default and
 * current value.
 */
using lib.util;
using System;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Windows.Forms;
using obmeno.common;
using mts.util;
using mts.client;
using obmeno.ui.mkdata;


namespace obmeno.ui.mkdata
{
    public class SettingLayout
    {
        public string Name;
        public string SettingLayoutID;
        public string ChartType;

        /// <summary>
        /// Each InputDetail here describes one input control of the layout, and its ToolBoxType is
        /// expected to be one of the ToolBoxtype strings.
        /// </summary>
        public List<InputDetail> Attribute;
    }


    public class InputDetail
    {
        public string DisplayName;
        public string ToolBoxType;
        public string DefaultValue;
        public string Value;
    }

    public class ToolBoxtype
    {
        public const string CheckBox = "CheckBox";
        public const string RadioButton = "RadioButton";
        public const string TextBox = "TextBox";
    }
}

/*
 * Keeps broker highlight colours in two public maps: ALL, keyed by one string, and VELTEVEL,
 * nested as product, section id and slot id down to a BrokerColorSetting. GetVELTEVELBrkColorList
 * flattens VELTEVEL into one level of keys, SetVELTEVELBrkColorList parses such keys and writes
 * sections back into VELTEVEL, and GetVELTEVELBrkColor flattens again on each call to pick a
 * background and foreground for one product and section. TraceBrokerSettingOld is a separate type
 * with its own flags and product-keyed maps and shares no state with TraceBrokerSetting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using obmeno.span;
using Newtonsoft.Json;

namespace obmeno.pricefeed.Pelvodex
{
	public class TraceBrokerSetting
	{
		// All Product, Exchange
		public Dictionary<String, BrokerColorSetting> ALL = new Dictionary<String, BrokerColorSetting>();
		/// <summary>
		/// Nested as product code, then section id, then slot id. The constructor replaces whatever
		/// this initializer creates, so every instance built with new starts with the four default
		/// products.
		/// </summary>
		public Dictionary<String, Dictionary<String, Dictionary<String, BrokerColorSetting>>> VELTEVEL = new Dictionary<String, Dictionary<String, Dictionary<String, BrokerColorSetting>>>();

		/// <summary>
		/// Backing fields for the three JsonIgnore properties below; each setter swaps in the
		/// caller's dictionary as given, null included, and each getter returns the live instance,
		/// so edits through it change this object.
		/// </summary>
		private Dictionary<String, String> southbound_broker_code_color_setting_list = new Dictionary<String, String>();

		private Dictionary<String, BrokerColorSetting> theme_southbound_color_setting = new Dictionary<String, BrokerColorSetting>();

		private Dictionary<String, BrokerColorSetting> theme_lp_color_setting = new Dictionary<String, BrokerColorSetting>();

        /// <summary>
        /// Each of HSI, HHI, MHI and MCH gets three sections. The slot ids in a section are the
        /// ones GetVELTEVELBrkColor reads for that section id: section 1 uses slots 1/2, section 2 uses
        /// 2/3, section 3 uses 1/4. Only BG is filled in each slot.
        /// </summary>
        public TraceBrokerSetting()
		{
            // Dictionary.Add throws ArgumentException on a repeated key, so each product code can
            // appear only once in this setup.
            VELTEVEL = new Dictionary<String, Dictionary<String, Dictionary<String, BrokerColorSetting>>>();
            VELTEVEL.Add("HSI", new Dictionary<string, Dictionary<string, BrokerColorSetting>>() {
                { "1", new Dictionary<String, BrokerColorSetting>() {
                    { "1", new BrokerColorSetting("#FFFFFF", "") },
                    { "2", new BrokerColorSetting("#000000", "") },
                } },
                { "2", new Dictionary<String, BrokerColorSetting>() {
                    {"2", new BrokerColorSetting("#FFFFFF", "") },
                    { "3", new BrokerColorSetting("#000000", "") },
                } },
                { "3", new Dictionary<String, BrokerColorSetting>() {
                    {"1", new BrokerColorSetting("#0000FF", "") },
                    { "4", new BrokerColorSetting("#DDDDDD", "")},
                } },
            });
            // HHI, MHI and MCH repeat HSI's sections, slots and values, but each gets its own
            // dictionary instances, so editing one product's section leaves the others alone.
            VELTEVEL.Add("HHI", new Dictionary<string, Dictionary<string, BrokerColorSetting>>() {
                { "1", new Dictionary<String, BrokerColorSetting>() {
                    { "1", new BrokerColorSetting("#FFFFFF", "") },
                    {"2", new BrokerColorSetting("#000000", "") }
                } },
                { "2", new Dictionary<String, BrokerColorSetting>() {
                    { "2", new BrokerColorSetting("#FFFFFF", "") },
                    { "3", new BrokerColorSetting("#000000", "") }
                } },
                { "3", new Dictionary<String, BrokerColorSetting>() {
                    {"1", new BrokerColorSetting("#0000FF", "") },
                    {"4", new BrokerColorSetting("#DDDDDD", "") }
                } },
            });
            VELTEVEL.Add("MHI", new Dictionary<string, Dictionary<string, BrokerColorSetting>>() {
                { "1", new Dictionary<String, BrokerColorSetting>() {
                    { "1", new BrokerColorSetting("#FFFFFF", "") },
                    {"2", new BrokerColorSetting("#000000", "") }
                } },
                { "2", new Dictionary<String, BrokerColorSetting>() {
                    { "2", new BrokerColorSetting("#FFFFFF", "") },
                    {"3", new BrokerColorSetting("#000000", "") }
                } },
                { "3", new Dictionary<String, BrokerColorSetting>() {
                    {"1", new BrokerColorSetting("#0000FF", "") },
                    { "4", new BrokerColorSetting("#DDDDDD", "") }
                } },
            });
            VELTEVEL.Add("MCH", new Dictionary<string, Dictionary<string, BrokerColorSetting>>() {
                { "1", new Dictionary<String, BrokerColorSetting>() {
                    { "1", new BrokerColorSetting("#FFFFFF", "") },
                    { "2", new BrokerColorSetting("#000000", "") }
                } },
                { "2", new Dictionary<String, BrokerColorSetting>() {
                    {"2", new BrokerColorSetting("#FFFFFF", "") },
                    {"3", new BrokerColorSetting("#000000", "") }
                } },
                { "3", new Dictionary<String, BrokerColorSetting>() {
                    {"1", new BrokerColorSetting("#0000FF", "") },
                    { "4", new BrokerColorSetting("#DDDDDD", "") }
                } },
            });
		}
        /// <summary>
        /// Flattens VELTEVEL into keys of the form "VELTEVEL-&lt;product&gt;-&lt;section&gt;", e.g.
        /// "VELTEVEL-HSI-2". The inner dictionaries are the same instances held in VELTEVEL, so changing
        /// them changes this object's settings. Products whose value is null are skipped.
        /// </summary>
        public Dictionary<String, Dictionary<String, BrokerColorSetting>> GetVELTEVELBrkColorList()
        {
            // Built anew on each call, so adding or removing keys in the result leaves VELTEVEL's
            // structure untouched.
            Dictionary<String, Dictionary<String, BrokerColorSetting>> veltevel_broker = new Dictionary<String, Dictionary<String, BrokerColorSetting>>();
            foreach (KeyValuePair<String, Dictionary<String, Dictionary<String, BrokerColorSetting>>> product in this.VELTEVEL)
            {
                if (product.Value == null)
                {
                    continue;
                }
                foreach (KeyValuePair<String, Dictionary<String, BrokerColorSetting>> section in product.Value)
                {
                    // Add throws ArgumentException if two entries flatten to the same key, e.g.
                    // product "A" with section "1-2" and product "A-1" with section "2" both give
                    // "VELTEVEL-A-1-2"; the default products and sections contain no '-' and never
                    // clash.
                    veltevel_broker.Add("VELTEVEL-" + product.Key + "-" + section.Key, section.Value);
                }
            }
            return veltevel_broker;
        }
        /// <summary>
        /// Input keys use the "VELTEVEL-&lt;product&gt;-&lt;section&gt;" form that GetVELTEVELBrkColorList
        /// produces.
        /// </summary>
        public void SetVELTEVELBrkColorList(Dictionary<String, Dictionary<String, BrokerColorSetting>> a_veltevel_broker)
        {
            Dictionary<String, Dictionary<String, BrokerColorSetting>> veltevel_broker = a_veltevel_broker;
            if (veltevel_broker == null)
            {
                // With null input the current sections are written back onto themselves below, so
                // VELTEVEL ends up unchanged.
                veltevel_broker = this.GetVELTEVELBrkColorList();
            }
            else
            {
                Dictionary<String, Dictionary<String, BrokerColorSetting>> default_broker = this.GetVELTEVELBrkColorList();
                // Filling happens only when the input has fewer keys than the current list. With
                // the 12 default keys (4 products × 3 sections), an 11-key input gets the missing
                // one added, while a 12-key input that swaps a known key for an unknown product is
                // used as is. Added values are the current inner maps, placed into the caller's
                // own dictionary, so writing them back leaves those sections as they were.
                if (veltevel_broker.Keys.Count < default_broker.Keys.Count)
                {
                    foreach (String k in default_broker.Keys)
                    {
                        if (!veltevel_broker.ContainsKey(k))
                        {
                            veltevel_broker.Add(k, default_broker[k]);
                        }
                    }
                }
            }
            foreach (KeyValuePair<String, Dictionary<String, BrokerColorSetting>> item in veltevel_broker)
            {
                // Split breaks on every '-': "VELTEVEL-HSI-2" gives product "HSI" and section "2".
                // Only parts 1 and 2 are used, so "VELTEVEL-HSI-2-x" also writes section "2", and
                // part 0 is never compared with "VELTEVEL".
                String[] keys = item.Key.Split('-');
                // Entries for products not already in VELTEVEL are dropped. Only existing products can
                // be updated or given new sections.
                if (keys.Length < 3 || !this.VELTEVEL.ContainsKey(keys[1]) || this.VELTEVEL[keys[1]] == null)
                {
                    continue;
                }
                // The indexer adds a new section or replaces an existing one with the caller's
                // instance, so later edits to that map show through; a null value is stored as
                // well, which GetVELTEVELBrkColor then treats as a missing section.
                this.VELTEVEL[keys[1]][keys[2]] = item.Value;
            }
        }
        public BrokerColorSetting GetVELTEVELBrkColor(String a_ep_id, String a_product_code)
        {
            // Starts with empty BG and FS and is returned as is when the product or section is
            // unknown or null.
            BrokerColorSetting retColor = new BrokerColorSetting();
            // Reflattens all of VELTEVEL on every call, so it throws in the same key-clash case as
            // GetVELTEVELBrkColorList.
            Dictionary<String, Dictionary<String, BrokerColorSetting>> veltevel_broker = this.GetVELTEVELBrkColorList();
            Dictionary<String, BrokerColorSetting> section;
            // Parameters take the section id first, but the key puts the product first:
            // GetVELTEVELBrkColor("2", "HSI") looks up "VELTEVEL-HSI-2".
            if (!veltevel_broker.TryGetValue("VELTEVEL-" + a_product_code + "-" + a_ep_id, out section) || section == null)
            {
                return retColor;
            }
            BrokerColorSetting backColor = null;
            BrokerColorSetting foreColor = null;
            // A section id other than "1", "2" or "3" that exists in VELTEVEL, added through
            // SetVELTEVELBrkColorList, reaches default, leaves both slots null and yields empty
            // colours.
            switch (a_ep_id)
            {
                case "1":
                    section.TryGetValue("1", out backColor);
                    section.TryGetValue("2", out foreColor);
                    break;
                case "2":
                    section.TryGetValue("2", out backColor);
                    section.TryGetValue("3", out foreColor);
                    break;
                // With the HSI defaults, section 3 returns BG "#0000FF" from slot 1 and FS
                // "#DDDDDD" from slot 4.
                case "3":
                    section.TryGetValue("1", out backColor);
                    section.TryGetValue("4", out foreColor);
                    break;
                default:
                    break;
            }
            // Both output colours come from the slots' BG fields; a slot's FS is never read. A
            // missing slot, or one whose BG is null, gives an empty string instead of null.
            retColor.BG = backColor != null && backColor.BG != null ? backColor.BG : "";
            retColor.FS = foreColor != null && foreColor.BG != null ? foreColor.BG : "";
            return retColor;
        }

		/// <summary>
		/// Not serialized to JSON; only the public fields ALL and VELTEVEL are serialized.
		/// </summary>
		[JsonIgnore]
		public Dictionary<String, String> SouthboundBrokerCodeColorSettingList
		{
			get
			{
				return this.southbound_broker_code_color_setting_list;
			}
			set
			{
				this.southbound_broker_code_color_setting_list = value;
			}
		}

		[JsonIgnore]
		public Dictionary<String, BrokerColorSetting> ThemeSouthboundColorSetting
		{
			get
			{
				return this.theme_southbound_color_setting;
			}
			set
			{
				this.theme_southbound_color_setting = value;
			}
		}

		[JsonIgnore]
		public Dictionary<String, BrokerColorSetting> ThemeLpColorSetting
		{
			get
			{
				return this.theme_lp_color_setting;
			}
			set
			{
				this.theme_lp_color_setting = value;
			}
		}
    }

    /// <summary>
    /// A plain colour pair; both fields start as empty strings and the two-argument constructor
    /// stores its arguments as given, null included.
    /// </summary>
    public class BrokerColorSetting
    {
        public String BG = "";
        public String FS = "";

        public BrokerColorSetting()
        {
        }
        public BrokerColorSetting(String a_backcolor, String a_forecolor)
        {
            this.BG = a_backcolor;
            this.FS = a_forecolor;
        }
    }

	/// <summary>
	/// Reserved for backward compatibility only, should use TraceBrokerSetting instead
	/// </summary>
	public class TraceBrokerSettingOld
	{
		/// <summary>
		/// Newtonsoft.Json by default serializes these public fields, while the four private
		/// dictionaries are reached only through JsonIgnore properties and stay out of the output.
		/// </summary>
		public Boolean enable_broker_highlight = false;
		public Boolean enable_southbound_highlight = false;
		public Boolean enable_lp_highlight = false;
		public Dictionary<String, Dictionary<String, BrokerColorSetting>> product_id = new Dictionary<String, Dictionary<String, BrokerColorSetting>>();

		/// <summary>
		/// Distinct from product_id: ProductBrokerColorSettingList reads and replaces this map,
		/// never product_id, so the two can hold different content.
		/// </summary>
		private Dictionary<String, Dictionary<String, BrokerColorSetting>> product_broker_color_list = new Dictionary<String, Dictionary<String, BrokerColorSetting>>();

		private Dictionary<String, String> southbound_broker_code_color_setting_list = new Dictionary<String, String>();

		private Dictionary<String, BrokerColorSetting> theme_southbound_color_setting = new Dictionary<String, BrokerColorSetting>();

		private Dictionary<String, BrokerColorSetting> theme_lp_color_setting = new Dictionary<String, BrokerColorSetting>();

		public TraceBrokerSettingOld()
		{
		}

		public void AddAllProduct()
		{
		}


		[JsonIgnore]
		public Dictionary<String, Dictionary<String, BrokerColorSetting>> ProductBrokerColorSettingList
		{
			get
			{
				return this.product_broker_color_list;
			}
			set
			{
				this.product_broker_color_list = value;
			}
		}

		[JsonIgnore]
		public Dictionary<String, String> SouthboundBrokerCodeColorSettingList
		{
			get
			{
				return this.southbound_broker_code_color_setting_list;
			}
			set
			{
				this.southbound_broker_code_color_setting_list = value;
			}
		}

		[JsonIgnore]
		public Dictionary<String, BrokerColorSetting> ThemeSouthboundColorSetting
		{
			get
			{
				return this.theme_southbound_color_setting;
			}
			set
			{
				this.theme_southbound_color_setting = value;
			}
		}

		[JsonIgnore]
		public Dictionary<String, BrokerColorSetting> ThemeLpColorSetting
		{
			get
			{
				return this.theme_lp_color_setting;
			}
			set
			{
				this.theme_lp_color_setting = value;
			}
		}
	}
}

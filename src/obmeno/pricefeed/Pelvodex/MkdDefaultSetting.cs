/*
 * Carries default MKD display settings as four public string codes and three highlight flags, all
 * starting empty or false. The four-argument constructor fills only the string codes, so the
 * highlight flags stay false until set directly.
 */
using Newtonsoft.Json;

namespace obmeno.pricefeed.Pelvodex
{
    /// <summary>
    /// Default setting for MKD
    /// </summary>
    public class MkdDefaultSetting
    {
        public string theme_code = "";
        public string size_code = "";
        public string record_per_page = "";
        public string up_down_color = "";
        public bool enable_broker_highlight = false;
        public bool enable_southbound_highlight = false;
        public bool enable_lp_highlight = false;
        public MkdDefaultSetting()
        {
        }

        public MkdDefaultSetting(string a_theme_code, string a_size_code, string a_record_per_page, string a_up_down_color)
        {
            this.theme_code = a_theme_code;
            this.size_code = a_size_code;
            this.record_per_page = a_record_per_page;
            this.up_down_color = a_up_down_color;
        }
    }
}

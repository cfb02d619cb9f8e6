/*
 * Describes a grid sort order: SortSetting pairs a column name with a direction, and SortSettings
 * holds one primary setting plus secondary ones in the order they were added. The secondary list
 * is created on the first addSorting call. count reports zero whenever no primary is set, even if
 * secondaries were added.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Dapfor.Net.UI;
using Dapfor.Net.Data;
using obmeno.common.DapforBusinessData;


namespace obmeno.ui.mkdata
{
    public class SortSetting
    {
        public string column_name;
        public bool is_ascending;

        public SortSetting()
        {

        }

        public SortSetting(string a_column_name,bool a_ascending)
        {
            this.column_name = a_column_name;
            this.is_ascending = a_ascending;
        }
    }

    public class SortSettings
    {
        public SortSetting primary_sorting;
        public List<SortSetting> secondary_sorting;

        public SortSettings()
        {
        }

        public SortSettings(SortSetting a_primary)
        {
            this.primary_sorting = a_primary;
        }

        public void addSorting(SortSetting a_secondary)
        {
            if(this.secondary_sorting == null)
            {
                this.secondary_sorting = new List<SortSetting>();
            }
            this.secondary_sorting.Add(a_secondary);
        }

        /// <summary>
        /// Example: a primary plus two secondaries gives 3; a primary alone gives 1.
        /// </summary>
        public int count()
        {
            if(this.primary_sorting == null)
            {
                return 0;
            }
            else
            {
                return this.secondary_sorting == null ? 1 : 1 + this.secondary_sorting.Count;
            }
        }

        /// <summary>
        /// Drops both references instead of emptying the list, so a list reference taken earlier
        /// keeps its entries.
        /// </summary>
        public void reset()
        {
            this.primary_sorting = null;
            this.secondary_sorting = null;
        }
    }
}

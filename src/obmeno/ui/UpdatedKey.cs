using System;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using lib.ui;
using Janus.Windows.GridEX;
using mts.connector;
using obmeno.order;
using lib.util;
using lib.util.constant;
using lib.util.debugs;

namespace obmeno.ui
{
    public class UpdatedKey
    {
        public string order_id;
        public DateTime updated_time;

        public long updated_time_Utc
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
				return 0;
			}
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UpdatedKey(DSOrders.ordersRow a_row)
        {
			#region WITH_MYANMAR_SERVER_TIMEZONE
			if (DEBUG.ON)
			DebugUtils.Info(".. a_row = " + DSOrders.Serialize<DSOrders.ordersRow>(a_row), "UpdatedKey.UpdatedKey(ordersRow)");
        
        order_id = a_row.order_id;
		DateTime updatedTime = a_row.updated_time;

		TimeZoneInfo mmsTimeZone = TimeZoneInfo.FindSystemTimeZoneById("Myanmar Standard Time");
		updatedTime = a_row.updated_time.AddTicks(mmsTimeZone.BaseUtcOffset.Ticks);

		updated_time = updatedTime;
        #endregion
    }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UpdatedKey(System.Data.DataRow a_row)
        {
            #region WITH_MYANMAR_SERVER_TIMEZONE
            if (DEBUG.ON)
			   DebugUtils.Info(".. a_row = " + a_row.Table.Rows.IndexOf(a_row), "UpdatedKey.UpdatedKey(DataRow)");

			order_id = (string)a_row["order_id"];
			DateTime updatedTime = (DateTime)a_row["updated_time"];

			TimeZoneInfo mmsTimeZone = TimeZoneInfo.FindSystemTimeZoneById("Myanmar Standard Time");
			updatedTime = ((DateTime)a_row["updated_time"]).AddTicks(mmsTimeZone.BaseUtcOffset.Ticks);

			updated_time = updatedTime;
        #endregion
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        public UpdatedKey(string a_key)
        {
            string[] parts = a_key.Split(new char[] { '|' });

            order_id = parts[0];
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return new StringBuilder(order_id).Append("|").Append(updated_time.ToString()).ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Equals(DataRow a_row)
        {
            if (DEBUG.ON)
                DebugUtils.Info(".. argu row status = " + a_row.RowState, "UpdatedKey.Equals(DataRow)");

            if ((a_row.RowState & DataRowState.Deleted) == 0)
            {
                return order_id == (string)a_row["order_id"] && updated_time == ((DateTime)a_row["updated_time"]).AddTicks(TimeZoneInfo.FindSystemTimeZoneById("Myanmar Standard Time").BaseUtcOffset.Ticks);
            }
            else
            {
				#region WITH_MYANMAR_SERVER_TIMEZONE
				DateTime updated_time = (DateTime)a_row["updated_time", DataRowVersion.Original];

				TimeZoneInfo mmsTimeZone = TimeZoneInfo.FindSystemTimeZoneById("Myanmar Standard Time");
				updated_time = updated_time.AddTicks(mmsTimeZone.BaseUtcOffset.Ticks);
#endregion

				return order_id == (string)a_row["order_id", DataRowVersion.Original] && this.updated_time == updated_time;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Equals(UpdatedKey a_key)
        {
            return order_id == a_key.order_id && updated_time == a_key.updated_time;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool operator >= (UpdatedKey k1, UpdatedKey k2)
        {
            return k1.updated_time_Utc >= k2.updated_time_Utc;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool operator <= (UpdatedKey k1, UpdatedKey k2)
        {
            return k1.updated_time_Utc <= k2.updated_time_Utc;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool operator > (UpdatedKey k1, UpdatedKey k2)
        {
            return k1.updated_time_Utc > k2.updated_time_Utc;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool operator < (UpdatedKey k1, UpdatedKey k2)
        {
            return k1.updated_time_Utc < k2.updated_time_Utc;
        }
    }
}

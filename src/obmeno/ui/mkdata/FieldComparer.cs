/*
 * Hands back the grid's default comparison result for every field and row pair, so rows sort just
 * as the grid would sort them on its own.
 */
using Dapfor.Net.Ui;

namespace obmeno.ui.mkdata
{
    class FieldComparer : ICustomSort
    {
        public bool isCallOnTop;

        public int Compare(Row row1, Row row2, string fieldId, object value1, object value2, int defaultResult)
        {
            return defaultResult;
        }
    }
}

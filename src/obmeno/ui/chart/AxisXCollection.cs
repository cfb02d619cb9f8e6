/*
 * Typed list of FormulaAxisX objects over CollectionBase, supporting add, removal by reference and
 * lookup by position.
 */
using System.Collections;
using obmeno.common.helper;

namespace obmeno.ui.chart
{
    public class AxisXCollection : CollectionBase
    {
        public virtual int Add(FormulaAxisX fax)
        {
            return List.Add(fax);
        }
        
        public void Remove(FormulaAxisX value)
        {
            List.Remove(value);
        }

        /// <summary>
        /// Casts the stored item, and the index must lie between 0 and Count - 1.
        /// </summary>
        public virtual FormulaAxisX this[int Index]
        {
            get { return (FormulaAxisX) List[Index]; }
        }

    }
}

/*
 * Keeps an ordered list of FormulaArea objects on top of CollectionBase, with typed add, insert,
 * remove, lookup by position and lookup by the Name property.
 */
using System.Collections;

namespace obmeno.ui.chart
{
    public class AreaCollection : CollectionBase
    {
        public virtual int Add(FormulaArea fa)
        {
            return List.Add(fa);
        }
        
        public int IndexOf(FormulaArea fa)
        {
            return List.IndexOf(fa);
        }
        
        public virtual void Insert(int Index, FormulaArea fa)
        {
            List.Insert(Index, fa);
        }
        
        public void Remove(FormulaArea value)
        {
            List.Remove(value);
        }
        
        /// <summary>
        /// Scans from index 0 and removes only the first entry whose Name equals the argument, then
        /// stops; if none matches, the list is left unchanged.
        /// </summary>
        public void Remove(string Name)
        {
            for (int i = 0; i < List.Count; i++)
            {
                FormulaArea des = this[i];
                if (des.Name == Name)
                {
                    List.RemoveAt(i);
                    return;
                }
            }
        }
        
        /// <summary>
        /// Returns the first entry with a matching Name, or null when there is none, so entries
        /// that share a name after the first are not reachable here.
        /// </summary>
        public FormulaArea this[string Name]
        {
            get
            {
                for (int i = 0; i < List.Count; i++)
                {
                    FormulaArea des = this[i];
                    if (des.Name == Name)
                        return des;
                }
                return null;
            }
        }
        
        public virtual FormulaArea this[int Index]
        {
            get { return (FormulaArea) List[Index]; }
        }

    }
}

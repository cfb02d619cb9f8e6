/*
 * Holds FormulaLineStyle objects in a list, adding and removing by reference and reading them by
 * exact, case-sensitive name (first match wins) or by position. Both lookups return null instead
 * of throwing.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Collections;

namespace obmeno.ui.chart
{
	public class FormulaLineStyleCollection : CollectionBase
	{
		public FormulaLineStyleCollection()
		{
		}

		public int Add(FormulaLineStyle fls)
		{
			return List.Add(fls);
		}

		public void Remove(FormulaLineStyle fls)
		{
			List.Remove(fls);
		}

		public FormulaLineStyle this[string Name]
		{
			get
			{
				foreach(FormulaLineStyle fls in this)
				{
					if(fls.Name.Equals(Name))
					{
						return this[List.IndexOf(fls)];
					}
				}
				return null;
			}
		}

		public FormulaLineStyle this[int Index]
		{
			get
			{
				// Any index below zero or at or past Count, for example -1 or Count, yields null.
				if(Index>-1 && Index<Count)
				{
					return this.List[Math.Abs(Index)] as FormulaLineStyle;
				}
				return null;
			}
		}
	}
}

/*
 * Keeps FormulaPackage objects in insertion order and finds them either by exact package Name
 * (first match wins) or by index. Either lookup returns null when nothing matches.
 */
using System;
using System.Collections;
using System.Collections.Generic;


namespace obmeno.ui.chart
{
	public class FormulaPackageCollection : CollectionBase
	{
		public FormulaPackageCollection()
		{
		}

		public virtual int Add(FormulaPackage fp)
		{
			return List.Add(fp);
		}

		public FormulaPackage this[string Name]
		{
			get
			{
				foreach(FormulaPackage fp in this)
				{
					if(fp.Name.Equals(Name))
					{
						// The result goes back through the int indexer, so a subclass that
						// overrides it also changes what the name lookup returns.
						return this[List.IndexOf(fp)];
					}
				}
				return null;
			}
		}

		public virtual FormulaPackage this[int Index]
		{
			get
			{
				if(Index>-1 && Index<Count)
				{
					return this.List[Math.Abs(Index)] as FormulaPackage;
				}
				return null;
			}
		}
	}
}

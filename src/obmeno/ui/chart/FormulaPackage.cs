using System;
using System.Collections;

namespace obmeno.ui.chart
{
	public class FormulaPackage:CollectionBase
	{
		public string Description;
		public string Name;

		public FormulaPackage()
		{
		}

		public FormulaPackage(FormulaData[] FormulaDatas)
		{
			AddRange(FormulaDatas);
		}

		public FormulaPackage(FormulaData[] FormulaDatas,string Name)
		{
			AddRange(FormulaDatas);
			this.Name = Name;
		}

		public FormulaPackage(FormulaData[] FormulaDatas,string Name,string Description)
		{
			AddRange(FormulaDatas);
			this.Name = Name;
			this.Description = Description;
		}

		/// <summary>
		/// One result line named Name; the package takes the same name.
		/// </summary>
		public FormulaPackage(string Name,double[] Data)
			:this(Name,Data,null)
		{
		}

		public FormulaPackage(string Name,double[] Data,string Description)
		{
			Add(new FormulaData(Name,Data));
			this.Name = Name;
			this.Description = Description;
		}

		/// <summary>
		/// The lines a formula collected, under the formula's class name and description.
		/// </summary>
		public FormulaPackage(FormulaBase Formula,ResultList Result)
		{
			AddRange(Result);
			this.Name = Formula.GetType().Name;
			this.Description = Formula.Description;
		}

		/// <summary>
		/// The data of the first (main) line, or null when the package has no line.
		/// </summary>
		public object RetValue
		{
			get
			{
				if(Count>0)
				{
					return this[0].Data;
				}
				return null;
			}
		}

		/// <summary>
		/// Adds a secondary line after the main one.
		/// </summary>
		public void AddBranch(string Name,double[] Data)
		{
			Add(new FormulaData(Name,Data));
		}

		public virtual int Add(FormulaData fd)
		{
			return List.Add(fd);
		}
		
		/// <summary>
		/// Every element must be a FormulaData, or the foreach cast throws.
		/// </summary>
		public void AddRange(ICollection ic)
		{
			foreach(FormulaData fd in ic)
			{
				List.Add(fd);
			}
		}

		/// <summary>
		/// Match ignores case and surrounding spaces, so " ma " finds "MA"; the first match wins.
		/// </summary>
		public FormulaData GetFormulaData(string Name)
		{
			foreach(FormulaData fd in this)
			{
				if(fd.FML_SHORT_NAME.Trim().ToUpper() == Name.Trim().ToUpper())
				{
					return fd;
				}
			}
			return null;
		}

		public int IndexOf(FormulaData fa)
		{
			return List.IndexOf(fa);
		}

		public virtual void Insert(int Index,FormulaData fd)
		{
			List.Insert(Index,fd);
		}
		
		public void Remove(FormulaData value)
		{
			List.Remove(value);
		}

		/// <summary>
		/// Unlike GetFormulaData, this match is exact and case-sensitive. Returning right after the
		/// removal matters, because going on with the foreach after the list has changed would
		/// throw.
		/// </summary>
		public void Remove(string Name)
		{
			foreach(FormulaData fd in this)
			{
				if(fd.FML_SHORT_NAME.Equals(Name))
				{
					this.Remove(fd);
					return;
				}
			}
		}

		public FormulaData this[int i]
		{
			get
			{
				// Out-of-range reads return null.
				if(i>=0 && i<this.Count)
				{
					return this.List[i] as FormulaData;
				}
				return null;
			}
			set
			{
				// Out-of-range writes are silently ignored, so this setter can never grow the
				// list.
				if(i>=0 && i<this.Count)
				{
					this.List[i] = value;
				}
			}
		}

		public FormulaData this[string Name]
		{
			get
			{
				foreach(FormulaData fd in this)
				{
					if(fd.FML_SHORT_NAME.Trim().ToUpper() == Name.Trim().ToUpper())
					{
						return fd;
					}
				}
				return null;
			}
		}
	}
}

using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace obmeno.order
{
	/// <summary>
	/// What the typed data sets share: a clone takes its typed tables again (initVars), and a data set read
	/// back from serialization takes the tables that GetObjectData wrote as a diffgram (readDiffGram).
	/// </summary>
	public abstract class TypedDataSet : DataSet
	{
		/// <summary>Takes the typed tables from Tables again.</summary>
		protected abstract void initVars();

		/// <summary>Reads back the tables that GetObjectData wrote as a diffgram.</summary>
		protected void readDiffGram(SerializationInfo a_info)
		{
			string l_diffGram = (string)a_info.GetValue("XmlDiffGram", typeof(string));
			if (l_diffGram != null)
			{
				ReadXml(new XmlTextReader(new StringReader(l_diffGram)), XmlReadMode.DiffGram);
			}
		}

		public override DataSet Clone()
		{
			TypedDataSet l_clone = (TypedDataSet)base.Clone();
			l_clone.initVars();
			return l_clone;
		}
	}
}

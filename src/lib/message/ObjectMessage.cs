using System;
using System.IO;
using System.Xml.Serialization;

namespace lib.message
{
	/// <summary>An object argument of a marshalled call, carried as its XML (XmlSerializer), so its class needs a public parameterless constructor.</summary>
	[Serializable]
	public class ObjectMessage : IMarshalableMessage
	{
		private string m_xml;

		public ObjectMessage()
		{
		}

		public ObjectMessage(object a_value)
		{
			setValue(a_value);
		}

		public void setValue(object a_value)
		{
			StringWriter l_writer = new StringWriter();
			new XmlSerializer(a_value.GetType()).Serialize(l_writer, a_value);
			m_xml = l_writer.ToString();
		}

		public T getValue<T>()
		{
			return (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(m_xml));
		}
	}
}

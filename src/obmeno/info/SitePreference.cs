using System;
using System.Xml.Serialization;

namespace obmeno.info
{
  ///* Overview	: Simple site preference of Primary and Backup server. Information store in a collection 
  // * to avoid connection and use one connection source only. 
  [Serializable()]
  [XmlRoot("servers")]
  public class SitePreference
  {
    /// <summary>
    /// Serialized as a servers element with primary and backup child elements. An element absent
    /// from the XML leaves its property null.
    /// </summary>
    private string m_primary;
    [XmlElement("primary")]
    public string primary
    {
      get
      {
        return m_primary;
      }
      set
      {
        m_primary = value;
      }
    }

    private string m_backup;
    [XmlElement("backup")]
    public string backup
    {
      get
      {
        return m_backup;
      }
      set
      {
        m_backup = value;
      }
    }
  }
}

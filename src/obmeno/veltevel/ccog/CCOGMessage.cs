/*
 * CCOG message type built on AMSMessage, with a constructor that records a message id and
 * overrides of the base creation and serialization members.
 */
using System;

using System.Text;
using System.Xml.Serialization;

namespace obmeno.veltevel.ccog
{
  [Serializable()]
  public class CCOGMessage : obmeno.veltevel.ams.AMSMessage
  {
    /// <summary>
    /// The new modifier hides the base encoding, so code that reads it through AMSMessage still
    /// gets the base value, not code page 1252.
    /// </summary>
    public new static System.Text.Encoding DEFAULT_ENCODING = System.Text.Encoding.GetEncoding(1252);

    public CCOGMessage()
      : base()
    {
    }

    public CCOGMessage(string a_msg_id)
    {
      this.msg_id = a_msg_id;
    }

    public static CCOGMessage create(byte[] a_data)
    {
      return null;
    }

    private static CCOGMessage create(byte[] a_data, int a_index, int a_count)
    {
      return null;
    }

    public override byte[] toByteArray()
    {
      return null;
    }

    public void setSysMsgText(string a_txt)
    {

    }

    public string getSysMsgText()
    {
      return null;
    }
  }
}

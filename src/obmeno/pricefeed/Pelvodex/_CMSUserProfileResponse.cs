/*
 * Shapes for user data: a response carrying a count and an ArrayList of entries, and a user record
 * that converts to and from dictionaries keyed by username and password.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace obmeno.pricefeed.Pelvodex
{
  /// <summary>
  /// From app server
  /// </summary>
  public class CMSUserProfileResponse
  {
    public int re;
    public int cnt;
    public ArrayList u;
  }
  /// <summary>
  /// From app server
  /// </summary>
  public class CMSUser
  {
    public String username;
    public String password;
    public int re;
    public ArrayList ex;

    /// <summary>
    /// Only the two credentials go into the table; re and ex are left out.
    /// </summary>
    public Hashtable toHashTable()
    {
      Hashtable table = new Hashtable();
      table["username"] = this.username;
      table["password"] = this.password;
      return table;
    }

    /// <summary>
    /// Throws if either key is missing or its value is null.
    /// </summary>
    public static CMSUser fromDictionary(Dictionary<string, object> a_dict)
    {
      CMSUser cmsUser = new CMSUser();
      cmsUser.username = a_dict["username"].ToString();
      cmsUser.password = a_dict["password"].ToString();
      return cmsUser;
    }
  }//Class

}//Namespace

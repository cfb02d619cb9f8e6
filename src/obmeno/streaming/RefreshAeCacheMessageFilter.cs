/*
 * Stateless serializable streaming filter whose filter method accepts every message by always
 * returning true.
 */
using System;

using lib.streaming;

namespace obmeno.streaming
{
  [Serializable]
  public class RefreshAeCacheMessageFilter : StreamingFilter
  {
    public RefreshAeCacheMessageFilter()
      : base()
    { }

    public override bool filter(StreamingMessage a_obj)
    {
      return (true);
    }
  }
}

/*
 * Serializable streaming filter whose filter method returns true for every message, so none is
 * rejected.
 */
using System;
using lib.streaming;

namespace obmeno.streaming {
  [Serializable]
  public class RCAlertFilter : StreamingFilter {

    public RCAlertFilter()
      : base() {
      // pass
    }

    public override bool filter(StreamingMessage a_obj) {
      return (true);
    }
  }
}

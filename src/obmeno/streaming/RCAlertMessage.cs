/*
 * Serializable streaming message that holds the RCResults passed to its constructor in a public
 * field.
 */
using System;
using obmeno.riskcontrol;
using lib.streaming;

namespace obmeno.streaming {
  [Serializable]
  public class RCAlertMessage : StreamingMessage {
    public RCResults data;

    public RCAlertMessage(RCResults a_data)
      : base() {
      data = a_data;
    }
  }
}

using System;

namespace obmeno.veltevel.oapi
{
  /// <summary>
  /// The options an OAPI session starts with (passed to IOAPIController.startOAPI); the server reads them.
  /// </summary>
  [Serializable()]
  public class OAPIStartupOption
  {
  }
}

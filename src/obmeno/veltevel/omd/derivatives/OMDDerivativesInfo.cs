/*
 * Declares OMDDerivativesInfo, a class with no members, in the derivatives market data namespace.
 */
using System.Xml.Serialization;

namespace obmeno.veltevel.omd.derivatives
{
  public class OMDDerivativesInfo
  {
  }
}

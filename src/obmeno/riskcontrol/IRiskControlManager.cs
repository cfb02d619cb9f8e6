/*
 * Declares one member, which takes an RCResults value to process.
 */
namespace obmeno.riskcontrol
{
    public interface IRiskControlManager
    {
        void PrcessRCResultData(RCResults aResult);
    }
}

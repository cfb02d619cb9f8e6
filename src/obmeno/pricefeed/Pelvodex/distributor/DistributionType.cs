namespace obmeno.pricefeed.Pelvodex.distributor
{
    /// <summary>
    /// Multicast is pinned to 0 and TCP follows as 1.
    /// </summary>
    public enum DistributionType
    {
        Multicast = 0,   // Send out to Multicast
        TCP
    } ;
}

namespace KCF600
{
    /// <summary>
    /// Values of transmitOccured: TransferByBACnet marks a configuration changed and not yet
    /// transmitted to its controller.
    /// </summary>
    public static class DataOperation
    {
        public const int TransferByBACnet = 1;
    }
}

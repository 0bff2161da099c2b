namespace ClientSocketGUI.Filters.Constants
{
    /// <summary>
    /// Values of the archive query's type filter besides the WMO types.
    /// </summary>
    public static class DbMessageFilterConstants
    {
        /// <summary>
        /// The messages the archive could not parse; asked only of the global archive.
        /// </summary>
        public const string FailedMessagesType = "FAILED";
    }
}

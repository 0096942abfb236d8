namespace BraveNor.LIMS.DAL.Resources
{
    /// <summary>
    /// Stored procedure names looked up by the factories that do not write them as literals.
    /// </summary>
    internal static class Resources
    {
        internal const string getClientMappingByBelongsToAndByClientID = "GetClientMappingByBelongsToAndByClientID";
    }
}

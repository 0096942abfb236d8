namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Names of the stored procedures called by the GetPrecisionParameterSearch factories.
    /// </summary>
    internal static class GetPrecisionParameterSearchStoredProcedures
    {
        public const string GetPrecisionParameterSearch = "GetPrecisionParameterSearch";
    }
}

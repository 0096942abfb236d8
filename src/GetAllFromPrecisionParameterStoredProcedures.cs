namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Names of the stored procedures called by the GetAllFromPrecisionParameter factories.
    /// </summary>
    internal static class GetAllFromPrecisionParameterStoredProcedures
    {
        public const string GetAllFromPrecisionParameter = "GetAllFromPrecisionParameter";
    }
}

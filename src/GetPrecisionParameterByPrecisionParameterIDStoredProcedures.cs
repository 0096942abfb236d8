namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Names of the stored procedures called by the GetPrecisionParameterByPrecisionParameterID factories.
    /// </summary>
    internal static class GetPrecisionParameterByPrecisionParameterIDStoredProcedures
    {
        public const string GetPrecisionParameterByPrecisionParameterID = "GetPrecisionParameterByPrecisionParameterID";
    }
}

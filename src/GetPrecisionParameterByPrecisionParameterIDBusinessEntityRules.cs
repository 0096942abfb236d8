namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Parameter names of the GetPrecisionParameterByPrecisionParameterID procedure and the properties they map to.
    /// </summary>
    internal static class GetPrecisionParameterByPrecisionParameterIDBusinessEntityRules
    {
        public const string PrecisionParameterIDParameter = "PrecisionParameterID";
        public const string PrecisionParameterIDProperty = "PrecisionParameterID";
    }
}

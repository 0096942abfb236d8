namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Names of the stored procedures called by the PrecisionParameterSetting factories.
    /// </summary>
    internal static class PrecisionParameterSettingStoredProcedures
    {
        public const string UpdatePrecisionParameterSetting = "UpdatePrecisionParameterSetting";
    }
}

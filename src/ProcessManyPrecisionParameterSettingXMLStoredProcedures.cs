namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Names of the stored procedures called by the ProcessManyPrecisionParameterSettingXML factories.
    /// </summary>
    internal static class ProcessManyPrecisionParameterSettingXMLStoredProcedures
    {
        public const string ProcessManyPrecisionParameterSettingXML = "ProcessManyPrecisionParameterSettingXML";
    }
}

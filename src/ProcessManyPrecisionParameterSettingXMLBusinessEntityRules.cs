namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Parameter names of the ProcessManyPrecisionParameterSettingXML procedure and the properties they map to.
    /// </summary>
    internal static class ProcessManyPrecisionParameterSettingXMLBusinessEntityRules
    {
        public const string XMLParameter = "XML";
        public const string XMLProperty = "XML";
    }
}

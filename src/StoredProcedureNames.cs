namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Names of the stored procedures called by the NameValueSetDetail and JobStatusHistory factories and JobUpdateTFDEFDFactory.
    /// </summary>
    internal static class StoredProcedureNames
    {
        public const string DeleteNameValueSetDetail = "DeleteNameValueSetDetail";
        public const string GetAllFromNameValueSetDetail = "GetAllFromNameValueSetDetail";
        public const string GetNameValueSetDetailByNameValueSetDetailID = "GetNameValueSetDetailByNameValueSetDetailID";
        public const string GetNameValueSetDetailSearch = "GetNameValueSetDetailSearch";
        public const string InsertJobStatusHistory = "InsertJobStatusHistory";
        public const string UpdateJobStatusHistory = "UpdateJobStatusHistory";
        public const string UpdateJobTFDEFD = "UpdateJobTFDEFD";
    }
}

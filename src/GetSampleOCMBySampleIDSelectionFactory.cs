/*
 * Builds the GetSampleOCMBySampleID command, passing the Int64 key as the SampleID input parameter
 * with type DbType.Int64. The mapper maps that one parameter name back to the SampleID property.
 * Any other name, including one that differs only in case, throws ArgumentException.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System;
    using System.Globalization;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    /// <summary>
    /// Selection Factory to retrive by object.
    /// </summary>
    internal sealed class GetSampleOCMBySampleIDSelectionFactory : ISelectionFactory<Int64>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory Members
        public System.Data.Common.DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, Int64 SampleID)
        {
            System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("GetSampleOCMBySampleID");
            // Int64 is a value type, so a key is always sent; a SampleID of 0 goes to the
            // procedure as 0, never as NULL.
            db.AddInParameter(dbCommand, "SampleID", DbType.Int64, SampleID);
            return dbCommand;
        }
        #endregion

        #region IDbToBusinessEntityNameMapper
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "SampleID")
            {
                return "SampleID";
            }

            // The formatted resource text becomes the exception message, and the rejected name
            // becomes its ParamName.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion
    }
}

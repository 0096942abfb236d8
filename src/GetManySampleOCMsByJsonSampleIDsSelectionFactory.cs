/*
 * Builds a GetManySampleOCMsByJsonSampleIDs stored procedure command with one string input,
 * jsonSampleIDs, which receives the caller's string unchanged; nothing here parses or checks it.
 * The mapper accepts only that exact, case-sensitive name and returns it unchanged.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System;

    /// <summary>
    /// Selection Factory to retrive by string.
    /// </summary>
    public class GetManySampleOCMsByJsonSampleIDsSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory Members
        public System.Data.Common.DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, string idObject)
        {
            System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("GetManySampleOCMsByJsonSampleIDs");
            db.AddInParameter(dbCommand, "jsonSampleIDs", DbType.String, idObject);
            return dbCommand;
        }
        #endregion

        #region IDbToBusinessEntityNameMapper
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "jsonSampleIDs")
            {
                return "jsonSampleIDs";
            }

            // Any other name throws, and here dbParameter becomes the exception message rather
            // than its ParamName.
            throw new ArgumentException(dbParameter);
        }
        #endregion
    }
}

/*
 * Builds the DeleteSampleMill stored procedure command with the row ID as its only Int32 input,
 * and maps that one parameter name back for error reporting.
 */
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class SampleMillDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {

        #region Construct Delete Command

        /// <summary>
        /// The ID is not checked; a value that matches no row is left for the procedure to handle.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, int sampleMillID)
        {

            DbCommand dbCommand = db.GetStoredProcCommand("DeleteSampleMill");
            db.AddInParameter(dbCommand, "sampleMillID", System.Data.DbType.Int32, sampleMillID);

            return dbCommand;
        }

        #endregion Construct Delete Command

        #region Map Database Parameter to Business Entity Property

        /// <summary>
        /// Returns the name "sampleMillID" exactly as given. Any other name throws an
        /// ArgumentException whose message is the parameter name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "sampleMillID":
                    return "sampleMillID";
                default:
                    throw new System.ArgumentException(dbParameter);
            }
        }

        #endregion Map Database Parameter to Business Entity Property

    }
}

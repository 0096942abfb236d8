using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess;
using Microsoft.Practices.EnterpriseLibrary.Data;
#region Navigation
// Class GetSampleCategoryBySampleCategoryIDSelectionFactory  - line 16
// Constructor GetSampleCategoryBySampleCategoryIDSelectionFactory() - line 18
// Method ConstructSelectCommand(Database, int) - line 20
// Method MapDbParameterToBusinessEntityProperty(System.string) - line 28
#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Builds the "GetSampleCategoryBySampleCategoryID" call.
    /// </summary>
    internal sealed class GetSampleCategoryBySampleCategoryIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper 
    {
        #region ISelectionFactory Members

        /// <summary>
        /// No parameter is added here, so sampleCategoryID does not reach the procedure through
        /// this command.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, int sampleCategoryID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetSampleCategoryBySampleCategoryID");

            return dbCommand;
        }
        #endregion



        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Only "sampleCategoryID" is known and maps to itself; other names throw
        /// ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
				case "sampleCategoryID": return "sampleCategoryID";

				default: throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}

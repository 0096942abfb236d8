using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess;
using Microsoft.Practices.EnterpriseLibrary.Data;
#region Navigation
// Class GetSampleCategoryByLocationIDSelectionFactory  - line 16
// Constructor GetSampleCategoryByLocationIDSelectionFactory() - line 18
// Method ConstructSelectCommand(Database, int) - line 20
// Method MapDbParameterToBusinessEntityProperty(System.string) - line 28
#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Builds the "GetSampleCategoryByLocationID" call.
    /// </summary>
    internal sealed class GetSampleCategoryByLocationIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper 
    {
        #region ISelectionFactory Members

        /// <summary>
        /// No parameter is added here, so locationID does not reach the procedure through this
        /// command.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, int locationID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetSampleCategoryByLocationID");

            return dbCommand;
        }
        #endregion



        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Only "locationID" is known, and it maps to itself in the same casing; anything else
        /// throws ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
				case "locationID": return "locationID";

				default: throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}

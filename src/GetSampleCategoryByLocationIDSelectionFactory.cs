using System;
using System.Data;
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
        /// The locationID is passed to the procedure as the "locationID" parameter of this
        /// command.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, int locationID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetSampleCategoryByLocationID");
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, locationID);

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

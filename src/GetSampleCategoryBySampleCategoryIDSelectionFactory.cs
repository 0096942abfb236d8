/*
 * Builds the command that fetches one sample category by its key. It also maps that command's
 * single parameter name back to an entity member name when database errors are translated.
 */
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
    internal sealed class GetSampleCategoryBySampleCategoryIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper 
    {
        #region ISelectionFactory Members

        /// <summary>
        /// Adds sampleCategoryID as the procedure's key parameter.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, int sampleCategoryID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetSampleCategoryBySampleCategoryID");
            db.AddInParameter(dbCommand, "sampleCategoryID", System.Data.DbType.Int32, sampleCategoryID);

            // The command is returned unexecuted; running it is left to the caller.
            return dbCommand;
        }
        #endregion



        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
				// The match is case-sensitive and returns the name unchanged. Any other string,
				// even one differing only in case, throws ArgumentException with that string as
				// its message.
				case "sampleCategoryID": return "sampleCategoryID";

				default: throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}

/*
 * Builds the DeleteSampleCategory command, whose only input is the key of the category to remove,
 * and maps that key's parameter name for error translation.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess;
using Microsoft.Practices.EnterpriseLibrary.Data;
#region Navigation
// Class SampleCategoryDeleteFactory  - line 16
// Constructor SampleCategoryDeleteFactory() - line 18
// Method ConstructDeleteCommand(Database, int) - line 20
// Method MapDbParameterToBusinessEntityProperty(System.string) - line 28
#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class SampleCategoryDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper 
    {
        #region IDeleteFactory Members

        public DbCommand ConstructDeleteCommand(Database db, int sampleCategoryID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteSampleCategory");
            
			// The key goes in as Int32 with no range check, so zero or negative keys reach the
			// procedure unchanged.
			db.AddInParameter(dbCommand, "sampleCategoryID", DbType.Int32, sampleCategoryID);

            return dbCommand;
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
				// Only this exact, case-sensitive name maps, and it maps to itself. Anything else
				// throws ArgumentException carrying the name as its message.
				case "sampleCategoryID": return "sampleCategoryID"; 
                
				default: throw new ArgumentException(dbParameter);
            }
        }

        #endregion


    }
}

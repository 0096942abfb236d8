/*
 * Supplies the command that lists every sample category: the parameterless
 * GetAllFromSampleCategory stored procedure. The identity argument is ignored.
 */
using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess;
using Microsoft.Practices.EnterpriseLibrary.Data;
#region Navigation
// Class GetAllFromSampleCategorySelectionFactory  - line 16
// Constructor GetAllFromSampleCategorySelectionFactory() - line 18
// Method ConstructSelectCommand(Database, NullableIdentity) - line 20
// Method MapDbParameterToBusinessEntityProperty(System.string) - line 25
#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromSampleCategorySelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper 
    {
        #region ISelectionFactory Members

        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromSampleCategory");
        }
        #endregion



        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The command carries no parameters, so no name can be mapped, and every input is
            // rejected with ArgumentException carrying that input as its message.
            throw new ArgumentException(dbParameter);
        }

        #endregion
    }
}

using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess.BusinessEntities.RolloverRepositoryArtifacts
{
    /// <summary>
    /// Select factory for a rollover record, keyed by an Int32 identity.
    /// </summary>
    internal sealed class GetRolloverByRollerIDSelectionFactory : ISelectionFactory<Int32>
    {
        #region ISelectionFactory<int> Members

        public DbCommand ConstructSelectCommand(Database db, Int32 rolloverID)
        {
            DbCommand command = db.GetStoredProcCommand("GetRolloverByRollerID");
            return command;
        }

        #endregion
        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only "rolloverID" maps, unchanged. Any other parameter name throws ArgumentException
            // with the name as its message.
            if (dbParameter == "rolloverID")
                return "rolloverID";
            else
                throw new ArgumentException(dbParameter);
        }
        #endregion
    }
}

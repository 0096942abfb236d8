/*
 * Builds the read command for one rollover record without running it. It wraps the
 * "GetRolloverByRollerID" stored procedure, and its mapper accepts only the one parameter that
 * this command binds.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess.RolloverRepositoryArtifacts
{
    internal sealed class GetRolloverByRollerIDSelectionFactory : ISelectionFactory<Int32>
    {
        #region ISelectionFactory<int> Members

        public DbCommand ConstructSelectCommand(Database db, Int32 rolloverID)
        {
            DbCommand command = db.GetStoredProcCommand("GetRolloverByRollerID");
            // The ID argument is bound as Int32 under the name "rollerID", not "rolloverID", so
            // the mapper below checks that name.
            db.AddInParameter(command, "rollerID", System.Data.DbType.Int32, rolloverID);
            return command;
        }

        #endregion
        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only "rollerID" maps, unchanged. Any other parameter name throws ArgumentException
            // with the name as its message.
            if (dbParameter == "rollerID")
                return "rollerID";
            else
                throw new ArgumentException(dbParameter);
        }
        #endregion
    }
}

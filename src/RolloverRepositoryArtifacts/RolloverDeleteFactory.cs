/*
 * Builds the command that deletes one rollover. It wraps the "DeleteRollover" stored procedure and
 * binds the ID as an Int32 input, but does not run it.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess.RolloverRepositoryArtifacts
{
    internal sealed class RolloverDeleteFactory : IDeleteFactory<Int32>
    {

        #region IDeleteFactory<int> Members

        public DbCommand ConstructDeleteCommand(Database db, Int32 rollerID)
        {
            DbCommand command = db.GetStoredProcCommand("DeleteRollover");
            // Named "rollerID", the same as in the rollover select factory and the only name the
            // mapper below accepts.
            db.AddInParameter(command, "rollerID", DbType.Int32, rollerID);

            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only "rollerID" maps. Other names throw ArgumentException.
            if (dbParameter == "rollerID")
                return "rollerID";
            else
                throw new ArgumentException(dbParameter);
        }

        #endregion
    }
}

/*
 * Builds the read command for one mill. It wraps the "GetMillByMillID" stored procedure and binds
 * the given ID as its only input, without running it.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess.MillRepositoryArtifacts
{
    internal sealed class GetMillByMillIDSelectionFactory : ISelectionFactory<Int32>
    {
        #region ISelectionFactory<int> Members

        public DbCommand ConstructSelectCommand(Database db, Int32 millID)
        {
            DbCommand command = db.GetStoredProcCommand("GetMillByMillID");
            // The parameter is named "millID", the one name the mapper below accepts.
            db.AddInParameter(command, "millID", System.Data.DbType.Int32, millID);
            return command;
        }

        #endregion
        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only "millID" maps, unchanged. Any other name throws ArgumentException, with that
            // name as the message.
            if (dbParameter == "millID")
                return "millID";
            else
                throw new ArgumentException(dbParameter);
        }
        #endregion
    }
}

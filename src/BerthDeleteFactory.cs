/*
 * Builds the command that deletes one berth through the DeleteBerth stored procedure, with the
 * berth ID as its only input. It also maps that one parameter name back when the procedure rejects
 * the delete.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class BerthDeleteFactory : IDeleteFactory<System.Int32>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory<int> Members

        public DbCommand ConstructDeleteCommand(Database db, System.Int32 berthID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteBerth");
            db.AddInParameter(dbCommand, "berthID", DbType.Int32, berthID);
            return dbCommand;
        }

        #endregion

        public BerthDeleteFactory()
        {
        }

        #region IDbToBusinessEntityNameMapper Members

        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            switch (dbParameter)
            {
                case "berthID":
                    return "berthID";
                // Only "berthID" is recognised, and it comes back unchanged. Any other name raises
                // ArgumentException with the name as its message.
                default: throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}

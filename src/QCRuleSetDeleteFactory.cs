/*
 * Builds the DeleteQCRuleSet stored procedure command, whose only input is the Int32 ID of the
 * rule set to delete.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class QCRuleSetDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        public QCRuleSetDeleteFactory()
        {
        }

        public DbCommand ConstructDeleteCommand(Database db, int qCRuleSetID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteQCRuleSet");
            db.AddInParameter(dbCommand, "qCRuleSetID", DbType.Int32, qCRuleSetID);
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the ID parameter sent above maps, to the same name; every other name raises
            // ArgumentException.
            if (dbParameter == "qCRuleSetID")
                return "qCRuleSetID";
            throw new ArgumentException(dbParameter);
        }
    }
}

/*
 * Builds the command for the GetQCRuleSetByQCRuleSetID stored procedure, passing the requested ID
 * as its only Int32 input parameter.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetQCRuleSetByQCRuleSetIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        public GetQCRuleSetByQCRuleSetIDSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, int qCRuleSetID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetQCRuleSetByQCRuleSetID");
            db.AddInParameter(dbCommand, "qCRuleSetID", DbType.Int32, qCRuleSetID);
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the one parameter this class sends can be mapped, and it maps to the same name.
            // Any other name raises ArgumentException with that name as the message.
            if (dbParameter == "qCRuleSetID")
                return "qCRuleSetID";
            throw new ArgumentException(dbParameter);
        }
    }
}

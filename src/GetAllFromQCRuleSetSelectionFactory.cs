/*
 * Builds the command for the GetAllFromQCRuleSet stored procedure, which takes no parameters; the
 * identity argument is ignored.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Diagnostics.CodeAnalysis;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromQCRuleSetSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetAllFromQCRuleSetSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromQCRuleSet");
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The command has no parameters to map, so every name raises ArgumentException with
            // that name as the message.
            throw new ArgumentException(dbParameter);
        }
    }
}

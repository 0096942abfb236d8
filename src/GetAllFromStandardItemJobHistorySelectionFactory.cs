/*
 * Builds the command for the parameterless GetAllFromStandardItemJobHistory procedure; the
 * NullableIdentity argument is accepted but never read.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromStandardItemJobHistorySelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromStandardItemJobHistory");
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // With no parameters to map, every name falls to the default case and throws an
            // ArgumentException that carries that name.
            switch (dbParameter)
            {
                default:
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}

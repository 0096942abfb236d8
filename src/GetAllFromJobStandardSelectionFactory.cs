/*
 * Supplies the command for the list-all query. The procedure takes no parameters, so the
 * NullableIdentity argument is never read. The mapper rejects every name by throwing
 * ArgumentException that carries the name.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromJobStandardSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetAllFromJobStandardSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromJobStandard");
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new System.ArgumentException(dbParameter);
        }
    }
}

/*
 * Supplies the GetAllFromAudit stored-procedure command, which takes no parameters, so the
 * identity argument is ignored. With no parameters to translate, the name mapper throws
 * ArgumentException for every name and uses the name as the message.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.Common;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromAuditSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<NullableIdentity> Members
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromAudit");
        }
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new ArgumentException(dbParameter);
        }
        #endregion
    }
}

/*
 * Supplies a stored-procedure command with no parameters for reading NormaliseSetDetail rows,
 * ignoring the NullableIdentity it is given. Because no parameter exists, the mapper rejects every
 * name with an ArgumentException whose message is that name.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromNormaliseSetDetailSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper {
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity) {
            return db.GetStoredProcCommand("GetAllFromNormaliseSetDetail");
        }
        #region MapDbParameterToBusinessEntityProperty
        public string MapDbParameterToBusinessEntityProperty(string dbParameter) {
            throw new ArgumentException(dbParameter);
        }
        #endregion
    }
}

/*
 * Builds the parameterless command for the all-rows procedure and ignores its NullableIdentity
 * argument. Its mapper has no names to map and throws ArgumentException for any parameter. That
 * exception escapes HandleSqlException in place of a validation exception.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromClientContactToAddressSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory Members

        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {

            return db.GetStoredProcCommand("GetAllFromClientContactToAddress");
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {

            throw new ArgumentException(
                        string.Format(CultureInfo.CurrentCulture,
                        BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);

        }
        #endregion
    }
}

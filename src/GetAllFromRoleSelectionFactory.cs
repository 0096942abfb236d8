/*
 * Supplies the command for fetching every role: a call to the GetAllFromRole stored procedure with
 * no parameters.
 */
using System;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromRoleSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetAllFromRoleSelectionFactory()
        {
        }
        /// <summary>
        /// The NullableIdentity argument is not read; it only fills the generic selection
        /// signature.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromRole");
        }

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// The procedure takes no parameters, so there is nothing to map, and every call throws an
        /// ArgumentException naming the given parameter.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion
    }
}

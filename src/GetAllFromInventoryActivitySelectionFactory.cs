/*
 * Builds the stored-procedure command that fetches all inventory-activity rows; it takes no filter
 * values.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromInventoryActivitySelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<NullableIdentity> Members

        /// <summary>
        /// The nullableIdentity argument is ignored and no parameters are added, so every call
        /// yields the same parameterless command.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromInventoryActivity");
        }

        #endregion
        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The command has no parameters, so every name is rejected: this always throws, with
            // the resource message and the given name as the ArgumentException's parameter name.
            throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion
    }
}

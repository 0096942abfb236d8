/*
 * Builds the parameterless command that lists all search settings and, because that command has no
 * parameters, refuses to map any parameter name.
 */
using System;
using System.Globalization;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// SearchSetting Get All From SearchSetting SelectionFactory
    /// </summary>
    internal sealed class GetAllFromSearchSettingSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
        #region ISelectionFactory<NullableIdentity> Members

        /// <summary>
        /// nullableIdentity is not read, so any value, including null, yields the same command.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromSearchSetting");
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Throws for every input, so a parameter name reported by the database is never translated
        /// into a property name here.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion
    }
}

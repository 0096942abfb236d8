#region Using Directives

using System;
using System.Globalization;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

#endregion //Using Directives

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// GetAllFromResultSpecSelectionFactory Selection Factory.
    /// </summary>
    internal sealed class GetAllFromResultSpecSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<NullableIdentity> Members

        /// <summary>
        /// Constructs a select command for <see cref="resultspec"/> object.
        /// </summary>
        /// <param name="db">Database object.</param>
        /// <returns>DbCommand object.</returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // GetAllFromResultSpec takes no parameters, so the identity argument is ignored.
            string sqlCmd = @"GetAllFromResultSpec";

            return db.GetStoredProcCommand(sqlCmd);
        }
        #endregion //ISelectionFactory<NullableIdentity> Members

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps database parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">Database parameter to map.</param>
        /// <returns>Business Entity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion //IDbToBusinessEntityNameMapper Members
    }
}

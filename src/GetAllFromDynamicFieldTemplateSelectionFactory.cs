using System;
using System.Globalization;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Provides an implementation for constructing an IDbCommand instance
    /// for executing a GetAllFromDynamicFieldTemplate stored procedure.
    /// </summary>
    internal sealed class GetAllFromDynamicFieldTemplateSelectionFactory : ISelectionFactory<NullableIdentity>,
                                                                            IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory Members

        /// <summary>
        /// Constructs the select command.
        /// </summary>
        /// <param name="db">The db.</param>
        /// <returns></returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The procedure takes no parameters, so nullableIdentity is never read and any value,
            // null included, is accepted.
            return db.GetStoredProcCommand("GetAllFromDynamicFieldTemplate");
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps the database parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        /// <returns></returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The command has no parameters, so every name is rejected with an ArgumentException.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}

/*
 * Supplies the command for the GetAllFromAddressToPhoneEmail stored procedure, which is given no
 * parameters. It serves as an ISelectionFactory keyed by NullableIdentity.
 */
using System;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Represents GetAllFromAddressToPhoneEmail stored procedure
    /// </summary>
    internal sealed class GetAllFromAddressToPhoneEmailSelectionFactory : ISelectionFactory<NullableIdentity>
    {
        #region ISelectionFactory Members

        /// <summary>
        /// Constructs the database command object
        /// </summary>
        /// <param name="db">Database</param>
        /// <returns>Database command</returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The identity argument is not read, and the command carries no parameters.
            return db.GetStoredProcCommand("GetAllFromAddressToPhoneEmail");
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // With no parameters to map, every name, null included, throws ArgumentException.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}

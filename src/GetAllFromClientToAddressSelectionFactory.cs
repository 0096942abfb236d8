/*
 * Supplies the command that lists every client-to-address row, adding no parameters. The
 * repository passes in a fresh NullableIdentity, which this factory never reads. Because the
 * command has no parameters, its mapper recognises no names at all.
 */
using System;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{  
    /// <summary>
    /// SelectionFactory - GetAllFromClientToAddress
    /// </summary>
    internal sealed class GetAllFromClientToAddressSelectionFactory : ISelectionFactory<NullableIdentity>
    {
        #region ISelectionFactory Members

        /// <summary>
        /// ConstructSelectCommand
        /// </summary>
        /// <param name="db">Database</param>
        /// <param name="nullableIdentity">NullableIdentity</param>
        /// <returns>DbCommand</returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The nullableIdentity argument is ignored; only the procedure name is set on the
            // command.
            return db.GetStoredProcCommand("GetAllFromClientToAddress");
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// MapDbParameterToBusinessEntityProperty
        /// </summary>
        /// <param name="dbParameter">DbParameter</param>
        /// <returns>Entity</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Every name throws; if the repository's validation handler reached this mapper, this
            // ArgumentException would surface instead of a validation exception.
            throw new System.ArgumentException(
                string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                dbParameter);
        }
        #endregion IDbToBusinessEntityNameMapper Members
    }
}

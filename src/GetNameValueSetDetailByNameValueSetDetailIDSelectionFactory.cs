/*
 * Builds the stored-procedure command that fetches one NameValueSetDetail by its integer ID. It
 * also maps that procedure's parameter name back to a property name for validation errors.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;  


namespace BraveNor.LIMS.DAL.DataAccess
{
    sealed class GetNameValueSetDetailByNameValueSetDetailIDSelectionFactory : ISelectionFactory<Int32>, IDbToBusinessEntityNameMapper
    {
        #region "ISelectionFactory Members"

        /// <summary>
        /// Constructs a select command to select data on an NameValueSetDetail
        /// </summary>
        /// <param name="db">The database to create the command for</param>
        /// <returns>The constructed command.</returns>
        public DbCommand ConstructSelectCommand(Database db, Int32 nameValueSetDetailID)
        {
            DbCommand command = db.GetStoredProcCommand(StoredProcedureNames.GetNameValueSetDetailByNameValueSetDetailID);
            // The ID is the procedure's only parameter. It is sent as a 32-bit integer under the
            // shared DatabaseParameterNames key.
            db.AddInParameter(command, DatabaseParameterNames.NameValueSetDetailID, DbType.Int32, nameValueSetDetailID);
            return command;
        }
        #endregion


        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the ID parameter is recognised, and it maps to a name identical to itself. Any
            // other name raises ArgumentException, with that name given as the parameter name.
            if (dbParameter == DatabaseParameterNames.NameValueSetDetailID) 
                return DatabaseParameterNames.NameValueSetDetailID;
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion







    }
}

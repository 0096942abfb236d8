using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;  


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Delete factory for <see cref="NameValueSetDetail"/> Objects
    /// </summary>
    sealed class NameValueSetDetailDeleteFactory : IDeleteFactory<Int32>, IDbToBusinessEntityNameMapper
    {
        #region "IDeleteFactory<NameValueSetDetail> Members"

        /// <summary>
        /// Constructs a delete command for a NameValueSetDetail object
        /// </summary>
        /// <param name="db">The database to create the command for</param>
        /// <param name="nameValueSetDetailID">The ID of the NameValueSetDetail to delete</param>
        /// <returns>The constructed delete command.</returns>        
        public DbCommand ConstructDeleteCommand(Database db, Int32 nameValueSetDetailID)
        {
            DbCommand command = db.GetStoredProcCommand(StoredProcedureNames.DeleteNameValueSetDetail);
            db.AddInParameter(command, DatabaseParameterNames.NameValueSetDetailID, DbType.Int32, nameValueSetDetailID);
            return command;
        }
        #endregion


        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Only the ID parameter is known to this mapper; any other name throws ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == DatabaseParameterNames.NameValueSetDetailID) 
                return DatabaseParameterNames.NameValueSetDetailID;
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}

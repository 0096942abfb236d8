using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Responsible for two essential tasks: preparing a DbCommand object and mapping
    /// between database parameters and object properties. This is an implementation of
    /// IDeleteFactory and IDbToBusinessEntityNameMapper specialized for the DeleteSubItems
    /// stored procedure.
    /// <param name="subItemsID">
    /// Represents the @SubItemsID parameter of the stored procedure.
    /// </param>
    /// </summary>
    internal sealed class SubItemsDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region Methods

        /// <summary>
        /// Builds the delete command for a single SubItemsID.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, int subItemsID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteSubItems");

            db.AddInParameter(dbCommand, "SubItemsID", DbType.Int32, subItemsID);

            return dbCommand;
        }

        /// <summary>
        /// Only "SubItemsID" maps; a validation error that names any other parameter ends in an
        /// ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameterName)
        {
            switch (dbParameterName)
            {
                case "SubItemsID":
                    return "SubItemsID";

                default:
                    throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameterName);
            }
        }
        #endregion
    }
}

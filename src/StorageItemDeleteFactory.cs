/*
 * Builds the command that deletes one storage item by its integer ID through a stored procedure.
 * It also maps that procedure's single parameter name back to the entity property when a database
 * error must be reported against it.
 */
using System;
using System.Data;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Provides support for deleting <see cref="StorageItem"/> objects from the database.
    /// </summary>
	internal sealed class StorageItemDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
	{
        #region Constructors

        public StorageItemDeleteFactory() {}

        #endregion

        #region IDeleteFactory<int> Members

        public DbCommand ConstructDeleteCommand(Database db, int StorageItemID)
        {
			DbCommand command = db.GetStoredProcCommand("DeleteStorageItem");

			db.AddInParameter(command, "StorageItemID", DbType.Int32, StorageItemID);

			return command;
		}

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			switch(dbParameter)
			{
				// The match is exact and case-sensitive, so only this spelling maps; any other
				// name reaches the ArgumentException below.
				case "StorageItemID":
					return "StorageItemID";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
        }

        #endregion
    }
}

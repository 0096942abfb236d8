/*
 * Builds the command that deletes one storage material type through the DeleteStorageMaterialType
 * procedure. It also maps its single parameter name back to StorageMaterialTypeID.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class StorageMaterialTypeDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// Only the command is built here; running it is left to the caller, and no check is made
		/// that the ID exists.
		/// </summary>
		public DbCommand ConstructDeleteCommand(Database db, int storageActionID)
		{
			DbCommand command = db.GetStoredProcCommand("DeleteStorageMaterialType");			
					
            // The ID is sent as the procedure's key parameter, storageMaterialTypeID.
            db.AddInParameter(command, "storageMaterialTypeID", DbType.Int32, storageActionID);
			return command;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// storageMaterialTypeID, the one name the command sends, is the only name accepted;
			// any other name throws ArgumentException.
			switch (dbParameter)
			{
				case "storageMaterialTypeID":
                    return "StorageMaterialTypeID";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}

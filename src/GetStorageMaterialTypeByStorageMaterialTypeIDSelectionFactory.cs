/*
 * Builds the command that fetches one storage material type by ID through the
 * GetStorageMaterialTypeByStorageMaterialTypeID procedure, with a name mapper for its parameters.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetStorageMaterialTypeByStorageMaterialTypeIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
	{
		public DbCommand ConstructSelectCommand(Database db, int storageMaterialTypeID)
		{
			DbCommand command = db.GetStoredProcCommand("GetStorageMaterialTypeByStorageMaterialTypeID");			
					
            // The int cannot be null, so a value is always sent; 0 goes through unchanged.
            db.AddInParameter(command, "storageMaterialTypeID", DbType.Int32, storageMaterialTypeID);
			return command;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Only storageActionID is accepted, and it is returned unchanged. Any other name
			// throws, storageMaterialTypeID included.
			switch (dbParameter)
			{
				case "storageActionID":
                    return "storageActionID";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}

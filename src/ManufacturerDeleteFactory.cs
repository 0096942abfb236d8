/*
 * Builds the DeleteManufacturer stored-procedure command for one ID and maps its single parameter
 * name so errors can be reported against it.
 */
using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class ManufacturerDeleteFactory : IDeleteFactory<Int32>, IDbToBusinessEntityNameMapper
	{
		public System.Data.Common.DbCommand ConstructDeleteCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, Int32 ManufacturerID)
		{
			DbCommand command = db.GetStoredProcCommand("DeleteManufacturer");
			db.AddInParameter(command, "ManufacturerID", System.Data.DbType.Int32, ManufacturerID);
			return command;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "ManufacturerID":
					return "ManufacturerID";
			}
			// Only 'ManufacturerID', spelled with a capital first letter as in the command, is
			// recognised; any other name throws ArgumentException.
			throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}

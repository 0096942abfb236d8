/*
 * Builds the command for the GetManufacturerByManufacturerID stored procedure, with the ID as its
 * one Int32 input, and maps that parameter's name back to the entity property so errors can be
 * reported against it.
 */
using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetManufacturerByManufacturerIDSelectionFactory : ISelectionFactory<Int32>, IDbToBusinessEntityNameMapper
	{
		public System.Data.Common.DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, Int32 ManufacturerID)
		{
			DbCommand command = db.GetStoredProcCommand("GetManufacturerByManufacturerID");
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
			// Any other name throws, since ManufacturerID is the only parameter this command
			// carries.
			throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}

/*
 * Builds the command that deletes one control limit through the DeleteControlLimit stored
 * procedure, keyed by a 64-bit ID. It also maps that procedure's single parameter name back to the
 * entity property, so database validation messages can name the property.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class ControlLimitDeleteFactory : IDeleteFactory<Int64>, IDbToBusinessEntityNameMapper
	{
		public ControlLimitDeleteFactory()
		{
		}

		public DbCommand ConstructDeleteCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, Int64 ControlLimitID)
		{
			DbCommand command = db.GetStoredProcCommand("DeleteControlLimit");
			db.AddInParameter(command, "ControlLimitID", DbType.Int64, ControlLimitID);
			return command;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The comparison is exact and case-sensitive, so any other spelling, such as
			// "controlLimitID", ends in the ArgumentException below.
			if (dbParameter == "ControlLimitID")
				return "ControlLimitID";
			throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}

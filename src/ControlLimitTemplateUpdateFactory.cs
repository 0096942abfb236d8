/*
 * Turns a ControlLimitTemplate into a call to the UpdateControlLimitTemplate stored procedure,
 * with twelve input parameters, one per entity property including the created and last-updated
 * fields. The repository's Save passes this same instance both as the command builder and as the
 * mapper its HandleSqlException uses. A validation error raised as "parameter:message" is
 * therefore reported against the matching property.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class ControlLimitTemplateUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<ControlLimitTemplate>
	{
		public ControlLimitTemplateUpdateFactory()
		{
		}

		public DbCommand ConstructUpdateCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, ControlLimitTemplate controlLimitTemplate)
		{
			DbCommand command = db.GetStoredProcCommand("UpdateControlLimitTemplate");
			// The ID is added without a null check; every other property goes through the branch
			// pattern below.
			db.AddInParameter(command, "controlLimitTemplateID", DbType.Int64, controlLimitTemplate.ControlLimitTemplateID);
			// Each optional property is handled the same way: when it is null or has no value, the
			// parameter is still added, only without a value. The procedure therefore receives the
			// same twelve named parameters on every call. For example, a template with Name null
			// and Flags 5 yields "name" with no value and "flags" set to 5.
			if (controlLimitTemplate.Name == null)
				db.AddInParameter(command, "name", DbType.String);
			else
				db.AddInParameter(command, "name", DbType.String, controlLimitTemplate.Name);
			if (!controlLimitTemplate.SQCChartType.HasValue)
				db.AddInParameter(command, "sQCChartType", DbType.Int32);
			else
				db.AddInParameter(command, "sQCChartType", DbType.Int32, controlLimitTemplate.SQCChartType);
			if (!controlLimitTemplate.SQCLimitTypeID.HasValue)
				db.AddInParameter(command, "sQCLimitTypeID", DbType.Int32);
			else
				db.AddInParameter(command, "sQCLimitTypeID", DbType.Int32, controlLimitTemplate.SQCLimitTypeID);
			if (!controlLimitTemplate.LocationID.HasValue)
				db.AddInParameter(command, "locationID", DbType.Int32);
			else
				db.AddInParameter(command, "locationID", DbType.Int32, controlLimitTemplate.LocationID);
			if (!controlLimitTemplate.DivisionID.HasValue)
				db.AddInParameter(command, "divisionID", DbType.Int16);
			else
				db.AddInParameter(command, "divisionID", DbType.Int16, controlLimitTemplate.DivisionID);
			if (!controlLimitTemplate.Active.HasValue)
				db.AddInParameter(command, "active", DbType.Boolean);
			else
				db.AddInParameter(command, "active", DbType.Boolean, controlLimitTemplate.Active);
			if (!controlLimitTemplate.Flags.HasValue)
				db.AddInParameter(command, "flags", DbType.Int32);
			else
				db.AddInParameter(command, "flags", DbType.Int32, controlLimitTemplate.Flags);
			if (!controlLimitTemplate.CreatedOn.HasValue)
				db.AddInParameter(command, "createdOn", DbType.DateTime);
			else
				db.AddInParameter(command, "createdOn", DbType.DateTime, controlLimitTemplate.CreatedOn);
			if (controlLimitTemplate.CreatedBy == null)
				db.AddInParameter(command, "createdBy", DbType.String);
			else
				db.AddInParameter(command, "createdBy", DbType.String, controlLimitTemplate.CreatedBy);
			if (!controlLimitTemplate.LastUpdatedOn.HasValue)
				db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
			else
				db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, controlLimitTemplate.LastUpdatedOn);
			if (controlLimitTemplate.LastUpdatedBy == null)
				db.AddInParameter(command, "lastUpdatedBy", DbType.String);
			else
				db.AddInParameter(command, "lastUpdatedBy", DbType.String, controlLimitTemplate.LastUpdatedBy);
			return command;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Keys are the exact, case-sensitive parameter names used in ConstructUpdateCommand. A
			// RAISERROR message such as "sQCChartType:..." is split at the colon by the
			// repository, and "sQCChartType" maps here to "SQCChartType". Adding a parameter above
			// without adding a case here makes that parameter's validation errors end in an
			// ArgumentException.
			switch (dbParameter)
			{
				case "controlLimitTemplateID":
					return "ControlLimitTemplateID";
				case "name":
					return "Name";
				case "sQCChartType":
					return "SQCChartType";
				case "sQCLimitTypeID":
					return "SQCLimitTypeID";
				case "locationID":
					return "LocationID";
				case "divisionID":
					return "DivisionID";
				case "active":
					return "Active";
				case "flags":
					return "Flags";
				case "createdOn":
					return "CreatedOn";
				case "createdBy":
					return "CreatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
			}
			throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}

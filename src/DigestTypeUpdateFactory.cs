/*
 * Builds the UpdateDigestType stored-procedure command from a DigestType entity and maps the
 * procedure's parameter names back to entity property names. The repository's Save passes one
 * instance as both the update factory and the mapper its SQL error handling uses. The parameter
 * names added here and the cases in the mapper therefore need to stay in step.
 */
#region

using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class DigestTypeUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<DigestType>
	{
		#region IUpdateFactory<DigestType> Members

		public DbCommand ConstructUpdateCommand(Database db, DigestType digestType)
		{
			DbCommand command = db.GetStoredProcCommand("UpdateDigestType");
			// Unset nullable values and null strings still get their parameter, just with no value
			// supplied, so the parameter list is the same for every entity.
			if (!digestType.Active.HasValue)
			{
				db.AddInParameter(command, "active", DbType.Boolean);
			}
			else
			{
				db.AddInParameter(command, "active", DbType.Boolean, digestType.Active);
			}
			if (digestType.CreatedBy == null)
			{
				db.AddInParameter(command, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "createdBy", DbType.String, digestType.CreatedBy);
			}
			if (!digestType.CreatedOn.HasValue)
			{
				db.AddInParameter(command, "createdOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(command, "createdOn", DbType.DateTime, digestType.CreatedOn);
			}
			// Unlike the insert command, digestTypeID is an input here, carrying the key of the
			// row to change. It is added without any null check.
			db.AddInParameter(command, "digestTypeID", DbType.Int32, digestType.DigestTypeID);
			if (digestType.DigestTypeName == null)
			{
				db.AddInParameter(command, "digestTypeName", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "digestTypeName", DbType.String, digestType.DigestTypeName);
			}
			if (digestType.LastUpdatedBy == null)
			{
				db.AddInParameter(command, "lastUpdatedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "lastUpdatedBy", DbType.String, digestType.LastUpdatedBy);
			}
			if (!digestType.LastUpdatedOn.HasValue)
			{
				db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, digestType.LastUpdatedOn);
			}
			if (!digestType.LocationID.HasValue)
			{
				db.AddInParameter(command, "locationID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(command, "locationID", DbType.Int32, digestType.LocationID);
			}
			if (digestType.Description == null)
			{
				db.AddInParameter(command, "description", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "description", DbType.String, digestType.Description);
			}
			return command;
		}
		#endregion

		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Every parameter added above has a case, digestTypeID included, so a validation error
			// naming any of them resolves to a property. Other names throw ArgumentException.
			switch (dbParameter)
			{
				case "active": return "Active";
				case "createdBy": return "CreatedBy";
				case "createdOn": return "CreatedOn";
				case "digestTypeID": return "DigestTypeID";
				case "digestTypeName": return "DigestTypeName";
				case "lastUpdatedBy": return "LastUpdatedBy";
				case "lastUpdatedOn": return "LastUpdatedOn";
				case "locationID": return "LocationID";
				case "description": return "Description";
			}
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}

		#endregion
	}
}

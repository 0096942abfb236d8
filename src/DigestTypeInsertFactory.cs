/*
 * Builds the InsertDigestType stored-procedure command from a DigestType entity and copies the key
 * the procedure returns back onto that entity. ConstructInsertCommand adds one parameter per
 * entity property, with digestTypeID as an output. SetNewID then reads that output, so it only
 * makes sense after the command has run. The mapper turns the procedure's parameter names into
 * property names, so a validation error raised by the procedure can point at the right property.
 */
#region

using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class DigestTypeInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<DigestType>
	{
		#region IInsertFactory Members

		public DbCommand ConstructInsertCommand(Database db, DigestType digestType)
		{
			DbCommand command = db.GetStoredProcCommand("InsertDigestType");
			// Each nullable or reference property is checked. When it is unset, the parameter is
			// still added, just without a value, so the command carries the same set of parameters
			// whatever the entity holds.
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
			// digestTypeID is an output parameter, not an input: the procedure fills it and
			// SetNewID reads it back.
			db.AddOutParameter(command, "digestTypeID", DbType.Int32, digestType.DigestTypeID);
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

		public void SetNewID(Database db, DbCommand command, DigestType digestType)
		{
			// The cast expects the output parameter to hold an int, so this must run after the
			// insert command has executed.
			int digestTypeIDId = (int)db.GetParameterValue(command, "digestTypeID");
			digestType.DigestTypeID = digestTypeIDId;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "active": return "Active";
				case "createdBy": return "CreatedBy";
				case "createdOn": return "CreatedOn";
				case "digestTypeName": return "DigestTypeName";
				case "lastUpdatedBy": return "LastUpdatedBy";
				case "lastUpdatedOn": return "LastUpdatedOn";
				case "locationID": return "LocationID";
				case "description": return "Description";
			}
			// digestTypeID has no case here, so a validation error that names it ends in
			// ArgumentException, as any unknown name does.
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}

		#endregion
	}
}

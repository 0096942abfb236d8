/*
 * Prepares the InsertNameValueSet stored procedure call for a NameValueSet and writes the
 * generated ID back onto it. NameValueSetRepository.Add passes it to the base Add, which uses
 * ConstructInsertCommand to build the command and SetNewID to read the output value. SetNewID
 * reads the output parameter, so it can return the new ID only after the command built here has
 * run. The mapper turns a parameter name from a SqlException validation message into a property
 * name.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Class which represents the mapping between object database parameter and object model property name,
	/// when calling insert for nameValueSet instance.
	/// </summary>
	internal sealed class NameValueSetInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<BusinessEntities.NameValueSet>
	{
		public DbCommand ConstructInsertCommand(Database db, BusinessEntities.NameValueSet nameValueSet)
		{
			DbCommand cmd = db.GetStoredProcCommand("InsertNameValueSet");
			// Each nullable or reference property picks one of two AddInParameter overloads: the
			// one without a value when the property is null or has no value, otherwise the one
			// with the value.
			if (!nameValueSet.Active.HasValue)
			{
			db.AddInParameter(cmd,"active",DbType.Boolean);
			}
			else
			{
			db.AddInParameter(cmd,"active",DbType.Boolean,nameValueSet.Active);
			}
			if (nameValueSet.CreatedBy == null)
			{
				db.AddInParameter(cmd, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "createdBy", DbType.String, nameValueSet.CreatedBy);
			}
			if (!nameValueSet.CreatedOn.HasValue)
			{
			db.AddInParameter(cmd,"createdOn",DbType.DateTime);
			}
			else
			{
			db.AddInParameter(cmd, "createdOn", DbType.DateTime,nameValueSet.CreatedOn);
			}
			if (!nameValueSet.Flags.HasValue)
			{
			db.AddInParameter(cmd,"flags",DbType.Int32);
			}
			else
			{
			db.AddInParameter(cmd, "flags", DbType.Int32,nameValueSet.Flags);
			}
			if (nameValueSet.LastUpdatedBy == null)
			{
			db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
			}
			else
			{
			db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, nameValueSet.LastUpdatedBy);
}
if (!nameValueSet.LastUpdatedOn.HasValue)
{
db.AddInParameter(cmd,"lastUpdatedOn",DbType.DateTime);
}
else
{
db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime,nameValueSet.LastUpdatedOn);
}
// LocationID, unlike its neighbours, is added without a null check, and its property value is
// passed directly.
db.AddInParameter(cmd, "locationID", DbType.Int32,nameValueSet.LocationID);
if (nameValueSet.NameValueSetDescription == null)
{
db.AddInParameter(cmd, "nameValueSetDescription", DbType.String);
}
else
{
db.AddInParameter(cmd, "nameValueSetDescription", DbType.String, nameValueSet.NameValueSetDescription);
}
// nameValueSetID is declared as an output parameter so the procedure can return the new row's
// identifier, and its value is read back only in SetNewID.
db.AddOutParameter(cmd, "nameValueSetID", DbType.Int32, nameValueSet.NameValueSetID);
if (nameValueSet.NameValueSetName == null)
{
db.AddInParameter(cmd, "nameValueSetName", DbType.String);
}
else
{
db.AddInParameter(cmd, "nameValueSetName", DbType.String, nameValueSet.NameValueSetName);
}
if (!nameValueSet.NameValueSetTypeID.HasValue)
{
db.AddInParameter(cmd,"nameValueSetTypeID",DbType.Int32);
}
else
{
db.AddInParameter(cmd, "nameValueSetTypeID", DbType.Int32,nameValueSet.NameValueSetTypeID);
}
return cmd;
}
public void SetNewID(Database db, DbCommand command, BusinessEntities.NameValueSet nameValueSet)
{
// The cast to int needs the procedure to have set the output parameter. A NULL output would make
// the unboxing cast fail.
int newID = (int)db.GetParameterValue(command, "nameValueSetID");
nameValueSet.NameValueSetID = newID;
}
public string MapDbParameterToBusinessEntityProperty(string dbParameter)
{
// Only the ten input names are mapped, each to its capitalised property name, for example
// createdBy to CreatedBy. nameValueSetID and any other name fall to the default and throw
// ArgumentException.
switch(dbParameter)
{
case "active":
return "Active";
case "createdBy":
return "CreatedBy";
case "createdOn":
return "CreatedOn";
case "flags":
return "Flags";
case "lastUpdatedBy":
return "LastUpdatedBy";
case "lastUpdatedOn":
return "LastUpdatedOn";
case "locationID":
return "LocationID";
case "nameValueSetDescription":
return "NameValueSetDescription";
case "nameValueSetName":
return "NameValueSetName";
case "nameValueSetTypeID":
return "NameValueSetTypeID";
default:
throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
GenericResources.InvalidParameterName), dbParameter);
}
}
}
}

/*
 * Builds the UpdateNameValueSet stored procedure command from a NameValueSet, sending every
 * property as an input parameter. It also maps those parameter names to property names for
 * validation errors. NameValueSetRepository.Save passes it to the base Save. When a SqlException
 * arrives, Save passes it to HandleSqlException, which splits the first error message at the colon
 * and looks up the part before the colon here.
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
	/// when calling update for nameValueSet instance.
	/// </summary>
	internal class NameValueSetUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<BusinessEntities.NameValueSet>
	{
		public DbCommand ConstructUpdateCommand(Database db, BusinessEntities.NameValueSet nameValueSet)
		{
			DbCommand cmd = db.GetStoredProcCommand("UpdateNameValueSet");
			// Nullable and string properties use the AddInParameter overload without a value when
			// unset, and the overload with the value otherwise.
			if (!nameValueSet.Active.HasValue)
			{
				db.AddInParameter(cmd, "active", DbType.Boolean);
			}
			else
			{
				db.AddInParameter(cmd, "active", DbType.Boolean, nameValueSet.Active);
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
db.AddInParameter(cmd, "createdOn", DbType.DateTime);
}
else
{
db.AddInParameter(cmd, "createdOn", DbType.DateTime, nameValueSet.CreatedOn);
}
if (!nameValueSet.Flags.HasValue)
{
db.AddInParameter(cmd, "flags", DbType.Int32);
}
else
{
db.AddInParameter(cmd, "flags", DbType.Int32, nameValueSet.Flags);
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
db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
}
else
{
db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, nameValueSet.LastUpdatedOn);
}
// LocationID is passed straight from the property, with no null branch.
db.AddInParameter(cmd, "locationID", DbType.Int32, nameValueSet.LocationID);
if (nameValueSet.NameValueSetDescription == null)
{
db.AddInParameter(cmd, "nameValueSetDescription", DbType.String);
}
else
{
db.AddInParameter(cmd, "nameValueSetDescription", DbType.String, nameValueSet.NameValueSetDescription);
}
// The insert factory declares nameValueSetID as an output. This command instead sends the entity's
// current NameValueSetID as an input value.
db.AddInParameter(cmd, "nameValueSetID", DbType.Int32, nameValueSet.NameValueSetID);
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
db.AddInParameter(cmd, "nameValueSetTypeID", DbType.Int32);
}
else
{
db.AddInParameter(cmd, "nameValueSetTypeID", DbType.Int32, nameValueSet.NameValueSetTypeID);
}
return cmd;
}
public string MapDbParameterToBusinessEntityProperty(string dbParameter)
{
// All eleven parameter names map to their capitalised property names, nameValueSetID included. For
// example, a message such as nameValueSetID:text becomes a validation error on NameValueSetID,
// while an unlisted name throws ArgumentException instead.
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
case "nameValueSetID":
return "NameValueSetID";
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

/*
 * Builds the UpdateNameValueSetMapping stored procedure command from a NameValueSetMapping. It
 * also maps the four parameter names to property names for validation messages, for example
 * recordID to RecordID. Unknown names throw ArgumentException.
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
	/// when calling update for nameValueSetMapping instance.
	/// </summary>
	internal class NameValueSetMappingUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<BusinessEntities.NameValueSetMapping>
	{
		public DbCommand ConstructUpdateCommand(Database db, BusinessEntities.NameValueSetMapping nameValueSetMapping)
		{
			DbCommand cmd = db.GetStoredProcCommand("UpdateNameValueSetMapping");
			if (nameValueSetMapping.BelongsTo == null)
			{
				db.AddInParameter(cmd, "belongsTo", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "belongsTo", DbType.String, nameValueSetMapping.BelongsTo);
}
// NameValueSetID and NameValueSetMappingID are added without a null check. BelongsTo and RecordID
// use the AddInParameter overload without a value when they are null.
db.AddInParameter(cmd, "nameValueSetID", DbType.Int32, nameValueSetMapping.NameValueSetID);
db.AddInParameter(cmd, "nameValueSetMappingID", DbType.Int32, nameValueSetMapping.NameValueSetMappingID);
if (nameValueSetMapping.RecordID == null)
{
db.AddInParameter(cmd, "recordID", DbType.Int32);
}
else
{
db.AddInParameter(cmd, "recordID", DbType.Int32, nameValueSetMapping.RecordID);
}
return cmd;
}
/// <summary>
/// Matching is case-sensitive, so only the exact lower-camel names listed are accepted.
/// </summary>
public string MapDbParameterToBusinessEntityProperty(string dbParameter)
{
switch(dbParameter)
{
case "belongsTo":
return "BelongsTo";
case "nameValueSetID":
return "NameValueSetID";
case "nameValueSetMappingID":
return "NameValueSetMappingID";
case "recordID":
return "RecordID";
default:
throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
GenericResources.InvalidParameterName), dbParameter);
}
}
}
}

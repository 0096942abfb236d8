/*
 * Builds the UpdateLinkTable stored-procedure command from a LinkTable and maps its parameter
 * names back to entity property names for error reporting. Each of the ten properties becomes one
 * string, boolean, datetime or int parameter. Null properties go through the AddInParameter
 * overload that takes no value, and set properties pass their value.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Provides a domain object update factory...
	/// </summary>
	internal class LinkTableUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<LinkTable>
	{
		/// <summary>
		/// Initializes a new instance of the LinkTableUpdateFactory class.
		/// </summary>
		public LinkTableUpdateFactory()
		{
		}

		/// <summary>
		/// The ConstructUpdateCommand method...
		/// </summary>
		public DbCommand ConstructUpdateCommand(Database db, LinkTable linkTable)
		{
			// The parameters below bind to this procedure by name, so a renamed parameter must be
			// changed here and in the mapper together.
			DbCommand dbCommand = db.GetStoredProcCommand("UpdateLinkTable");

			// Each field repeats this null test. A null property uses the value-less
			// AddInParameter overload, and a set property passes its value under the same
			// parameter name and DbType.
			if (linkTable.Source == null)
				db.AddInParameter(dbCommand, "source", DbType.String);
			else
				db.AddInParameter(dbCommand, "source", DbType.String, linkTable.Source);
			if (linkTable.SourceID == null)
				db.AddInParameter(dbCommand, "sourceID", DbType.String);
			else
				db.AddInParameter(dbCommand, "sourceID", DbType.String, linkTable.SourceID);
			if (linkTable.Target == null)
				db.AddInParameter(dbCommand, "target", DbType.String);
			else
				db.AddInParameter(dbCommand, "target", DbType.String, linkTable.Target);
			if (linkTable.TargetID == null)
				db.AddInParameter(dbCommand, "targetID", DbType.String);
			else
				db.AddInParameter(dbCommand, "targetID", DbType.String, linkTable.TargetID);
			// Because Active is compared with null, it must be a nullable or reference type. A
			// plain bool would make this test always false.
			if (linkTable.Active == null)
				db.AddInParameter(dbCommand, "active", DbType.Boolean);
			else
				db.AddInParameter(dbCommand, "active", DbType.Boolean, linkTable.Active);
			if (linkTable.CreatedOn == null)
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
			else
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, linkTable.CreatedOn);
			if (linkTable.CreatedBy == null)
				db.AddInParameter(dbCommand, "createdBy", DbType.String);
			else
				db.AddInParameter(dbCommand, "createdBy", DbType.String, linkTable.CreatedBy);
			if (linkTable.LastUpdatedOn == null)
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
			else
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, linkTable.LastUpdatedOn);
			if (linkTable.LastUpdatedBy == null)
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
			else
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, linkTable.LastUpdatedBy);
			if (linkTable.Flags == null)
				db.AddInParameter(dbCommand, "flags", DbType.Int32);
			else
				db.AddInParameter(dbCommand, "flags", DbType.Int32, linkTable.Flags);
			// Only the command is built here; running it is left to the caller.
			return dbCommand;
		}

		/// <summary>
		/// The MapDbParameterToBusinessEntityProperty method...
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The ten cases mirror the ten parameters added above. For example, "targetID" returns
			// "TargetID", so a validation error on that parameter can name the entity property.
			switch (dbParameter)
			{
				case "source":
					return "Source";
				case "sourceID":
					return "SourceID";
				case "target":
					return "Target";
				case "targetID":
					return "TargetID";
				case "active":
					return "Active";
				case "createdOn":
					return "CreatedOn";
				case "createdBy":
					return "CreatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				case "flags":
					return "Flags";
				default:
					// An unknown name throws ArgumentException carrying the unmatched name as its
					// parameter name.
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}

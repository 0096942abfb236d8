/*
 * Turns a GetReleaseNoteSearchIdentity into the GetReleaseNoteSearch stored-procedure command,
 * adding one input parameter for each filter, paging and sort value it sends. It also maps those
 * camel-case parameter names back to entity property names when the database reports a validation
 * error. Null values are handed straight to AddInParameter, whereas the insert factory uses the
 * value-less overload for nulls.
 */
using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetReleaseNoteSearchSelectionFactory : ISelectionFactory<GetReleaseNoteSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		public DbCommand ConstructSelectCommand(Database db, GetReleaseNoteSearchIdentity domainObject)
		{
			DbCommand dbCommand;
			dbCommand = db.GetStoredProcCommand("GetReleaseNoteSearch");
			// Nullable properties are passed as object: an empty Nullable<int> boxes to null, and
			// one holding a value boxes to that int.
			db.AddInParameter(dbCommand, "releaseNoteID", DbType.Int32, domainObject.ReleaseNoteID);
			db.AddInParameter(dbCommand, "versionNo", DbType.String, domainObject.VersionNo);
			db.AddInParameter(dbCommand, "description", DbType.String, domainObject.Description);
			db.AddInParameter(dbCommand, "releasedOn", DbType.DateTime, domainObject.ReleasedOn);
			db.AddInParameter(dbCommand, "releasedBy", DbType.String, domainObject.ReleasedBy);
			db.AddInParameter(dbCommand, "releaseNotesFileName", DbType.String, domainObject.ReleaseNotesFileName);
			db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
			db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, domainObject.CreatedOn);
			db.AddInParameter(dbCommand, "createdBy", DbType.String, domainObject.CreatedBy);
			db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, domainObject.LastUpdatedOn);
			db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, domainObject.LastUpdatedBy);
			db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
			// SortBy is sent as a plain string parameter. Any meaning given to its content is
			// decided by the procedure, not here.
			db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
			return dbCommand;
		}
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Matching is case-sensitive. For example, an error message starting "versionNo:"
			// resolves to VersionNo, while "VersionNo:" falls through to the default and throws
			// ArgumentException.
			switch (dbParameter)
			{
				case "releaseNoteID":
					return "ReleaseNoteID";
				case "versionNo":
					return "VersionNo";
				case "description":
					return "Description";
				case "releasedOn":
					return "ReleasedOn";
				case "releasedBy":
					return "ReleasedBy";
				case "releaseNotes":
					return "ReleaseNotes";
				case "releaseNotesFileName":
					return "ReleaseNotesFileName";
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
				case "currentPage":
					return "CurrentPage";
				case "pageSize":
					return "PageSize";
				case "sortBy":
					return "SortBy";
				default:
					throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

	}
}

/*
 * Builds the GetJobTemplateWorksheetMessageSearch stored-procedure command from a search identity.
 * It binds three ID filters, the digest code, NoteID, the page number, the page size and the sort
 * text as eight input parameters. The mapper translates each of those parameter names back to the
 * matching identity property name, so a validation error raised by the procedure can name the
 * property.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetJobTemplateWorksheetMessageSearchSelectionFactory : ISelectionFactory<GetJobTemplateWorksheetMessageSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		public GetJobTemplateWorksheetMessageSearchSelectionFactory()
		{
		}

		/// <summary>
		/// Binds all eight properties unconditionally, null or not, so the procedure always gets
		/// the full parameter set. A null domainObject throws NullReferenceException on the first
		/// property read.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, GetJobTemplateWorksheetMessageSearchIdentity domainObject)
		{
			DbCommand storedProcCommand = db.GetStoredProcCommand("GetJobTemplateWorksheetMessageSearch");
			db.AddInParameter(storedProcCommand, "jobTemplateWorksheetMessageID", DbType.Int32, domainObject.JobTemplateWorksheetMessageID);
			db.AddInParameter(storedProcCommand, "jobTemplateID", DbType.Int32, domainObject.JobTemplateID);
			db.AddInParameter(storedProcCommand, "locationID", DbType.Int32, domainObject.LocationID);
			db.AddInParameter(storedProcCommand, "digestCode", DbType.String, domainObject.DigestCode);
			// NoteID is bound as Int32, matching the int? type of the identity property.
			db.AddInParameter(storedProcCommand, "noteID", DbType.Int32, domainObject.NoteID);
			db.AddInParameter(storedProcCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(storedProcCommand, "pageSize", DbType.Int32, domainObject.PageSize);
			// SortBy is passed through as a string and is not checked here.
			db.AddInParameter(storedProcCommand, "sortBy", DbType.String, domainObject.SortBy);
			return storedProcCommand;
		}

		/// <summary>
		/// Example: "pageSize" maps to "PageSize". Any name outside the eight bound parameters
		/// throws ArgumentException.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			if (dbParameter == "jobTemplateWorksheetMessageID")
			{
				return "JobTemplateWorksheetMessageID";
			}
			if (dbParameter == "jobTemplateID")
			{
				return "JobTemplateID";
			}
			if (dbParameter == "locationID")
			{
				return "LocationID";
			}
			if (dbParameter == "digestCode")
			{
				return "DigestCode";
			}
			if (dbParameter == "noteID")
			{
				return "NoteID";
			}
			if (dbParameter == "currentPage")
			{
				return "CurrentPage";
			}
			if (dbParameter == "pageSize")
			{
				return "PageSize";
			}
			if (dbParameter == "sortBy")
			{
				return "SortBy";
			}
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}

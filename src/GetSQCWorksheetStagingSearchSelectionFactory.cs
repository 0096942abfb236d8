/*
 * Builds the stored procedure command for a staging search from a
 * GetSQCWorksheetStagingSearchIdentity. It adds one input parameter per identity property, twelve
 * in all, each with an explicit DbType. It can also translate those parameter names back to entity
 * property names when a database error names a parameter.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Used to construct SQLCommand that will fetch data from database
	/// </summary>
	internal sealed class GetSQCWorksheetStagingSearchSelectionFactory : ISelectionFactory<GetSQCWorksheetStagingSearchIdentity>
	{
		/// <summary>
		/// Holds no state, so one instance can build any number of commands.
		/// </summary>
		public GetSQCWorksheetStagingSearchSelectionFactory() { }
		/// <summary>
		/// Create select command that will fetch data from database
		/// </summary>
		/// <param name="db">Database instance retrieved from connection manager</param>
		public DbCommand ConstructSelectCommand(Database db, GetSQCWorksheetStagingSearchIdentity domainObject) 
		{
			// The command is only built here; running it, and mapping its rows through the search
			// factory's Construct, happens elsewhere.
			DbCommand dbCommand = db.GetStoredProcCommand("GetSQCWorksheetStagingSearch");
			// Parameter names are camel-cased and must match the procedure's own parameters. The
			// switch below uses the same spellings to map them back.
			db.AddInParameter(dbCommand, "sQCWorksheetStagingID", DbType.Int64, domainObject.SQCWorksheetStagingID);
			db.AddInParameter(dbCommand, "sampleID", DbType.Int64, domainObject.SampleID);
			db.AddInParameter(dbCommand, "chartConfigurationID", DbType.Int64, domainObject.ChartConfigurationID);
			db.AddInParameter(dbCommand, "responseMessage", DbType.String, domainObject.ResponseMessage);
			db.AddInParameter(dbCommand, "isProcessed", DbType.Boolean, domainObject.IsProcessed);
			db.AddInParameter(dbCommand, "processedOn", DbType.DateTime, domainObject.ProcessedOn);
			db.AddInParameter(dbCommand, "processedBy", DbType.String, domainObject.ProcessedBy);
			db.AddInParameter(dbCommand, "extraSetting", DbType.String, domainObject.ExtraSetting);
			db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
			// The paging and sort values pass straight through with no range check. For example, a
			// pageSize of 0 or a negative currentPage reaches the procedure as given.
			db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);

			return dbCommand;
		}
		/// <summary>
		/// Map database parameter to business entity property for GetSQCWorksheetStagingSearch
		/// </summary>
		/// <param name="dbParameter">database parameter to map</param>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The match is case-sensitive. "sampleID" returns "SampleID", but "SampleID" falls
			// through to the default and throws.
			switch (dbParameter)
			{      
				case "sQCWorksheetStagingID" : 
					return "SQCWorksheetStagingID";
				case "sampleID" : 
					return "SampleID";
				case "chartConfigurationID" : 
					return "ChartConfigurationID";
				case "responseMessage" : 
					return "ResponseMessage";
				case "isProcessed" : 
					return "IsProcessed";
				case "processedOn" : 
					return "ProcessedOn";
				case "processedBy" : 
					return "ProcessedBy";
				case "extraSetting" : 
					return "ExtraSetting";
				case "flags" : 
					return "Flags";
				case "currentPage" : 
					return "CurrentPage";
				case "pageSize" : 
					return "PageSize";
				case "sortBy" : 
					return "SortBy";

				// Any unlisted name raises ArgumentException with that name as the parameter name.
				// The message comes from the generic resource text, which takes no arguments.
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
					                                          dbParameter);
			}
		}
	}
}

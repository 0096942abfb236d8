using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
	/// Provides the ability to handle GetAccreditationBodySearch according to the type of DAO factory is beeing used.
	/// </summary>
	/// <remarks>  
	/// Repository Pattern: Selection Factory. Used to encapsulate building the DataReader depending on the DAO factory
	/// being used. It also provides a map function to map a database parameter to the equivalent business entity property.
	/// DO NOT MODIFY - CHANGES TO THIS REFERENCE IMPLEMENTATION MAYBE OVERRIDDEN BY A CODE GENERATION PROCESS.
	///</remarks>
	internal sealed class GetAccreditationBodySearchSelectionFactory : ISelectionFactory<GetAccreditationBodySearchIdentity>, IDbToBusinessEntityNameMapper
	{
        #region -- Public Methods --
		/// <summary>
		/// Create a DbCommand object that will be used to call GetAccreditationBodySearch database command for the current database type.
        /// </summary>
		/// <param name="db">The target database for the DbCommand to be created.</param>
		[SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "Responsibility for disposing object is passed back to caller")]
		public DbCommand ConstructSelectCommand(Database db, GetAccreditationBodySearchIdentity domainObject)
        {
			// The procedure name and each parameter name below must match the stored procedure's
			// signature, or the call fails at execution rather than here.
			DbCommand command = db.GetStoredProcCommand("GetAccreditationBodySearch");

			// Every filter is always added, even when its value is null, so the procedure receives
			// the full parameter list on each search.
			db.AddInParameter(command, "accreditationBodyID", DbType.Int32, domainObject.AccreditationBodyID);
			db.AddInParameter(command, "accreditationBodyName", DbType.String, domainObject.AccreditationBodyName);
			db.AddInParameter(command, "country", DbType.String, domainObject.Country);
			db.AddInParameter(command, "accreditationBodyDescription", DbType.String, domainObject.AccreditationBodyDescription);
			db.AddInParameter(command, "accreditationLogoText", DbType.String, domainObject.AccreditationLogoText);
			db.AddInParameter(command, "defaultMinReportThreshold", DbType.Decimal, domainObject.DefaultMinReportThreshold);
			db.AddInParameter(command, "active", DbType.Boolean, domainObject.Active);
			db.AddInParameter(command, "flags", DbType.Int32, domainObject.Flags);
			// Paging and sort values pass through unchanged; their range and meaning are decided
			// by the procedure.
			db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);

			return command;
		}

		/// <summary>
		/// Priovides mapping information for each named parameter in database with a corresponding property in 
		/// AccreditationBody business entity (if any).
		/// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			// Keys are the parameter names used when the command is built, so a renamed parameter
			// must be renamed in both places or validation errors will no longer map.
			switch (dbParameter)
			{
				case "accreditationBodyID": return "AccreditationBodyID";
				case "accreditationBodyName": return "AccreditationBodyName";
				case "country": return "Country";
				case "accreditationBodyDescription": return "AccreditationBodyDescription";
				case "accreditationLogoText": return "AccreditationLogoText";
				case "defaultMinReportThreshold": return "DefaultMinReportThreshold";
				case "active": return "Active";
				case "flags": return "Flags";
				case "currentPage": return "CurrentPage";
				case "pageSize": return "PageSize";
				case "sortBy": return "SortBy";
				// An unknown name is an error, not a pass-through, so a procedure that reports an
				// unlisted parameter turns a validation error into an ArgumentException.
				default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
        }
		#endregion

    }
}

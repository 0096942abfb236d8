/*
 * Builds the stored-procedure command for a SQCActionRule search and maps the command's parameter
 * names back to entity property names. ConstructSelectCommand copies the ten fields of a
 * GetSQCActionRuleSearchIdentity into ten input parameters. MapDbParameterToBusinessEntityProperty
 * accepts exactly those ten lower-camel names and throws for any other name. When a parameter is
 * added or renamed, both methods must change together, or a database error that names it cannot be
 * mapped.
 */
using System;
using System.Data.SqlTypes;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetSQCActionRuleSearchSelectionFactory : ISelectionFactory<GetSQCActionRuleSearchIdentity>, IDbToBusinessEntityNameMapper
    {
		   		
		/// <summary>
        /// Constructs a command that can be used to retrieve a list of SQCActionRule
        /// </summary>
        /// <param name="db"></param>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public DbCommand ConstructSelectCommand(Database db, GetSQCActionRuleSearchIdentity domainObject)
        {
            // The command only names the procedure. Its parameters are attached one by one below,
            // and the command is not executed here.
            DbCommand dbCommand = db.GetStoredProcCommand("GetSQCActionRuleSearch");
			// Values are passed exactly as the identity holds them, with no null branch. The
			// insert and update factories, by contrast, add a valueless parameter when a property
			// is null.
			db.AddInParameter(dbCommand, "sQCActionRuleID", DbType.Int32, domainObject.SQCActionRuleID);
			db.AddInParameter(dbCommand, "stageID", DbType.Int32, domainObject.StageID);
			db.AddInParameter(dbCommand, "name", DbType.String, domainObject.Name);
			db.AddInParameter(dbCommand, "divisionID", DbType.Int16, domainObject.DivisionID);
			db.AddInParameter(dbCommand, "locationID", DbType.Int32, domainObject.LocationID);
			db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);
			db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);

            return dbCommand;
        }
         
         
    	#region IDbToBusinessEntityMapper Members
        /// <summary>
        /// Resolves database parameters to business entity properties
        /// </summary>
        /// <param name="dbParameter"></param>
        /// <returns></returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Each case maps a parameter name from the command to its PascalCase property. For
            // example, "divisionID" becomes "DivisionID". Matching is case-sensitive, so
            // "DivisionID" itself falls through to the default.
            switch (dbParameter)
            {
                case "sQCActionRuleID" : { return "SQCActionRuleID"; }
				case "stageID" : { return "StageID"; }
				case "name" : { return "Name"; }
				case "divisionID" : { return "DivisionID"; }
				case "locationID" : { return "LocationID"; }
				case "active" : { return "Active"; }
				case "flags" : { return "Flags"; }
                case "currentPage": { return "CurrentPage"; }
                case "pageSize": { return "PageSize"; }
                case "sortBy": { return "SortBy"; }
                default        : 
                {
                // An unrecognised name throws ArgumentException with the resource message and the
                // name as the parameter name, rather than returning a guess.
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
                }
            }
        }
      #endregion
	}
}

/*
 * Builds the paged search command for the GetFileParserSearch procedure. It copies a
 * GetFileParserSearchIdentity's filter, paging and sort values into typed input parameters. It
 * also maps the procedure's filter parameter names back for error reporting.
 */
using System;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetFileParserSearchSelectionFactory : ISelectionFactory<GetFileParserSearchIdentity>, IDbToBusinessEntityNameMapper
    {

        /// <summary>
        /// Each value is bound exactly as the identity holds it, with no null check or defaulting
        /// here.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetFileParserSearchIdentity domainObject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetFileParserSearch");
            
 
			db.AddInParameter(dbCommand, "flags", System.Data.DbType.Int32 , domainObject.Flags);
 
 
			db.AddInParameter(dbCommand, "flagsOperator", System.Data.DbType.Int32 , domainObject.FlagsOperator);
 
 
			db.AddInParameter(dbCommand, "locationID", System.Data.DbType.Int32 , domainObject.LocationID);
 
 
			db.AddInParameter(dbCommand, "instrumentImportTemplateID", System.Data.DbType.Int32 , domainObject.InstrumentImportTemplateID);
 
 
			db.AddInParameter(dbCommand, "active", System.Data.DbType.Boolean , domainObject.Active);
 
 
			// currentPage, pageSize and sortBy set paging and order, and the mapper below has no
			// entry for any of them.
			db.AddInParameter(dbCommand, "currentPage", System.Data.DbType.Int32 , domainObject.CurrentPage);
 
 
			db.AddInParameter(dbCommand, "pageSize", System.Data.DbType.Int32 , domainObject.PageSize);
 
 
			db.AddInParameter(dbCommand, "sortBy", System.Data.DbType.String , domainObject.SortBy);
 
            return dbCommand;
        }

        /// <summary>
        /// Only the five filter names are recognised, and each maps to itself: "locationID" returns
        /// "locationID". The comparison is case-sensitive, so "LocationID" or "pageSize" reaches
        /// the ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
 
			if (dbParameter == "flags")
				return "flags";
 
			if (dbParameter == "flagsOperator")
				return "flagsOperator";
 
			if (dbParameter == "locationID")
				return "locationID";
 
			if (dbParameter == "instrumentImportTemplateID")
				return "instrumentImportTemplateID";
 
			if (dbParameter == "active")
				return "active";
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
    }
}

using System;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using System.Data;
using System.Data.Common;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// CommandBuilder that provides a Database selection command for CostItemExtended 
    /// by supplied parameters.
    /// </summary>
    sealed class GetCostItemExtendedSearchSelectionFactory : ISelectionFactory<GetCostItemExtendedSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs a CommandBuilder that calls the stored procedure GetCostItemExtendedSearch.
        /// </summary>
        /// <param name="db">The Database used to create parameters and stored procedure commands.</param>
        /// <param name="domainObject">A GetCostItemExtendedSearchIdentity containing the
        /// parameters passed to the stored procedure.</param>
        /// <returns>A windows.Database command to get a CostItemExtendeds.</returns>
        public DbCommand ConstructSelectCommand(Database db, GetCostItemExtendedSearchIdentity domainObject)
        {
            // Unlike the update factory, this one passes every property as it is, null included,
            // with no HasValue or null branch.
            DbCommand searchCommand = db.GetStoredProcCommand("GetCostItemExtendedSearch");
            // Each parameter name must match a case in the mapper below, and the parameter that
            // the procedure defines.
            db.AddInParameter(searchCommand, "costItemExtendedID", DbType.Int32, domainObject.CostItemExtendedID);
            db.AddInParameter(searchCommand, "costCode", DbType.String, domainObject.CostCode);
            db.AddInParameter(searchCommand, "belongsTo", DbType.String, domainObject.BelongsTo);
            db.AddInParameter(searchCommand, "recordID", DbType.String, domainObject.RecordID);
            db.AddInParameter(searchCommand, "costDesc", DbType.String, domainObject.CostDesc);
            // currentPage, pageSize and sortBy reach the procedure without any validation here.
            db.AddInParameter(searchCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(searchCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(searchCommand, "sortBy", DbType.String, domainObject.SortBy);
            return searchCommand;
        }

        /// <summary>
        /// Maps the name of a CostItemExtended class property to the name of a 
        /// corresponding database parameter.
        /// </summary>
        /// <param name="dbParameter">The name of the database parameter to map.</param>
        /// <returns>A string that represents the name of the CostItemExtended class
        /// property that corresponds to the specified database parameter.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			// Maps the camel-case parameter names to the Pascal-case properties of
			// GetCostItemExtendedSearchIdentity. Names are case-sensitive, and any other name
			// throws ArgumentException.
			switch ( dbParameter )
			{
                case "costItemExtendedID":
                    return "CostItemExtendedID";
                case "costCode":
                    return "CostCode";
                case "belongsTo":
                    return "BelongsTo";
                case "recordID":
                    return "RecordID";
                case "costDesc":
                    return "CostDesc";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                default:
					throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
        }
	}
}

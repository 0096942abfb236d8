/*
 * Turns the search identity into a call of the template search procedure, with one input parameter
 * per identity property. It also maps parameter names to entity property names for error
 * reporting. Values are handed over directly without any HasValue checks, and an empty nullable
 * boxes to a null reference for AddInParameter.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    using BraveNor.LIMS.DAL.DataAccess.Generic;

    /// <summary>
    /// GetCrossStandardCalculationTemplateSearchSelectionFactory class that will execute GetCrossStandardCalculationTemplateSearch Stored Procedure
    /// </summary>

    internal sealed class GetCrossStandardCalculationTemplateSearchSelectionFactory : ISelectionFactory<GetCrossStandardCalculationTemplateSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// The identity must not be null. Its properties are read without a check, so a null
        /// argument throws NullReferenceException on the first parameter.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetCrossStandardCalculationTemplateSearchIdentity domainObject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetCrossStandardCalculationTemplateSearch");


        // Parameter order follows the identity's constructor order. A validation error message
        // must start with one of these names for the mapper below to find it.
        db.AddInParameter(dbCommand, "crossStandardCalculationTemplateID", DbType.Int64, domainObject.CrossStandardCalculationTemplateID);
            
        db.AddInParameter(dbCommand, "templateName", DbType.String, domainObject.TemplateName);
            
        // schemeIDs goes over as one string, in whatever format the caller built it.
        db.AddInParameter(dbCommand, "schemeIDs", DbType.String, domainObject.SchemeIDs);
            
        db.AddInParameter(dbCommand, "dependentSchemeID", DbType.Int32, domainObject.DependentSchemeID);
            
        db.AddInParameter(dbCommand, "jobID", DbType.Int64, domainObject.JobID);
            
        db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);
            
        db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
            
// flagsOperator is sent next to flags as a separate integer, and both are passed through as plain
// values.
db.AddInParameter(dbCommand, "flagsOperator", DbType.Int32, domainObject.FlagsOperator);

            
        db.AddInParameter(dbCommand, "locationID", DbType.Int32, domainObject.LocationID);
            
        // currentPage, pageSize and sortBy reach the procedure unchecked, and sortBy is a free
        // string.
        db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            
        db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            
        db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
            
            
            return dbCommand;
        }

        /// <summary>
        /// Maps lower-camel names to Pascal property names. For example, "jobID" becomes "JobID".
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "crossStandardCalculationTemplateID":
                    return "CrossStandardCalculationTemplateID";
                case "templateName":
                    return "TemplateName";
                case "dependentSchemeID":
                    return "DependentSchemeID";
                case "jobID":
                    return "JobID";
                case "active":
                    return "Active";
                case "flags":
                    return "Flags";
case "flagsOperator":
                    return "FlagsOperator";
                case "locationID":
                    return "LocationID";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                // Matching is case-sensitive, so any name not listed, including a differently
                // cased one, throws ArgumentException carrying that name.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}

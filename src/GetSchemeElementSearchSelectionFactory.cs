/*
 * Turns a GetSchemeElementSearchIdentity into a stored procedure command for the scheme element
 * search, and maps the command's camel-case parameter names back to entity property names.
 * ConstructSelectCommand reads the identity's properties one by one and adds each as an input
 * parameter, including the paging and sort values. The filter, the page wanted and its ordering
 * therefore reach the database in one call. MapDbParameterToBusinessEntityProperty is a standalone
 * lookup with no shared state. The class holds no fields, so one instance can build any number of
 * commands.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Sealed and field-free. It fills both roles its interfaces ask for: building the select
    /// command and naming the entity property behind a database parameter.
    /// </summary>
    sealed class GetSchemeElementSearchSelectionFactory : ISelectionFactory<GetSchemeElementSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetSchemeElementSearchSelectionFactory() { }

        /// <summary>
        /// Every property value is passed through as it stands, null included, with no check or
        /// default applied here. The set of parameters sent is the same whatever the identity
        /// holds.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetSchemeElementSearchIdentity domainObject)
        {
            DbCommand result = db.GetStoredProcCommand("GetSchemeElementSearch");

            // LocationID is sent as "locationID". MapDbParameterToBusinessEntityProperty maps it
            // back to "LocationID".
            db.AddInParameter(result, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(result, "multipleLocationIDs", DbType.String, domainObject.MultipleLocationIDs);
            db.AddInParameter(result, "schemeID", DbType.Int32, domainObject.SchemeID);
            db.AddInParameter(result, "schemeName", DbType.String, domainObject.SchemeName);
            db.AddInParameter(result, "elementID", DbType.Int32, domainObject.ElementID);
            db.AddInParameter(result, "unitID", DbType.Int32, domainObject.UnitID);
            db.AddInParameter(result, "equationID", DbType.Int32, domainObject.EquationID);
            db.AddInParameter(result, "significantFigure", DbType.Int32, domainObject.SignificantFigure);
            db.AddInParameter(result, "printWorkSheet", DbType.Int32, domainObject.PrintWorkSheet);
            db.AddInParameter(result, "reportOrder", DbType.Int32, domainObject.ReportOrder);
            db.AddInParameter(result, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(result, "digestCode", DbType.String, domainObject.DigestCode);
            db.AddInParameter(result, "analysisCode", DbType.String, domainObject.AnalysisCode);
            db.AddInParameter(result, "elementSymbol", DbType.String, domainObject.ElementSymbol);
            db.AddInParameter(result, "elementName", DbType.String, domainObject.ElementName);
            db.AddInParameter(result, "detectionLimit", DbType.String, domainObject.DetectionLimit);
            db.AddInParameter(result, "weightColumn", DbType.String, domainObject.WeightColumn);
            db.AddInParameter(result, "resultIncrement", DbType.String, domainObject.ResultIncrement);
            db.AddInParameter(result, "schemeElementFlags", DbType.Int32, domainObject.SchemeElementFlags);
            db.AddInParameter(result, "schemeElementFlagsOperator", DbType.Int32, domainObject.SchemeElementFlagsOperator);
            db.AddInParameter(result, "schemeFlags", DbType.Int32, domainObject.SchemeFlags);
            db.AddInParameter(result, "schemeFlagsOperator", DbType.Int32, domainObject.SchemeFlagsOperator);
            // The paging and sort values are added exactly like the filters. To ask for page 3
            // with 20 rows, a caller sets CurrentPage to 3 and PageSize to 20 on the identity
            // before this method runs.
            db.AddInParameter(result, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(result, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(result, "sortBy", DbType.String, domainObject.SortBy);
            
            return result;
        }

        /// <summary>
        /// Converts a parameter name to the matching entity property name by exact, case-sensitive
        /// string match. For example, "schemeName" gives "SchemeName", while "SchemeName" or
        /// "schemename" matches no case and throws. A parameter added to ConstructSelectCommand
        /// needs a case here if its name is ever to be mapped.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "schemeName":
                    return "SchemeName";
                case "active":
                    return "Active";
                case "digestCode":
                    return "DigestCode";
                case "analysisCode":
                    return "AnalysisCode";
                case "elementSymbol":
                    return "ElementSymbol";
                case "elementName":
                    return "ElementName";
                case "detectionLimit":
                    return "DetectionLimit";
                case "weightColumn":
                    return "WeightColumn";
                case "resultIncrement":
                    return "ResultIncrement";
                case "locationID":
                    return "LocationID";
                case "multipleLocationIDs":
                    return "MultipleLocationIDs";
                case "schemeID":
                    return "SchemeID";
                case "elementID":
                    return "ElementID";
                case "unitID":
                    return "UnitID";
                case "equationID":
                    return "EquationID";
                case "significantFigure":
                    return "SignificantFigure";
                case "printWorkSheet":
                    return "PrintWorkSheet";
                case "reportOrder":
                    return "ReportOrder";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                case "triggerType":
                    return "TriggerType";
                case "targetElement":
                    return "TargetElement";
                case "triggerEquation":
                    return "TriggerEquation";
                default:
                    // Any unlisted name, null included, falls through to here. The exception
                    // message comes from the GenericResources.InvalidParameterName resource, and
                    // the rejected name is passed as the exception's ParamName, so the caller can
                    // see which name failed.
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }    
    }
}

using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Provides methods to map SchemeElement Entity properties to and from the 
    /// underlying ADO.NET data reader and parameter objects.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling",
        Justification = "Generated code.")]
    internal class SchemeElementUpdateFactory:
        IDbToBusinessEntityNameMapper, IUpdateFactory<SchemeElement>
    {
        /// <summary>
        /// Constructs the update command.
        /// </summary>
        /// <param name="db">The Database.</param>
        /// <param name="schemeElement">SchemeElement Entity Object</param>
        /// <returns> parameterised db command</returns>
        public DbCommand ConstructUpdateCommand(Database db, SchemeElement schemeElement)
        {
            // Create stored procedure command
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateSchemeElement");

            // For each property on SchemeElementEntity map to stored procedure parameter
            if (schemeElement.Active == null)
            {
                // With no value the parameter is sent as DB NULL, so the procedure gets an
                // explicit null rather than a missing parameter.
                db.AddInParameter(dbCommand, "active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(dbCommand, "active", DbType.Boolean, schemeElement.Active);
            }

            // For each property on SchemeElementEntity map to stored procedure parameter
            if (schemeElement.AllowNegatives == null)
            {
                db.AddInParameter(dbCommand, "allowNegatives", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(dbCommand, "allowNegatives", DbType.Boolean, schemeElement.AllowNegatives);
            }

            // For each property on SchemeElementEntity map to stored procedure parameter
            if (schemeElement.AnalysisCode == null)
            {
                db.AddInParameter(dbCommand, "analysisCode", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "analysisCode", DbType.String, schemeElement.AnalysisCode);
            }

            // For each property on SchemeElementEntity map to stored procedure parameter
            if (schemeElement.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, schemeElement.CreatedBy);
            }

            // For each property on SchemeElementEntity map to stored procedure parameter
            if (schemeElement.CreatedOn == null)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, schemeElement.CreatedOn);
            }

            // For each property on SchemeElementEntity map to stored procedure parameter
            if (schemeElement.DetectionLimit == null)
            {
                db.AddInParameter(dbCommand, "detectionLimit", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "detectionLimit", DbType.String, schemeElement.DetectionLimit);
            }

            // For each property on SchemeElementEntity map to stored procedure parameter
            if (schemeElement.DigestCode == null)
            {
                db.AddInParameter(dbCommand, "digestCode", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "digestCode", DbType.String, schemeElement.DigestCode);
            }

            // For each property on SchemeElementEntity map to stored procedure parameter
            if (schemeElement.ElementID == null)
            {
                db.AddInParameter(dbCommand, "elementID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "elementID", DbType.Int32, schemeElement.ElementID);
            }

            // For each property on SchemeElementEntity map to stored procedure parameter
            if (schemeElement.ElementName == null)
            {
                db.AddInParameter(dbCommand, "elementName", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "elementName", DbType.String, schemeElement.ElementName);
            }

            // For each property on SchemeElementEntity map to stored procedure parameter
            if (schemeElement.ElementSymbol == null)
            {
                db.AddInParameter(dbCommand, "elementSymbol", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "elementSymbol", DbType.String, schemeElement.ElementSymbol);
            }

            // For each property on SchemeElementEntity map to stored procedure parameter
            if (schemeElement.EquationID == null)
            {
                db.AddInParameter(dbCommand, "equationID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "equationID", DbType.Int32, schemeElement.EquationID);
            }

            // For each property on SchemeElementEntity map to stored procedure parameter
            if (schemeElement.Flags == null)
            {
                // Flags and SecondFlags are sent as Int64, so their columns must hold 64-bit
                // values.
                db.AddInParameter(dbCommand, "flags", DbType.Int64);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int64, schemeElement.Flags);
            }

            // For each property on SchemeElementEntity map to stored procedure parameter
            if (schemeElement.SecondFlags == null)
            {
                db.AddInParameter(dbCommand, "secondFlags", DbType.Int64);
            }
            else
            {
                db.AddInParameter(dbCommand, "secondFlags", DbType.Int64, schemeElement.SecondFlags);
            }

            // For each property on SchemeElementEntity map to stored procedure parameter
            if (schemeElement.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, schemeElement.LastUpdatedBy);
            }

            // For each property on SchemeElementEntity map to stored procedure parameter
            if (schemeElement.LastUpdatedOn == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, schemeElement.LastUpdatedOn);
            }

            // For each property on SchemeElementEntity map to stored procedure parameter
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, schemeElement.LocationID);

            // For each property on SchemeElementEntity map to stored procedure parameter
            if (schemeElement.PrintWorkSheet == null)
            {
                db.AddInParameter(dbCommand, "printWorkSheet", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(dbCommand, "printWorkSheet", DbType.Boolean, schemeElement.PrintWorkSheet);
            }

            // For each property on SchemeElementEntity map to stored procedure parameter
            db.AddInParameter(dbCommand, "reported", DbType.Boolean, schemeElement.Reported);

            // For each property on SchemeElementEntity map to stored procedure parameter
            if (schemeElement.ReportOrder == null)
            {
                db.AddInParameter(dbCommand, "reportOrder", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "reportOrder", DbType.Int32, schemeElement.ReportOrder);
            }

            // For each property on SchemeElementEntity map to stored procedure parameter
            if (schemeElement.ResultIncrement == null)
            {
                db.AddInParameter(dbCommand, "resultIncrement", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "resultIncrement", DbType.String, schemeElement.ResultIncrement);
            }

            // For each property on SchemeElementEntity map to stored procedure parameter
            db.AddInParameter(dbCommand, "schemeElementID", DbType.Int32, schemeElement.SchemeElementID);

            // For each property on SchemeElementEntity map to stored procedure parameter
            db.AddInParameter(dbCommand, "schemeID", DbType.Int32, schemeElement.SchemeID);

            // For each property on SchemeElementEntity map to stored procedure parameter
            if (schemeElement.SignificantFigure == null)
            {
                db.AddInParameter(dbCommand, "significantFigure", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "significantFigure", DbType.Int32, schemeElement.SignificantFigure);
            }

            // For each property on SchemeElementEntity map to stored procedure parameter
            db.AddInParameter(dbCommand, "unitID", DbType.Int32, schemeElement.UnitID);

            // For each property on SchemeElementEntity map to stored procedure parameter
            if (schemeElement.WeightColumn == null)
            {
                db.AddInParameter(dbCommand, "weightColumn", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "weightColumn", DbType.String, schemeElement.WeightColumn);
            }

            // For each property on SchemeElementEntity map to stored procedure parameter
            if (schemeElement.MinDL == null)
            {
                db.AddInParameter(dbCommand, "minDL", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "minDL", DbType.String, schemeElement.MinDL);
            }

            // For each property on SchemeElementEntity map to stored procedure parameter
            if (schemeElement.MaxDL == null)
            {
                db.AddInParameter(dbCommand, "maxDL", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "maxDL", DbType.String, schemeElement.MaxDL);
            }

            // For each property on SchemeElementEntity map to stored procedure parameter
            if (schemeElement.ReportedName == null)
            {
                db.AddInParameter(dbCommand, "reportedName", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "reportedName", DbType.String, schemeElement.ReportedName);
            }

            // For each property on SchemeElementEntity map to stored procedure parameter
            if (schemeElement.CatchWeight == null)
            {
                // The decimal parameters get no precision or scale here; the values are sent as
                // they are.
                db.AddInParameter(dbCommand, "catchWeight", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(dbCommand, "catchWeight", DbType.Decimal, schemeElement.CatchWeight);
            }

            // For each property on SchemeElementEntity map to stored procedure parameter
            if (schemeElement.REquation == null)
            {
                db.AddInParameter(dbCommand, "rEquation", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "rEquation", DbType.String, schemeElement.REquation);
            }

            // For each property on SchemeElementEntity map to stored procedure parameter
            if (schemeElement.TriggerType == null)
            {
                db.AddInParameter(dbCommand, "triggerType", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "triggerType", DbType.String, schemeElement.TriggerType);
            }

            // For each property on SchemeElementEntity map to stored procedure parameter
            if (schemeElement.TargetElement == null)
            {
                db.AddInParameter(dbCommand, "targetElement", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "targetElement", DbType.String, schemeElement.TargetElement);
            }

            // For each property on SchemeElementEntity map to stored procedure parameter
            if (schemeElement.TriggerEquation == null)
            {
                db.AddInParameter(dbCommand, "triggerEquation", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "triggerEquation", DbType.String, schemeElement.TriggerEquation);
            }

            // For each property on SchemeElementEntity map to stored procedure parameter
            if (schemeElement.MinCatchWeight == null)
            {
                db.AddInParameter(dbCommand, "minCatchWeight", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(dbCommand, "minCatchWeight", DbType.Decimal, schemeElement.MinCatchWeight);
            }

            // For each property on SchemeElementEntity map to stored procedure parameter
            if (schemeElement.MaxCatchWeight == null)
            {
                db.AddInParameter(dbCommand, "maxCatchWeight", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(dbCommand, "maxCatchWeight", DbType.Decimal, schemeElement.MaxCatchWeight);
            }

            // For each property on SchemeElementEntity map to stored procedure parameter
            if (schemeElement.EquationText == null)
            {
                db.AddInParameter(dbCommand, "equationText", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "equationText", DbType.String, schemeElement.EquationText);
            }

            // For each property on SchemeElementEntity map to stored procedure parameter
            if (schemeElement.SchemeNo == null)
            {
                db.AddInParameter(dbCommand, "schemeNo", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "schemeNo", DbType.Int32, schemeElement.SchemeNo);
            }

            // For each property on SchemeElementEntity map to stored procedure parameter
            if (schemeElement.ReferencedSchemeElementID == null)
            {
                db.AddInParameter(dbCommand, "referencedSchemeElementID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "referencedSchemeElementID", DbType.Int32, schemeElement.ReferencedSchemeElementID);
            }

            // For each property on SchemeElementEntity map to stored procedure parameter
            if (schemeElement.DisplayFormat == null)
            {
                db.AddInParameter(dbCommand, "displayFormat", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "displayFormat", DbType.String, schemeElement.DisplayFormat);
            }

            // For each property on SchemeElementEntity map to stored procedure parameter
            if (schemeElement.ReportedUnitID == null)
            {
                db.AddInParameter(dbCommand, "reportedUnitID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "reportedUnitID", DbType.Int32, schemeElement.ReportedUnitID);
            }

            // For each property on SchemeElementEntity map to stored procedure parameter
            if (schemeElement.ReportedFormat == null)
            {
                db.AddInParameter(dbCommand, "reportedFormat", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "reportedFormat", DbType.String, schemeElement.ReportedFormat);
            }

            // For each property on SchemeElementEntity map to stored procedure parameter
            if (schemeElement.MinDLDisplay == null)
            {
                db.AddInParameter(dbCommand, "minDLDisplay", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "minDLDisplay", DbType.String, schemeElement.MinDLDisplay);
            }

            // For each property on SchemeElementEntity map to stored procedure parameter
            if (schemeElement.MaxDLDisplay == null)
            {
                db.AddInParameter(dbCommand, "maxDLDisplay", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "maxDLDisplay", DbType.String, schemeElement.MaxDLDisplay);
            }

            // For each property on SchemeElementEntity map to stored procedure parameter
            if (schemeElement.ListTypeName == null)
            {
                db.AddInParameter(dbCommand, "listTypeName", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "listTypeName", DbType.String, schemeElement.ListTypeName);
            }

            // For each property on SchemeElementEntity map to stored procedure parameter
            if (schemeElement.DefaultValue == null)
            {
                db.AddInParameter(dbCommand, "defaultValue", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "defaultValue", DbType.String, schemeElement.DefaultValue);
            }

            // Every parameter name added above must also appear in
            // MapDbParameterToBusinessEntityProperty, or a validation error on it becomes
            // ArgumentException.
            return dbCommand;
        }

        /// <summary>
        /// Maps db parameter to business entity.
        /// </summary>
        /// <param name="dbParameter">db parameter</param>
        /// <returns>business entity</returns>
        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            // The match is case-sensitive and must agree exactly with the names the procedures put
            // before the colon in their error text.
            switch (dbParameter)
            {
                case "active":
                    return "Active";

                case "allowNegatives":
                    return "AllowNegatives";

                case "analysisCode":
                    return "AnalysisCode";

                case "createdBy":
                    return "CreatedBy";

                case "createdOn":
                    return "CreatedOn";

                case "detectionLimit":
                    return "DetectionLimit";

                case "digestCode":
                    return "DigestCode";

                case "elementID":
                    return "ElementID";

                case "elementName":
                    return "ElementName";

                case "elementSymbol":
                    return "ElementSymbol";

                case "equationID":
                    return "EquationID";

                case "flags":
                    return "Flags";

                case "secondFlags":
                    return "SecondFlags";

                case "lastUpdatedBy":
                    return "LastUpdatedBy";

                case "lastUpdatedOn":
                    return "LastUpdatedOn";

                case "locationID":
                    return "LocationID";

                case "printWorkSheet":
                    return "PrintWorkSheet";

                case "reported":
                    return "Reported";

                case "reportOrder":
                    return "ReportOrder";

                case "resultIncrement":
                    return "ResultIncrement";

                case "schemeElementID":
                    return "SchemeElementID";

                case "schemeID":
                    return "SchemeID";

                case "significantFigure":
                    return "SignificantFigure";

                case "unitID":
                    return "UnitID";

                case "weightColumn":
                    return "WeightColumn";

                case "minDL":
                    return "MinDL";

                case "maxDL":
                    return "MaxDL";

                case "reportedName":
                    return "ReportedName";

                case "catchWeight":
                    return "CatchWeight";

                case "rEquation":
                    return "REquation";

                case "triggerType":
                    return "TriggerType";

                case "targetElement":
                    return "TargetElement";

                case "triggerEquation":
                    return "TriggerEquation";

                case "minCatchWeight":
                    return "MinCatchWeight";

                case "maxCatchWeight":
                    return "MaxCatchWeight";
                
                case "equationText":
                    return "EquationText";

                case "schemeNo":
                    return "SchemeNo";

                case "referencedSchemeElementID":
                    return "ReferencedSchemeElementID";

                case "displayFormat":
                    return "DisplayFormat";

                case "reportedUnitID":
                    return "ReportedUnitID";

                case "reportedFormat":
                    return "ReportedFormat";

                case "minDLDisplay":
                    return "MinDLDisplay";

                case "maxDLDisplay":
                    return "MaxDLDisplay";

                case "listTypeName":
                    return "ListTypeName";

                case "defaultValue":
                    return "DefaultValue";

                default:
                    // An unknown name is rejected instead of being returned unchanged, so an error
                    // never points at a property that does not exist.
                    throw new ArgumentException(
                        string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }
    }
}

/*
 * Builds the stored procedure command that inserts one SchemeElement, then copies the key the
 * database generated back onto that entity. ConstructInsertCommand adds one input parameter per
 * entity property and registers schemeElementID as an output parameter. After the caller executes
 * that same command, SetNewID reads the output value back into SchemeElementID. The two methods
 * must therefore be used in that order on one command object.
 * MapDbParameterToBusinessEntityProperty separately translates a parameter name to its entity
 * property name.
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
    /// Sealed and holding no fields, so all the state involved lives in the SchemeElement passed in
    /// and in the command being built.
    /// </summary>
    sealed class SchemeElementInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<SchemeElement>
    {
        public SchemeElementInsertFactory() { }

        #region IInsertFactory<SchemeElement> Members

        /// <summary>
        /// Most blocks below follow one pattern. If the property is null, the parameter is added by
        /// name and type alone; otherwise it is added with the property's value. For example, a
        /// null ElementID adds elementID with no value, and an ElementID of 42 adds elementID bound
        /// to 42. Either way the parameter is present on the command, so the set of parameters sent
        /// never depends on which properties are filled.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, SchemeElement schemeElement)
        {
            DbCommand result = db.GetStoredProcCommand
                ("InsertSchemeElement");

            // Value-type properties such as Active are tested with HasValue, while string
            // properties further down are compared with null. Both tests send a missing value down
            // the branch that adds the parameter without a value.
            if (!schemeElement.Active.HasValue)
                db.AddInParameter(result, "active", DbType.Boolean);
            else
                db.AddInParameter(result, "active", DbType.Boolean, schemeElement.Active);

            if (!schemeElement.AllowNegatives.HasValue)
                db.AddInParameter(result, "allowNegatives", DbType.Boolean);
            else
                db.AddInParameter(result, "allowNegatives", DbType.Boolean, schemeElement.AllowNegatives);

            if (schemeElement.AnalysisCode == null)
                db.AddInParameter(result, "analysisCode", DbType.String);
            else
                db.AddInParameter(result, "analysisCode", DbType.String, schemeElement.AnalysisCode);

            // For the string properties only null takes the no-value branch. An empty CreatedBy is
            // not null, so it is sent as a value.
            if (schemeElement.CreatedBy == null)
                db.AddInParameter(result, "createdBy", DbType.String);
            else
                db.AddInParameter(result, "createdBy", DbType.String, schemeElement.CreatedBy);

            // CreatedOn and LastUpdatedOn go out as DbType.DateTime, and nothing in this method
            // fills them in. An entity whose dates are unset therefore reaches the procedure with
            // no value for them.
            if (!schemeElement.CreatedOn.HasValue)
                db.AddInParameter(result, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(result, "createdOn", DbType.DateTime, schemeElement.CreatedOn);

            if (schemeElement.DetectionLimit == null)
                db.AddInParameter(result, "detectionLimit", DbType.String);
            else
                db.AddInParameter(result, "detectionLimit", DbType.String, schemeElement.DetectionLimit);

            if (schemeElement.DigestCode == null)
                db.AddInParameter(result, "digestCode", DbType.String);
            else
                db.AddInParameter(result, "digestCode", DbType.String, schemeElement.DigestCode);

            if (!schemeElement.ElementID.HasValue)
                db.AddInParameter(result, "elementID", DbType.Int32);
            else
                db.AddInParameter(result, "elementID", DbType.Int32, schemeElement.ElementID);

            if (schemeElement.ElementName == null)
                db.AddInParameter(result, "elementName", DbType.String);
            else
                db.AddInParameter(result, "elementName", DbType.String, schemeElement.ElementName);

            if (schemeElement.ElementSymbol == null)
                db.AddInParameter(result, "elementSymbol", DbType.String);
            else
                db.AddInParameter(result, "elementSymbol", DbType.String, schemeElement.ElementSymbol);

            if (!schemeElement.EquationID.HasValue)
                db.AddInParameter(result, "equationID", DbType.Int32);
            else
                db.AddInParameter(result, "equationID", DbType.Int32, schemeElement.EquationID);

            // Flags and SecondFlags are declared as DbType.Int64, wider than the Int32 used for
            // the ID parameters. A flag value above 2,147,483,647 still fits the parameter type.
            if (!schemeElement.Flags.HasValue)
                db.AddInParameter(result, "flags", DbType.Int64);
            else
                db.AddInParameter(result, "flags", DbType.Int64, schemeElement.Flags);

            if (!schemeElement.SecondFlags.HasValue)
                db.AddInParameter(result, "secondFlags", DbType.Int64);
            else
                db.AddInParameter(result, "secondFlags", DbType.Int64, schemeElement.SecondFlags);

            if (schemeElement.LastUpdatedBy == null)
                db.AddInParameter(result, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(result, "lastUpdatedBy", DbType.String, schemeElement.LastUpdatedBy);

            if (!schemeElement.LastUpdatedOn.HasValue)
                db.AddInParameter(result, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(result, "lastUpdatedOn", DbType.DateTime, schemeElement.LastUpdatedOn);

            // locationID is added with no null check, unlike the optional fields around it, so
            // whatever the entity holds is passed straight through. The same holds for reported,
            // schemeID and unitID.
            db.AddInParameter(result, "locationID", DbType.Int32, schemeElement.LocationID);

            if (!schemeElement.PrintWorkSheet.HasValue)
                db.AddInParameter(result, "printWorkSheet", DbType.Boolean);
            else
                db.AddInParameter(result, "printWorkSheet", DbType.Boolean, schemeElement.PrintWorkSheet);

            db.AddInParameter(result, "reported", DbType.Boolean, schemeElement.Reported);

            if (!schemeElement.ReportOrder.HasValue)
                db.AddInParameter(result, "reportOrder", DbType.Int32);
            else
                db.AddInParameter(result, "reportOrder", DbType.Int32, schemeElement.ReportOrder);

            if (schemeElement.ResultIncrement == null)
                db.AddInParameter(result, "resultIncrement", DbType.String);
            else
                db.AddInParameter(result, "resultIncrement", DbType.String, schemeElement.ResultIncrement);

            // Registered as an output parameter so the procedure can return the key it generates.
            // SetNewID reads it back from this command by the same name, so the two names must
            // stay identical.
            db.AddOutParameter(result, "schemeElementID", DbType.Int32, schemeElement.SchemeElementID);

            db.AddInParameter(result, "schemeID", DbType.Int32, schemeElement.SchemeID);

            if (!schemeElement.SignificantFigure.HasValue)
                db.AddInParameter(result, "significantFigure", DbType.Int32);
            else
                db.AddInParameter(result, "significantFigure", DbType.Int32, schemeElement.SignificantFigure);

            db.AddInParameter(result, "unitID", DbType.Int32, schemeElement.UnitID);

            if (schemeElement.WeightColumn == null)
                db.AddInParameter(result, "weightColumn", DbType.String);
            else
                db.AddInParameter(result, "weightColumn", DbType.String, schemeElement.WeightColumn);

            // MinDL, MaxDL and the other detection limit fields are passed as strings with no
            // parsing here, so whatever text they hold is exactly what the procedure receives.
            if (schemeElement.MinDL == null)
                db.AddInParameter(result, "minDL", DbType.String);
            else
                db.AddInParameter(result, "minDL", DbType.String, schemeElement.MinDL);

            if (schemeElement.MaxDL == null)
                db.AddInParameter(result, "maxDL", DbType.String);
            else
                db.AddInParameter(result, "maxDL", DbType.String, schemeElement.MaxDL);

            if (schemeElement.ReportedName == null)
                db.AddInParameter(result, "reportedName", DbType.String);
            else
                db.AddInParameter(result, "reportedName", DbType.String, schemeElement.ReportedName);

            // CatchWeight and the two catch weight bounds below use DbType.Decimal, a fixed-point
            // type, rather than a floating-point one.
            if (!schemeElement.CatchWeight.HasValue)
                db.AddInParameter(result, "catchWeight", DbType.Decimal);
            else
                db.AddInParameter(result, "catchWeight", DbType.Decimal, schemeElement.CatchWeight);

            if (schemeElement.REquation == null)
                db.AddInParameter(result, "rEquation", DbType.String);
            else
                db.AddInParameter(result, "rEquation", DbType.String, schemeElement.REquation);

            if (schemeElement.TriggerType == null)
                db.AddInParameter(result, "triggerType", DbType.String);
            else
                db.AddInParameter(result, "triggerType", DbType.String, schemeElement.TriggerType);

            if (schemeElement.TargetElement == null)
                db.AddInParameter(result, "targetElement", DbType.String);
            else
                db.AddInParameter(result, "targetElement", DbType.String, schemeElement.TargetElement);

            if (schemeElement.TriggerEquation == null)
                db.AddInParameter(result, "triggerEquation", DbType.String);
            else
                db.AddInParameter(result, "triggerEquation", DbType.String, schemeElement.TriggerEquation);

            // MinCatchWeight and MaxCatchWeight are bound independently, and no comparison is made
            // here. A minimum of 5 with a maximum of 2 is sent as given.
            if (!schemeElement.MinCatchWeight.HasValue)
                db.AddInParameter(result, "minCatchWeight", DbType.Decimal);
            else
                db.AddInParameter(result, "minCatchWeight", DbType.Decimal, schemeElement.MinCatchWeight);

            if (!schemeElement.MaxCatchWeight.HasValue)
                db.AddInParameter(result, "maxCatchWeight", DbType.Decimal);
            else
                db.AddInParameter(result, "maxCatchWeight", DbType.Decimal, schemeElement.MaxCatchWeight);

            if (schemeElement.EquationText == null)
                db.AddInParameter(result, "equationText", DbType.String);
            else
                db.AddInParameter(result, "equationText", DbType.String, schemeElement.EquationText);

            if (!schemeElement.SchemeNo.HasValue)
                db.AddInParameter(result, "schemeNo", DbType.Int32);
            else
                db.AddInParameter(result, "schemeNo", DbType.Int32, schemeElement.SchemeNo);

            if (!schemeElement.ReferencedSchemeElementID.HasValue)
                db.AddInParameter(result, "referencedSchemeElementID", DbType.Int32);
            else
                db.AddInParameter(result, "referencedSchemeElementID", DbType.Int32, schemeElement.ReferencedSchemeElementID);

            if (schemeElement.DisplayFormat == null)
                db.AddInParameter(result, "displayFormat", DbType.String);
            else
                db.AddInParameter(result, "displayFormat", DbType.String, schemeElement.DisplayFormat);

            if (!schemeElement.ReportedUnitID.HasValue)
                db.AddInParameter(result, "reportedUnitID", DbType.Int32);
            else
                db.AddInParameter(result, "reportedUnitID", DbType.Int32, schemeElement.ReportedUnitID);

            if (schemeElement.ReportedFormat == null)
                db.AddInParameter(result, "reportedFormat", DbType.String);
            else
                db.AddInParameter(result, "reportedFormat", DbType.String, schemeElement.ReportedFormat);

            if (schemeElement.MinDLDisplay == null)
                db.AddInParameter(result, "minDLDisplay", DbType.String);
            else
                db.AddInParameter(result, "minDLDisplay", DbType.String, schemeElement.MinDLDisplay);

            if (schemeElement.MaxDLDisplay == null)
                db.AddInParameter(result, "maxDLDisplay", DbType.String);
            else
                db.AddInParameter(result, "maxDLDisplay", DbType.String, schemeElement.MaxDLDisplay);

            if (schemeElement.ListTypeName == null)
                db.AddInParameter(result, "listTypeName", DbType.String);
            else
                db.AddInParameter(result, "listTypeName", DbType.String, schemeElement.ListTypeName);

            if (schemeElement.DefaultValue == null)
                db.AddInParameter(result, "defaultValue", DbType.String);
            else
                db.AddInParameter(result, "defaultValue", DbType.String, schemeElement.DefaultValue);

            // Returned unexecuted. The output value exists only after execution, which is why the
            // generated key is read in a separate method.
            return result;
        }

        /// <summary>
        /// Must receive the same command after it has run. It reads schemeElementID and writes it
        /// onto the entity: if the procedure sets the output to 1057, schemeElement.SchemeElementID
        /// becomes 1057. The unboxing cast throws InvalidCastException if anything other than a
        /// boxed Int32 comes back, and the entity is then left unchanged.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, SchemeElement schemeElement)
        {
            Int32 generatedID = (Int32)db.GetParameterValue(command, "schemeElementID");
            schemeElement.SchemeElementID = generatedID;
        }

        #endregion


        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps a parameter name to its property by exact, case-sensitive match. Each case
        /// upper-cases only the first letter: "rEquation" gives "REquation", and "minDLDisplay"
        /// gives "MinDLDisplay". A parameter added to ConstructInsertCommand needs a case here if
        /// its name is ever to be mapped.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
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
                    // Any unlisted name, null included, falls through to here. The message comes
                    // from the InvalidParameterName resource, and the rejected name becomes the
                    // exception's ParamName. A misspelt name such as "allownegatives" therefore
                    // fails at once instead of mapping to the wrong property.
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}

/*
 * Turns a SchemeElementToLocation entity into the UpdateSchemeElementToLocation stored-procedure
 * command and maps procedure parameter names back to entity property names for validation errors.
 * The repository's Save hands one instance to the base class to build the command. If SQL Server
 * raises an error, the same instance goes to HandleSqlException as the name mapper. Parameter
 * names, DbTypes and null handling match the insert factory one for one; only the procedure name
 * differs, and nothing reads a value back onto the entity.
 */
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Holds no state; each call builds a fresh command from the entity passed in.
    /// </summary>
    internal class SchemeElementToLocationUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<SchemeElementToLocation>
    {
        /// <summary>
        /// Sends every property, not only changed ones, including the audit fields; which of them
        /// get stored is decided by the procedure.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, SchemeElementToLocation schemeElementToLocation)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateSchemeElementToLocation"); 

            // SchemeElementID goes in as a plain input from the entity, and unlike insert nothing
            // reads it back, so the caller's ID is the one the procedure receives.
            db.AddInParameter(dbCommand, "schemeElementID", DbType.Int32, schemeElementToLocation.SchemeElementID);
            db.AddInParameter(dbCommand, "schemeID", DbType.Int32, schemeElementToLocation.SchemeID);
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, schemeElementToLocation.LocationID);
            // A null optional property declares its parameter with the type but no value. For
            // example, EquationID 3 gives an Int32 equationID = 3, and a null EquationID gives an
            // equationID parameter with nothing assigned.
            if (schemeElementToLocation.ElementID == null)
            {
                db.AddInParameter(dbCommand, "elementID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "elementID", DbType.Int32, schemeElementToLocation.ElementID);
            }
            if (schemeElementToLocation.DigestCode == null)
            {
                db.AddInParameter(dbCommand, "digestCode", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "digestCode", DbType.String, schemeElementToLocation.DigestCode);
            }
            if (schemeElementToLocation.AnalysisCode == null)
            {
                db.AddInParameter(dbCommand, "analysisCode", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "analysisCode", DbType.String, schemeElementToLocation.AnalysisCode);
            }
            if (schemeElementToLocation.ElementSymbol == null)
            {
                db.AddInParameter(dbCommand, "elementSymbol", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "elementSymbol", DbType.String, schemeElementToLocation.ElementSymbol);
            }
            // UnitID, like SchemeID, LocationID and Reported, skips the null check and is sent
            // straight from the entity.
            db.AddInParameter(dbCommand, "unitID", DbType.Int32, schemeElementToLocation.UnitID);
            if (schemeElementToLocation.EquationID == null)
            {
                db.AddInParameter(dbCommand, "equationID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "equationID", DbType.Int32, schemeElementToLocation.EquationID);
            }
            if (schemeElementToLocation.ElementName == null)
            {
                db.AddInParameter(dbCommand, "elementName", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "elementName", DbType.String, schemeElementToLocation.ElementName);
            }
            db.AddInParameter(dbCommand, "reported", DbType.Boolean, schemeElementToLocation.Reported);
            if (schemeElementToLocation.DetectionLimit == null)
            {
                db.AddInParameter(dbCommand, "detectionLimit", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "detectionLimit", DbType.String, schemeElementToLocation.DetectionLimit);
            }
            if (schemeElementToLocation.ResultIncrement == null)
            {
                db.AddInParameter(dbCommand, "resultIncrement", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "resultIncrement", DbType.String, schemeElementToLocation.ResultIncrement);
            }
            if (schemeElementToLocation.SignificantFigure == null)
            {
                db.AddInParameter(dbCommand, "significantFigure", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "significantFigure", DbType.Int32, schemeElementToLocation.SignificantFigure);
            }
            // PrintWorkSheet, AllowNegatives and Active are Boolean parameters that may go without
            // a value, whereas Reported above always carries one.
            if (schemeElementToLocation.PrintWorkSheet == null)
            {
                db.AddInParameter(dbCommand, "printWorkSheet", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(dbCommand, "printWorkSheet", DbType.Boolean, schemeElementToLocation.PrintWorkSheet);
            }
            if (schemeElementToLocation.WeightColumn == null)
            {
                db.AddInParameter(dbCommand, "weightColumn", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "weightColumn", DbType.String, schemeElementToLocation.WeightColumn);
            }
            if (schemeElementToLocation.AllowNegatives == null)
            {
                db.AddInParameter(dbCommand, "allowNegatives", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(dbCommand, "allowNegatives", DbType.Boolean, schemeElementToLocation.AllowNegatives);
            }
            if (schemeElementToLocation.ReportOrder == null)
            {
                db.AddInParameter(dbCommand, "reportOrder", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "reportOrder", DbType.Int32, schemeElementToLocation.ReportOrder);
            }
            if (schemeElementToLocation.Flags == null)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, schemeElementToLocation.Flags);
            }
            if (schemeElementToLocation.Active == null)
            {
                db.AddInParameter(dbCommand, "active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(dbCommand, "active", DbType.Boolean, schemeElementToLocation.Active);
            }
            // LastUpdatedOn and LastUpdatedBy come from the entity unchanged; this factory does
            // not stamp a time or user, so the caller sets them before Save.
            if (schemeElementToLocation.LastUpdatedOn == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, schemeElementToLocation.LastUpdatedOn);
            }
            if (schemeElementToLocation.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, schemeElementToLocation.LastUpdatedBy);
            }
            // CreatedOn and CreatedBy are sent on update too, so the entity must still hold its
            // creation values if the procedure writes them.
            if (schemeElementToLocation.CreatedOn == null)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, schemeElementToLocation.CreatedOn);
            }
            if (schemeElementToLocation.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, schemeElementToLocation.CreatedBy);
            }
            if (schemeElementToLocation.MinDL == null)
            {
                db.AddInParameter(dbCommand, "minDL", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "minDL", DbType.String, schemeElementToLocation.MinDL);
            }
            if (schemeElementToLocation.MaxDL == null)
            {
                db.AddInParameter(dbCommand, "maxDL", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "maxDL", DbType.String, schemeElementToLocation.MaxDL);
            }
            if (schemeElementToLocation.ReportedName == null)
            {
                db.AddInParameter(dbCommand, "reportedName", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "reportedName", DbType.String, schemeElementToLocation.ReportedName);
            }
            // CatchWeight and its min and max bounds are sent as Decimal with no precision or
            // scale set here, and nothing checks that the minimum does not exceed the maximum.
            if (schemeElementToLocation.CatchWeight == null)
            {
                db.AddInParameter(dbCommand, "catchWeight", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(dbCommand, "catchWeight", DbType.Decimal, schemeElementToLocation.CatchWeight);
            }
            if (schemeElementToLocation.REquation == null)
            {
                db.AddInParameter(dbCommand, "rEquation", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "rEquation", DbType.String, schemeElementToLocation.REquation);
            }
            // TriggerType, TargetElement and TriggerEquation are plain strings; an empty string is
            // not null, so it is sent as a value rather than left unassigned.
            if (schemeElementToLocation.TriggerType == null)
            {
                db.AddInParameter(dbCommand, "triggerType", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "triggerType", DbType.String, schemeElementToLocation.TriggerType);
            }
            if (schemeElementToLocation.TargetElement == null)
            {
                db.AddInParameter(dbCommand, "targetElement", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "targetElement", DbType.String, schemeElementToLocation.TargetElement);
            }
            if (schemeElementToLocation.TriggerEquation == null)
            {
                db.AddInParameter(dbCommand, "triggerEquation", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "triggerEquation", DbType.String, schemeElementToLocation.TriggerEquation);
            }
            if (schemeElementToLocation.MinCatchWeight == null)
            {
                db.AddInParameter(dbCommand, "minCatchWeight", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(dbCommand, "minCatchWeight", DbType.Decimal, schemeElementToLocation.MinCatchWeight);
            }
            if (schemeElementToLocation.MaxCatchWeight == null)
            {
                db.AddInParameter(dbCommand, "maxCatchWeight", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(dbCommand, "maxCatchWeight", DbType.Decimal, schemeElementToLocation.MaxCatchWeight);
            }
            // Returned unexecuted; running and disposing it is up to the caller.
            return dbCommand;
        }

        /// <summary>
        /// HandleSqlException uses this to turn the name before the colon of a validation message
        /// into the property name given to RepositoryValidationException. Every parameter added by
        /// ConstructUpdateCommand has a case here.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // Names are matched exactly, so lastUpdatedOn maps to LastUpdatedOn, but
                // LastUpdatedOn or lastupdatedon as input hits the default.
                case "schemeElementID":
                    return "SchemeElementID";
                case "schemeID":
                    return "SchemeID";
                case "locationID":
                    return "LocationID";
                case "elementID":
                    return "ElementID";
                case "digestCode":
                    return "DigestCode";
                case "analysisCode":
                    return "AnalysisCode";
                case "elementSymbol":
                    return "ElementSymbol";
                case "unitID":
                    return "UnitID";
                case "equationID":
                    return "EquationID";
                case "elementName":
                    return "ElementName";
                case "reported":
                    return "Reported";
                case "detectionLimit":
                    return "DetectionLimit";
                case "resultIncrement":
                    return "ResultIncrement";
                case "significantFigure":
                    return "SignificantFigure";
                case "printWorkSheet":
                    return "PrintWorkSheet";
                case "weightColumn":
                    return "WeightColumn";
                case "allowNegatives":
                    return "AllowNegatives";
                case "reportOrder":
                    return "ReportOrder";
                case "flags":
                    return "Flags";
                case "active":
                    return "Active";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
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
                default:
                    // Any unmatched name throws ArgumentException carrying the name as ParamName,
                    // and it escapes from HandleSqlException in place of the validation exception.
                    throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}

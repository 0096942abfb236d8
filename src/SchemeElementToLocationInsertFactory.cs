/*
 * Turns a SchemeElementToLocation entity into the InsertSchemeElementToLocation stored-procedure
 * command, one input parameter per property, and afterwards copies the scheme element ID read back
 * from the command onto the entity. The repository's Add hands one instance to its base class. If
 * SQL Server raises an error, the same instance goes to HandleSqlException, where the name mapper
 * turns a procedure parameter named in a validation message into an entity property name. SetNewID
 * reads from a command, so it belongs after the command built by ConstructInsertCommand has run.
 * The class has no fields, so nothing carries over between calls.
 */
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Has no fields, so one instance can build any number of commands.
    /// </summary>
    internal sealed class SchemeElementToLocationInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<SchemeElementToLocation>
    {
        /// <summary>
        /// Each property becomes an input parameter named like the property in camel case, with a
        /// DbType fixed per property rather than taken from the value.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, SchemeElementToLocation schemeElementToLocation)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("InsertSchemeElementToLocation"); 

            // SchemeElementID, SchemeID, LocationID, UnitID and Reported are added straight from
            // the entity with no null check; every other property goes through the null test
            // below.
            db.AddInParameter(dbCommand, "schemeElementID", DbType.Int32, schemeElementToLocation.SchemeElementID);
            db.AddInParameter(dbCommand, "schemeID", DbType.Int32, schemeElementToLocation.SchemeID);
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, schemeElementToLocation.LocationID);
            // For each optional property, a null value picks the AddInParameter overload without a
            // value, so the parameter is still declared with its type and the procedure receives
            // the full set of names either way.
            if (schemeElementToLocation.ElementID == null)
            {
                // Example: ElementID null gives an Int32 elementID parameter with no value
                // assigned; ElementID 7 gives elementID = 7.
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
            // UnitID is added without a null check, so whatever value the entity holds is sent as
            // an Int32.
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
            // Reported always carries the entity's value, unlike PrintWorkSheet, AllowNegatives
            // and Active, which may be left without one.
            db.AddInParameter(dbCommand, "reported", DbType.Boolean, schemeElementToLocation.Reported);
            if (schemeElementToLocation.DetectionLimit == null)
            {
                db.AddInParameter(dbCommand, "detectionLimit", DbType.String);
            }
            else
            {
                // DetectionLimit, ResultIncrement, MinDL and MaxDL are sent as strings, not
                // numbers; nothing here parses or range-checks them, so a value such as 0.05
                // reaches the procedure as the text held on the entity.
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
            // The audit fields LastUpdatedOn, LastUpdatedBy, CreatedOn and CreatedBy are taken
            // from the entity as given; nothing here fills in the current time or user, so the
            // caller must set them before Add if they should be stored.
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
            // CatchWeight, MinCatchWeight and MaxCatchWeight are the Decimal parameters; nothing
            // here checks that the minimum does not exceed the maximum.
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
            // The command is returned unexecuted; running and disposing it is left to the caller.
            return dbCommand;
        }

        /// <summary>
        /// Reads the value of the command parameter named SchemeElementID and writes it into the
        /// entity's SchemeElementID, so the object the caller passed in ends up carrying the value
        /// the procedure produced.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, SchemeElementToLocation schemeElementToLocation)
        {
            // The value is unboxed straight to int, so it must be a boxed Int32; a DBNull or any
            // other type raises InvalidCastException here.
            int value = (int) db.GetParameterValue(command, "SchemeElementID");

            schemeElementToLocation.SchemeElementID = value;
        }

        /// <summary>
        /// Translates a procedure parameter name, as it appears before the colon in a user-raised
        /// validation message, into the entity property name that HandleSqlException passes to
        /// RepositoryValidationException. Every parameter added by ConstructInsertCommand has a
        /// case here.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // Each case only upper-cases the first letter, e.g. schemeElementID becomes
                // SchemeElementID and minDL becomes MinDL; C# string switches compare exactly, so
                // SchemeElementID as input falls to the default.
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
                // rEquation becomes REquation; only the first letter changes.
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
                    // An unknown name throws ArgumentException with the resource text as message
                    // and the name as ParamName, and that exception replaces the validation
                    // exception the repository was building.
                    throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}

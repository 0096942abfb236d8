/*
 * Builds the UpdateJobElement stored-procedure command from a JobElement and maps the procedure's
 * parameter names back to JobElement property names. The repository's Save passes this one object
 * as the update factory and, when a validation error comes back, as the mapper that names the
 * offending property. ConstructUpdateCommand adds 34 input parameters, and
 * MapDbParameterToBusinessEntityProperty has a case for exactly those 34 names. Renaming a
 * parameter in one method without the other therefore breaks error mapping for it. The command is
 * returned without being executed, so running and disposing it is up to the caller.
 */
using System;
using System.Data;
using System.Data.Common;

using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

#region JobElementUpdateFactory
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    ///  Factory to Update a JobElement to the database.
    /// </summary>
    internal class JobElementUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<JobElement>
    {
        #region Methods
        /// <summary>
        /// Constructs an UpdateCommand for JobElement.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db,JobElement jobElement)
        {
            // The name must match the stored procedure exactly; nothing here checks that the
            // procedure exists before the command runs.
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateJobElement");

            // Every nullable property below follows this pattern. When the value is null, the
            // overload without a value still adds the parameter; otherwise the value is attached.
            // Either branch adds the parameter, so the command always carries the same 34 names
            // regardless of which fields are null.
            if (jobElement.AllowNegatives == null)
            {
                // Example: a null AllowNegatives adds allowNegatives with no value, while true
                // adds it carrying true.
                db.AddInParameter(dbCommand, "allowNegatives", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(dbCommand, "allowNegatives", DbType.Boolean, jobElement.AllowNegatives);
            }
            if (jobElement.AnalysisCode == null)
            {
                db.AddInParameter(dbCommand, "analysisCode", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "analysisCode", DbType.String, jobElement.AnalysisCode);
            }
            // CreatedBy and CreatedOn are sent on update just like LastUpdatedBy and
            // LastUpdatedOn, so whatever the entity holds for them reaches the procedure.
            if (jobElement.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, jobElement.CreatedBy);
            }
            if (jobElement.CreatedOn == null)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, jobElement.CreatedOn);
            }
            if (jobElement.DetectionLimit == null)
            {
                db.AddInParameter(dbCommand, "detectionLimit", DbType.String);
            }
            else
            {
                // DetectionLimit is typed as DbType.String, as are ResultIncrement, MinDL and
                // MaxDL below, so the procedure receives these as text. Keep each DbType in step
                // with the procedure's declared parameter type.
                db.AddInParameter(dbCommand, "detectionLimit", DbType.String, jobElement.DetectionLimit);
            }
            if (jobElement.DigestCode == null)
            {
                db.AddInParameter(dbCommand, "digestCode", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "digestCode", DbType.String, jobElement.DigestCode);
            }
            // ElementID has no null branch, so its value is always attached. The same holds for
            // jobElementID, jobID, locationID, reported and unitID; these six are the only
            // parameters added without a null check.
            db.AddInParameter(dbCommand, "elementID", DbType.Int32, jobElement.ElementID);
            if (jobElement.ElementName == null)
            {
                db.AddInParameter(dbCommand, "elementName", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "elementName", DbType.String, jobElement.ElementName);
            }
            if (jobElement.ElementSymbol == null)
            {
                db.AddInParameter(dbCommand, "elementSymbol", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "elementSymbol", DbType.String, jobElement.ElementSymbol);
            }
            if (jobElement.EquationID == null)
            {
                db.AddInParameter(dbCommand, "equationID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "equationID", DbType.Int32, jobElement.EquationID);
            }
            // A null Flags adds the parameter without a value rather than sending zero.
            if (jobElement.Flags == null)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, jobElement.Flags);
            }
            // JobElementID is sent as Int32 and JobID as Int64. A JobID above 2,147,483,647 fits
            // here, but a jobElementID that large would not.
            db.AddInParameter(dbCommand, "jobElementID", DbType.Int32, jobElement.JobElementID);
            db.AddInParameter(dbCommand, "jobID", DbType.Int64, jobElement.JobID);
            if (jobElement.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, jobElement.LastUpdatedBy);
            }
            if (jobElement.LastUpdatedOn == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                // LastUpdatedOn is sent as DbType.DateTime. When it is null, the parameter is
                // still present but carries no value.
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, jobElement.LastUpdatedOn);
            }
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, jobElement.LocationID);
            if (jobElement.PrintWorkSheet == null)
            {
                db.AddInParameter(dbCommand, "printWorkSheet", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(dbCommand, "printWorkSheet", DbType.Boolean, jobElement.PrintWorkSheet);
            }
            db.AddInParameter(dbCommand, "reported", DbType.Boolean, jobElement.Reported);
            if (jobElement.ReportedName == null)
            {
                db.AddInParameter(dbCommand, "reportedName", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "reportedName", DbType.String, jobElement.ReportedName);
            }
            if (jobElement.ReportOrder == null)
            {
                db.AddInParameter(dbCommand, "reportOrder", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "reportOrder", DbType.Int32, jobElement.ReportOrder);
            }
            if (jobElement.ResultIncrement == null)
            {
                db.AddInParameter(dbCommand, "resultIncrement", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "resultIncrement", DbType.String, jobElement.ResultIncrement);
            }
            if (jobElement.SignificantFigure == null)
            {
                db.AddInParameter(dbCommand, "significantFigure", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "significantFigure", DbType.Int32, jobElement.SignificantFigure);
            }
            // unitID is always attached, unlike the nullable fields around it.
            db.AddInParameter(dbCommand, "unitID", DbType.Int32, jobElement.UnitID);
            if (jobElement.WeightColumn == null)
            {
                db.AddInParameter(dbCommand, "weightColumn", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "weightColumn", DbType.String, jobElement.WeightColumn);
            }
            if (jobElement.IsSignedOff == null)
            {
                db.AddInParameter(dbCommand, "isSignedOff", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(dbCommand, "isSignedOff", DbType.Boolean, jobElement.IsSignedOff);
            }
            // IsSignedOff, SignedOn and SignedBy are each checked on their own, so any mix of null
            // and set values among the three is sent exactly as the entity holds it.
            if (jobElement.SignedOn == null)
            {
                db.AddInParameter(dbCommand, "signedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "signedOn", DbType.DateTime, jobElement.SignedOn);
            }
            if (jobElement.SignedBy == null)
            {
                db.AddInParameter(dbCommand, "signedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "signedBy", DbType.String, jobElement.SignedBy);
            }
            if (jobElement.CatchWeight == null)
            {
                db.AddInParameter(dbCommand, "catchWeight", DbType.Currency);
            }
            else
            {
                // CatchWeight is the only parameter typed DbType.Currency; every other numeric
                // parameter here uses an integer type.
                db.AddInParameter(dbCommand, "catchWeight", DbType.Currency, jobElement.CatchWeight);
            }
            if (jobElement.DisplayOrder == null)
            {
                db.AddInParameter(dbCommand, "displayOrder", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "displayOrder", DbType.Int32, jobElement.DisplayOrder);
            }
            if (jobElement.Equation == null)
            {
                db.AddInParameter(dbCommand, "equation", DbType.String);
            }
            else
            {
                // Equation and EquationID are independent parameters, so either one, both or
                // neither may be null.
                db.AddInParameter(dbCommand, "equation", DbType.String, jobElement.Equation);
            }
            if (jobElement.MinDL == null)
            {
                db.AddInParameter(dbCommand, "minDL", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "minDL", DbType.String, jobElement.MinDL);
            }
            if (jobElement.MaxDL == null)
            {
                db.AddInParameter(dbCommand, "maxDL", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "maxDL", DbType.String, jobElement.MaxDL);
            }
            if (jobElement.SchemeID == null)
            {
                db.AddInParameter(dbCommand, "schemeID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "schemeID", DbType.Int32, jobElement.SchemeID);
            }
            if (jobElement.SuiteReplicateCount == null)
            {
                // SuiteReplicateCount is the only Int16 parameter, so its value must fit in
                // -32,768 to 32,767 for the conversion to succeed when the command runs.
                db.AddInParameter(dbCommand, "suiteReplicateCount", DbType.Int16);
            }
            else
            {
                db.AddInParameter(dbCommand, "suiteReplicateCount", DbType.Int16, jobElement.SuiteReplicateCount);
            }
            // Ownership of the returned command passes to the caller.
            return dbCommand;
        }

        /// <summary>
        /// Mapps the db parameters to their corresponding business entity names.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The switch is case-sensitive. Each name used in ConstructUpdateCommand maps to the
            // same word with its first letter capitalized: 'minDL' gives 'MinDL' and
            // 'jobElementID' gives 'JobElementID'. An input cased differently, such as 'JobID',
            // matches no case.
            switch (dbParameter)
            {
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
                case "jobElementID":
                    return "JobElementID";
                case "jobID":
                    return "JobID";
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
                case "reportedName":
                    return "ReportedName";
                case "reportOrder":
                    return "ReportOrder";
                case "resultIncrement":
                    return "ResultIncrement";
                case "significantFigure":
                    return "SignificantFigure";
                case "unitID":
                    return "UnitID";
                case "weightColumn":
                    return "WeightColumn";
                case "isSignedOff":
                    return "IsSignedOff";
                case "signedOn":
                    return "SignedOn";
                case "signedBy":
                    return "SignedBy";
                case "catchWeight":
                    return "CatchWeight";
                case "displayOrder":
                    return "DisplayOrder";
                case "equation":
                    return "Equation";
                case "minDL":
                    return "MinDL";
                case "maxDL":
                    return "MaxDL";
                case "schemeID":
                    return "SchemeID";
                case "suiteReplicateCount":
                    return "SuiteReplicateCount";
                default:
                    // Any name outside the 34 cases, null included, throws ArgumentException
                    // carrying that name. Inside the repository's HandleSqlException, that
                    // exception would surface in place of the validation exception.
                    throw new ArgumentException(dbParameter);
            }
        }
        #endregion
    }
}
#endregion

/*
 * Turns a ResultReporting entity into an InsertResultReporting stored procedure call, reads the
 * generated key back into the entity, and maps procedure parameter names to entity property names.
 * ConstructInsertCommand adds one input parameter per stored field. Whenever a property is null it
 * uses the overload without a value, so the parameter is still declared. It also registers
 * resultReportingID as an output parameter. Once the command has run, SetNewID copies that output
 * into the entity's ResultReportingID. MapDbParameterToBusinessEntityProperty serves validation
 * errors that name a parameter, and every parameter declared here has a matching case there.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Sealed and stateless: each method works only on its arguments, so the fresh instance that
    /// the repository's Add creates carries nothing from one insert to the next.
    /// </summary>
    internal sealed class ResultReportingInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<ResultReporting>
    {
        #region IInsertFactory<ResultReporting> Members

        /// <summary>
        /// Builds the command but does not run it; the caller executes it and then calls SetNewID.
        /// The DbType declared for each parameter must agree with the property's value, for example
        /// Int64 for JobID and SampleID and Int32 for LocationID.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, ResultReporting resultReporting)
        {
            // Despite its name, the variable holds a plain DbCommand from the Enterprise Library
            // Database, set up as a stored-procedure call.
            DbCommand databaseCommandWrapper = db.GetStoredProcCommand("InsertResultReporting");
            // LocationID, JobID, SampleID, ElementID and Reportable are passed as they are. They
            // skip the null test applied to every other field, so their values go straight into
            // the parameters.
            db.AddInParameter(databaseCommandWrapper, "locationID", System.Data.DbType.Int32, resultReporting.LocationID);
            db.AddInParameter(databaseCommandWrapper, "jobID", System.Data.DbType.Int64, resultReporting.JobID);
            db.AddInParameter(databaseCommandWrapper, "sampleID", System.Data.DbType.Int64, resultReporting.SampleID);

            // This is the pattern for the other fields. A null property uses the three-argument
            // overload, which declares sampleCategoryID with its type but gives no value. A set
            // property passes its value. Either way the procedure receives the same parameter
            // names.
            if (resultReporting.SampleCategoryID == null)
                db.AddInParameter(databaseCommandWrapper, "sampleCategoryID", System.Data.DbType.Int32);
            else
                db.AddInParameter(databaseCommandWrapper, "sampleCategoryID", System.Data.DbType.Int32, resultReporting.SampleCategoryID);

            if (resultReporting.SampleFlags == null)
                db.AddInParameter(databaseCommandWrapper, "sampleFlags", System.Data.DbType.Int32);
            else
                db.AddInParameter(databaseCommandWrapper, "sampleFlags", System.Data.DbType.Int32, resultReporting.SampleFlags);

            if (resultReporting.SampleSequence == null)
                db.AddInParameter(databaseCommandWrapper, "sampleSequence", System.Data.DbType.Int32);
            else
                db.AddInParameter(databaseCommandWrapper, "sampleSequence", System.Data.DbType.Int32, resultReporting.SampleSequence);

            // String fields follow the same rule, and only null takes the no-value branch, so an
            // empty ClientSampleNo is sent as an empty string rather than as a missing value.
            if (resultReporting.ClientSampleNo == null)
                db.AddInParameter(databaseCommandWrapper, "clientSampleNo", System.Data.DbType.String);
            else
                db.AddInParameter(databaseCommandWrapper, "clientSampleNo", System.Data.DbType.String, resultReporting.ClientSampleNo);

            db.AddInParameter(databaseCommandWrapper, "elementID", System.Data.DbType.Int32, resultReporting.ElementID);
            if (resultReporting.DigestCode == null)
                db.AddInParameter(databaseCommandWrapper, "digestCode", System.Data.DbType.String);
            else
                db.AddInParameter(databaseCommandWrapper, "digestCode", System.Data.DbType.String, resultReporting.DigestCode);

            if (resultReporting.AnalysisCode == null)
                db.AddInParameter(databaseCommandWrapper, "analysisCode", System.Data.DbType.String);
            else
                db.AddInParameter(databaseCommandWrapper, "analysisCode", System.Data.DbType.String, resultReporting.AnalysisCode);

            if (resultReporting.ElementSymbol == null)
                db.AddInParameter(databaseCommandWrapper, "elementSymbol", System.Data.DbType.String);
            else
                db.AddInParameter(databaseCommandWrapper, "elementSymbol", System.Data.DbType.String, resultReporting.ElementSymbol);

            // Entry is the only Decimal parameter. Each field is tested on its own, so with Entry
            // null and FormatedEntry set, the row is inserted with the text but with no numeric
            // value.
            if (resultReporting.Entry == null)
                db.AddInParameter(databaseCommandWrapper, "entry", System.Data.DbType.Decimal);
            else
                db.AddInParameter(databaseCommandWrapper, "entry", System.Data.DbType.Decimal, resultReporting.Entry);

            if (resultReporting.OriginalUnitID == null)
                db.AddInParameter(databaseCommandWrapper, "originalUnitID", System.Data.DbType.Int32);
            else
                db.AddInParameter(databaseCommandWrapper, "originalUnitID", System.Data.DbType.Int32, resultReporting.OriginalUnitID);

            if (resultReporting.ReportedUnitID == null)
                db.AddInParameter(databaseCommandWrapper, "reportedUnitID", System.Data.DbType.Int32);
            else
                db.AddInParameter(databaseCommandWrapper, "reportedUnitID", System.Data.DbType.Int32, resultReporting.ReportedUnitID);

            if (resultReporting.FormatedEntry == null)
                db.AddInParameter(databaseCommandWrapper, "formatedEntry", System.Data.DbType.String);
            else
                db.AddInParameter(databaseCommandWrapper, "formatedEntry", System.Data.DbType.String, resultReporting.FormatedEntry);

            if (resultReporting.EquationID == null)
                db.AddInParameter(databaseCommandWrapper, "equationID", System.Data.DbType.Int32);
            else
                db.AddInParameter(databaseCommandWrapper, "equationID", System.Data.DbType.Int32, resultReporting.EquationID);

            if (resultReporting.ElementName == null)
                db.AddInParameter(databaseCommandWrapper, "elementName", System.Data.DbType.String);
            else
                db.AddInParameter(databaseCommandWrapper, "elementName", System.Data.DbType.String, resultReporting.ElementName);

            if (resultReporting.ReportedName == null)
                db.AddInParameter(databaseCommandWrapper, "reportedName", System.Data.DbType.String);
            else
                db.AddInParameter(databaseCommandWrapper, "reportedName", System.Data.DbType.String, resultReporting.ReportedName);

            // Reportable is sent directly as a Boolean, unlike PrintWorkSheet and AllowNegatives,
            // which get the null test.
            db.AddInParameter(databaseCommandWrapper, "reportable", System.Data.DbType.Boolean, resultReporting.Reportable);

            if (resultReporting.DetectionLimit == null)
                db.AddInParameter(databaseCommandWrapper, "detectionLimit", System.Data.DbType.String);
            else
                db.AddInParameter(databaseCommandWrapper, "detectionLimit", System.Data.DbType.String, resultReporting.DetectionLimit);

            if (resultReporting.ResultIncrement == null)
                db.AddInParameter(databaseCommandWrapper, "resultIncrement", System.Data.DbType.String);
            else
                db.AddInParameter(databaseCommandWrapper, "resultIncrement", System.Data.DbType.String, resultReporting.ResultIncrement);

            if (resultReporting.SignificantFigure == null)
                db.AddInParameter(databaseCommandWrapper, "significantFigure", System.Data.DbType.Int32);
            else
                db.AddInParameter(databaseCommandWrapper, "significantFigure", System.Data.DbType.Int32, resultReporting.SignificantFigure);

            // For PrintWorkSheet and the other flags, null sends no value, while false counts as a
            // value and is sent as false.
            if (resultReporting.PrintWorkSheet == null)
                db.AddInParameter(databaseCommandWrapper, "printWorkSheet", System.Data.DbType.Boolean);
            else
                db.AddInParameter(databaseCommandWrapper, "printWorkSheet", System.Data.DbType.Boolean, resultReporting.PrintWorkSheet);

            if (resultReporting.WeightColumn == null)
                db.AddInParameter(databaseCommandWrapper, "weightColumn", System.Data.DbType.String);
            else
                db.AddInParameter(databaseCommandWrapper, "weightColumn", System.Data.DbType.String, resultReporting.WeightColumn);

            if (resultReporting.AllowNegatives == null)
                db.AddInParameter(databaseCommandWrapper, "allowNegatives", System.Data.DbType.Boolean);
            else
                db.AddInParameter(databaseCommandWrapper, "allowNegatives", System.Data.DbType.Boolean, resultReporting.AllowNegatives);

            if (resultReporting.ReportOrder == null)
                db.AddInParameter(databaseCommandWrapper, "reportOrder", System.Data.DbType.Int32);
            else
                db.AddInParameter(databaseCommandWrapper, "reportOrder", System.Data.DbType.Int32, resultReporting.ReportOrder);

            if (resultReporting.AppliedEquation == null)
                db.AddInParameter(databaseCommandWrapper, "appliedEquation", System.Data.DbType.String);
            else
                db.AddInParameter(databaseCommandWrapper, "appliedEquation", System.Data.DbType.String, resultReporting.AppliedEquation);

            // OldResultID is the only 64-bit input besides JobID and SampleID; a null sends no
            // value rather than zero.
            if (resultReporting.OldResultID == null)
                db.AddInParameter(databaseCommandWrapper, "oldResultID", System.Data.DbType.Int64);
            else
                db.AddInParameter(databaseCommandWrapper, "oldResultID", System.Data.DbType.Int64, resultReporting.OldResultID);

            if (resultReporting.StandardID == null)
                db.AddInParameter(databaseCommandWrapper, "standardID", System.Data.DbType.Int32);
            else
                db.AddInParameter(databaseCommandWrapper, "standardID", System.Data.DbType.Int32, resultReporting.StandardID);

            if (resultReporting.Flags == null)
                db.AddInParameter(databaseCommandWrapper, "flags", System.Data.DbType.Int32);
            else
                db.AddInParameter(databaseCommandWrapper, "flags", System.Data.DbType.Int32, resultReporting.Flags);

            if (resultReporting.StatusID == null)
                db.AddInParameter(databaseCommandWrapper, "statusID", System.Data.DbType.Int32);
            else
                db.AddInParameter(databaseCommandWrapper, "statusID", System.Data.DbType.Int32, resultReporting.StatusID);

            // The audit fields CreatedOn, CreatedBy, LastUpdatedOn and LastUpdatedBy come from the
            // entity as given. This factory sets no timestamps or user names of its own, so a null
            // CreatedOn reaches the procedure with no value.
            if (resultReporting.CreatedOn == null)
                db.AddInParameter(databaseCommandWrapper, "createdOn", System.Data.DbType.DateTime);
            else
                db.AddInParameter(databaseCommandWrapper, "createdOn", System.Data.DbType.DateTime, resultReporting.CreatedOn);

            if (resultReporting.CreatedBy == null)
                db.AddInParameter(databaseCommandWrapper, "createdBy", System.Data.DbType.String);
            else
                db.AddInParameter(databaseCommandWrapper, "createdBy", System.Data.DbType.String, resultReporting.CreatedBy);

            if (resultReporting.LastUpdatedOn == null)
                db.AddInParameter(databaseCommandWrapper, "lastUpdatedOn", System.Data.DbType.DateTime);
            else
                db.AddInParameter(databaseCommandWrapper, "lastUpdatedOn", System.Data.DbType.DateTime, resultReporting.LastUpdatedOn);

            if (resultReporting.LastUpdatedBy == null)
                db.AddInParameter(databaseCommandWrapper, "lastUpdatedBy", System.Data.DbType.String);
            else
                db.AddInParameter(databaseCommandWrapper, "lastUpdatedBy", System.Data.DbType.String, resultReporting.LastUpdatedBy);

            // FormatedEntry2 is the last input, and the mapper below lists it as well, so a
            // validation error on it resolves to FormatedEntry2.
            if (resultReporting.FormatedEntry2 == null)
                db.AddInParameter(databaseCommandWrapper, "formatedEntry2", System.Data.DbType.String);
            else
                db.AddInParameter(databaseCommandWrapper, "formatedEntry2", System.Data.DbType.String, resultReporting.FormatedEntry2);

            // Registers resultReportingID as an Int64 output so the procedure can hand back the
            // key of the inserted row; SetNewID reads it once the command has executed.
            db.AddOutParameter(databaseCommandWrapper, "resultReportingID", System.Data.DbType.Int64, (int)resultReporting.ResultReportingID);

            // The command is returned unexecuted, with every input parameter and the output
            // parameter attached.
            return databaseCommandWrapper;
        }

        /// <summary>
        /// Must run after the command built above has executed, because an output parameter holds
        /// the procedure's value only after execution. It overwrites ResultReportingID on the same
        /// entity object that was passed to the insert, so the caller sees the new key without
        /// reloading.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, ResultReporting resultReporting)
        {
            // The unboxing accepts only a boxed Int64 or null. A DBNull.Value output throws
            // InvalidCastException here, and a null passes but then throws
            // InvalidOperationException on the next line.
            long? id = (long?)db.GetParameterValue(command, "ResultReportingID");
            resultReporting.ResultReportingID = (long)id;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Translates a procedure parameter name reported in a validation error into the entity
        /// property it came from: camelCase in, PascalCase out, so sampleFlags becomes SampleFlags.
        /// Matching is exact and case-sensitive, so SampleFlags itself, or any name not listed,
        /// falls to the default.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // resultReportingID has a case although it is the output parameter, so an error
                // that names it still maps to ResultReportingID.
                case "resultReportingID":
                    return "ResultReportingID";
                case "locationID":
                    return "LocationID";
                case "jobID":
                    return "JobID";
                case "sampleID":
                    return "SampleID";
                case "sampleCategoryID":
                    return "SampleCategoryID";
                case "sampleFlags":
                    return "SampleFlags";
                case "sampleSequence":
                    return "SampleSequence";
                case "clientSampleNo":
                    return "ClientSampleNo";
                case "elementID":
                    return "ElementID";
                case "digestCode":
                    return "DigestCode";
                case "analysisCode":
                    return "AnalysisCode";
                case "elementSymbol":
                    return "ElementSymbol";
                case "entry":
                    return "Entry";
                case "originalUnitID":
                    return "OriginalUnitID";
                case "reportedUnitID":
                    return "ReportedUnitID";
                case "formatedEntry":
                    return "FormatedEntry";
                case "equationID":
                    return "EquationID";
                case "elementName":
                    return "ElementName";
                case "reportedName":
                    return "ReportedName";
                case "reportable":
                    return "Reportable";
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
                case "appliedEquation":
                    return "AppliedEquation";
                case "oldResultID":
                    return "OldResultID";
                case "standardID":
                    return "StandardID";
                case "flags":
                    return "Flags";
                case "statusID":
                    return "StatusID";
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "formatedEntry2":
                    return "FormatedEntry2";
                default:
                    // An unknown name throws ArgumentException carrying that name. Inside
                    // HandleSqlException, this takes the place of the validation exception that
                    // was being built.
                    throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}

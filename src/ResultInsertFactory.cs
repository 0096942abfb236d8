/*
 * Builds the "InsertResult" stored-procedure call for one Result, reads the generated key back,
 * and maps parameter names to Result property names. ConstructInsertCommand adds one input
 * parameter per stored field plus a "resultID" output parameter, and returns the command without
 * running it. The caller executes the command, then passes that same command to SetNewID, which
 * copies the output key onto the Result. MapDbParameterToBusinessEntityProperty lets a parameter
 * name from this command be traced back to the property it was filled from. The class keeps no
 * state between calls, so the three methods share data only through the Database, the command and
 * the Result passed in.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Holds no fields, so one instance can serve any number of Results; each
    /// ConstructInsertCommand call creates a separate command.
    /// </summary>
    internal sealed class ResultInsertFactory : IInsertFactory<Result>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Every optional property follows one pattern: if it has no value, the three-argument
        /// AddInParameter overload adds the parameter with no value argument; otherwise the
        /// four-argument overload passes the property. Only the parameter name, DbType and value
        /// differ between the blocks.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, Result result)
        {
            // Only creates the stored-procedure command; nothing runs against the database in this
            // method, and the command is handed to the caller.
            DbCommand insertCommand = db.GetStoredProcCommand("InsertResult");
            

            // Nullable value properties are tested with HasValue. For example, AllowNegatives set
            // to true adds "allowNegatives" with that value, while an unset AllowNegatives adds
            // the parameter without a value argument.
            if (result.AllowNegatives.HasValue == false)
                db.AddInParameter(insertCommand, "allowNegatives", DbType.Boolean);
            else
                db.AddInParameter(insertCommand, "allowNegatives", DbType.Boolean, result.AllowNegatives);

            // Reference properties such as strings are tested against null instead of HasValue. An
            // empty string is not null, so it takes the else branch and is passed as is.
            if (result.AnalysisCode == null)
                db.AddInParameter(insertCommand, "analysisCode", DbType.String);
            else
                db.AddInParameter(insertCommand, "analysisCode", DbType.String, result.AnalysisCode);

            if (result.AppliedEquation == null)
                db.AddInParameter(insertCommand, "appliedEquation", DbType.String);
            else
                db.AddInParameter(insertCommand, "appliedEquation", DbType.String, result.AppliedEquation);

            if (result.CreatedBy == null)
                db.AddInParameter(insertCommand, "createdBy", DbType.String);
            else
                db.AddInParameter(insertCommand, "createdBy", DbType.String, result.CreatedBy);

            if (result.CreatedOn.HasValue == false)
                db.AddInParameter(insertCommand, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(insertCommand, "createdOn", DbType.DateTime, result.CreatedOn);

            if (result.DetectionLimit == null)
                db.AddInParameter(insertCommand, "detectionLimit", DbType.String);
            else
                db.AddInParameter(insertCommand, "detectionLimit", DbType.String, result.DetectionLimit);

            if (result.DigestCode == null)
                db.AddInParameter(insertCommand, "digestCode", DbType.String);
            else
                db.AddInParameter(insertCommand, "digestCode", DbType.String, result.DigestCode);

            // ElementID is added with no null check, like jobID, locationID, reportable and
            // sampleID, so whatever the Result holds, including a default value, is always sent.
            db.AddInParameter(insertCommand, "elementID", DbType.Int32, result.ElementID);

            if (result.ElementName == null)
                db.AddInParameter(insertCommand, "elementName", DbType.String);
            else
                db.AddInParameter(insertCommand, "elementName", DbType.String, result.ElementName);

            if (result.ElementSymbol == null)
                db.AddInParameter(insertCommand, "elementSymbol", DbType.String);
            else
                db.AddInParameter(insertCommand, "elementSymbol", DbType.String, result.ElementSymbol);

            // Entry uses DbType.Currency, as do repEntry and instrumentRawData, while catchWeight
            // uses DbType.Decimal.
            if (result.Entry.HasValue == false)
                db.AddInParameter(insertCommand, "entry", DbType.Currency);
            else
                db.AddInParameter(insertCommand, "entry", DbType.Currency, result.Entry);

            if (result.EquationID.HasValue == false)
                db.AddInParameter(insertCommand, "equationID", DbType.Int32);
            else
                db.AddInParameter(insertCommand, "equationID", DbType.Int32, result.EquationID);

            if (result.Flags.HasValue == false)
                db.AddInParameter(insertCommand, "flags", DbType.Int32);
            else
                db.AddInParameter(insertCommand, "flags", DbType.Int32, result.Flags);

            if (result.FormatedEntry == null)
                db.AddInParameter(insertCommand, "formatedEntry", DbType.String);
            else
                db.AddInParameter(insertCommand, "formatedEntry", DbType.String, result.FormatedEntry);

            // jobID is Int64, like sampleID, testID, oldResultID and the resultID output, while
            // the other ID parameters here are Int32.
            db.AddInParameter(insertCommand, "jobID", DbType.Int64, result.JobID);

            if (result.LastUpdatedBy == null)
                db.AddInParameter(insertCommand, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(insertCommand, "lastUpdatedBy", DbType.String, result.LastUpdatedBy);

            if (result.LastUpdatedOn.HasValue == false)
                db.AddInParameter(insertCommand, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(insertCommand, "lastUpdatedOn", DbType.DateTime, result.LastUpdatedOn);

            db.AddInParameter(insertCommand, "locationID", DbType.Int32, result.LocationID);

            if (result.OriginalUnitID.HasValue == false)
                db.AddInParameter(insertCommand, "originalUnitID", DbType.Int32);
            else
                db.AddInParameter(insertCommand, "originalUnitID", DbType.Int32, result.OriginalUnitID);

            if (result.PrintWorkSheet.HasValue == false)
                db.AddInParameter(insertCommand, "printWorkSheet", DbType.Boolean);
            else
                db.AddInParameter(insertCommand, "printWorkSheet", DbType.Boolean, result.PrintWorkSheet);

            // Reportable is sent unconditionally, so an unset value goes through as the property's
            // current value rather than as a missing parameter.
            db.AddInParameter(insertCommand, "reportable", DbType.Boolean, result.Reportable);
            

            if (result.ReportedName == null)
                db.AddInParameter(insertCommand, "reportedName", DbType.String);
            else
                db.AddInParameter(insertCommand, "reportedName", DbType.String, result.ReportedName);

            if (result.ReportedUnitID.HasValue == false)
                db.AddInParameter(insertCommand, "reportedUnitID", DbType.Int32);
            else
                db.AddInParameter(insertCommand, "reportedUnitID", DbType.Int32, result.ReportedUnitID);

            if (result.ReportOrder.HasValue == false)
                db.AddInParameter(insertCommand, "reportOrder", DbType.Int32);
            else
                db.AddInParameter(insertCommand, "reportOrder", DbType.Int32, result.ReportOrder);

            // The output parameter's size is 8 bytes, the width of an Int64. No value is taken
            // from the Result, so a ResultID already set on it is not sent. The procedure fills
            // the value in, and SetNewID reads it afterwards.
            db.AddOutParameter(insertCommand, "resultID", DbType.Int64, 8);

            if (result.ResultIncrement == null)
                db.AddInParameter(insertCommand, "resultIncrement", DbType.String);
            else
                db.AddInParameter(insertCommand, "resultIncrement", DbType.String, result.ResultIncrement);

            db.AddInParameter(insertCommand, "sampleID", DbType.Int64, result.SampleID);

            if (result.SignificantFigure.HasValue == false)
                db.AddInParameter(insertCommand, "significantFigure", DbType.Int32);
            else
                db.AddInParameter(insertCommand, "significantFigure", DbType.Int32, result.SignificantFigure);

            if (result.StatusID.HasValue == false)
                db.AddInParameter(insertCommand, "statusID", DbType.Int32);
            else
                db.AddInParameter(insertCommand, "statusID", DbType.Int32, result.StatusID);

            if (result.WeightColumn == null)
                db.AddInParameter(insertCommand, "weightColumn", DbType.String);
            else
                db.AddInParameter(insertCommand, "weightColumn", DbType.String, result.WeightColumn);

            // standardID, testID and catchWeight are added after weightColumn, and each follows
            // the same HasValue pattern as the blocks above.
            if (result.StandardID.HasValue == false)
                db.AddInParameter(insertCommand, "standardID", DbType.Int32);
            else
                db.AddInParameter(insertCommand, "standardID", DbType.Int32, result.StandardID);
            
            if (result.TestID.HasValue == false)
                db.AddInParameter(insertCommand, "testID", DbType.Int64);
            else
                db.AddInParameter(insertCommand, "testID", DbType.Int64, result.TestID);

            if (result.CatchWeight.HasValue == false)
                db.AddInParameter(insertCommand, "catchWeight", DbType.Decimal);
            else
                db.AddInParameter(insertCommand, "catchWeight", DbType.Decimal, result.CatchWeight);



            // The rep-prefixed fields repeat the detection limit, increment, significant figure,
            // unit, name, entry and formatted entry fields above as their own parameters.
            if (result.RepDetectionLimit == null)
                db.AddInParameter(insertCommand, "repDetectionLimit", DbType.String);
            else
                db.AddInParameter(insertCommand, "repDetectionLimit", DbType.String, result.RepDetectionLimit);

            if (result.RepResultIncrement == null)
                db.AddInParameter(insertCommand, "repResultIncrement", DbType.String);
            else
                db.AddInParameter(insertCommand, "repResultIncrement", DbType.String, result.RepResultIncrement);

            if (result.RepSignificantFigure.HasValue == false)
                db.AddInParameter(insertCommand, "repSignificantFigure", DbType.Int32);
            else
                db.AddInParameter(insertCommand, "repSignificantFigure", DbType.String, result.RepSignificantFigure);

            if (result.RepUnitID.HasValue == false)
                db.AddInParameter(insertCommand, "repUnitID", DbType.Int32);
            else
                db.AddInParameter(insertCommand, "repUnitID", DbType.String, result.RepUnitID);

            if (result.RepReportedName == null)
                db.AddInParameter(insertCommand, "repReportedName", DbType.String);
            else
                db.AddInParameter(insertCommand, "repReportedName", DbType.String, result.RepReportedName);

            if (result.RepEntry.HasValue == false)
                db.AddInParameter(insertCommand, "repEntry", DbType.Currency);
            else
                db.AddInParameter(insertCommand, "repEntry", DbType.Currency, result.RepEntry);

            if (result.RepFormatedEntry == null)
                db.AddInParameter(insertCommand, "repFormatedEntry", DbType.String);
            else
                db.AddInParameter(insertCommand, "repFormatedEntry", DbType.String, result.RepFormatedEntry);

            if (result.DisplayFormat == null)
                db.AddInParameter(insertCommand, "displayFormat", DbType.String);
            else
                db.AddInParameter(insertCommand, "displayFormat", DbType.String, result.DisplayFormat);

            if (result.ReportedFormat == null)
                db.AddInParameter(insertCommand, "reportedFormat", DbType.String);
            else
                db.AddInParameter(insertCommand, "reportedFormat", DbType.String, result.ReportedFormat);

            if (result.EquationText == null)
                db.AddInParameter(insertCommand, "equationText", DbType.String);
            else
                db.AddInParameter(insertCommand, "equationText", DbType.String, result.EquationText);

            if (result.MinDL == null)
                db.AddInParameter(insertCommand, "minDL", DbType.String);
            else
                db.AddInParameter(insertCommand, "minDL", DbType.String, result.MinDL);

            if (result.MinDLDisplay == null)
                db.AddInParameter(insertCommand, "minDLDisplay", DbType.String);
            else
                db.AddInParameter(insertCommand, "minDLDisplay", DbType.String, result.MinDLDisplay);

            if (result.MaxDL == null)
                db.AddInParameter(insertCommand, "maxDL", DbType.String);
            else
                db.AddInParameter(insertCommand, "maxDL", DbType.String, result.MaxDL);

            if (result.MaxDLDisplay == null)
                db.AddInParameter(insertCommand, "maxDLDisplay", DbType.String);
            else
                db.AddInParameter(insertCommand, "maxDLDisplay", DbType.String, result.MaxDLDisplay);

            // OldResultID is sent as Int64 and, when it has no value, is added with no value
            // argument like the other optional IDs.
            if (result.OldResultID.HasValue == false)
                db.AddInParameter(insertCommand, "oldResultID", DbType.Int64);
            else
                db.AddInParameter(insertCommand, "oldResultID", DbType.Int64, result.OldResultID);

            if (result.InstrumentRawData.HasValue == false)
                db.AddInParameter(insertCommand, "instrumentRawData", DbType.Currency);
            else
                db.AddInParameter(insertCommand, "instrumentRawData", DbType.Currency, result.InstrumentRawData);

            if (result.InstrumentRawDataUnit == null)
                db.AddInParameter(insertCommand, "instrumentRawDataUnit", DbType.String);
            else
                db.AddInParameter(insertCommand, "instrumentRawDataUnit", DbType.String, result.InstrumentRawDataUnit);

            // worksheetOrder is the only Int16 parameter added here.
            if (result.WorksheetOrder.HasValue == false)
                db.AddInParameter(insertCommand, "worksheetOrder", DbType.Int16);
            else
                db.AddInParameter(insertCommand, "worksheetOrder", DbType.Int16, result.WorksheetOrder);

            // The command is returned unexecuted, with the "resultID" output still empty. SetNewID
            // can only read the key after the caller has run this same command instance.
            return insertCommand;
        }

        /// <summary>
        /// Copies the procedure's "resultID" output onto result.ResultID. The method must receive
        /// the command that ConstructInsertCommand built, after it has been executed. The value is
        /// unboxed with an Int64 cast, so a DBNull in the parameter makes the cast throw
        /// InvalidCastException and leaves ResultID unchanged.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, Result result)
        {
            result.ResultID = (Int64)db.GetParameterValue(command, "resultID");
        }

        /// <summary>
        /// Maps each input parameter name added by ConstructInsertCommand to the Result property it
        /// was filled from, using a case-sensitive string switch. For example, "repUnitID" returns
        /// "RepUnitID", while "RepUnitID" falls to the default case. The output "resultID" has no
        /// case, so it also reaches the default case.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "allowNegatives":
                    return "AllowNegatives";

                case "analysisCode":
                    return "AnalysisCode";

                case "appliedEquation":
                    return "AppliedEquation";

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

                case "entry":
                    return "Entry";

                case "equationID":
                    return "EquationID";

                case "flags":
                    return "Flags";

                case "formatedEntry":
                    return "FormatedEntry";

                case "jobID":
                    return "JobID";

                case "lastUpdatedBy":
                    return "LastUpdatedBy";

                case "lastUpdatedOn":
                    return "LastUpdatedOn";

                case "locationID":
                    return "LocationID";

                case "originalUnitID":
                    return "OriginalUnitID";

                case "printWorkSheet":
                    return "PrintWorkSheet";

                case "reportable":
                    return "Reportable";

                case "reportedName":
                    return "ReportedName";

                case "reportedUnitID":
                    return "ReportedUnitID";

                case "reportOrder":
                    return "ReportOrder";

                case "resultIncrement":
                    return "ResultIncrement";

                case "sampleID":
                    return "SampleID";

                case "significantFigure":
                    return "SignificantFigure";

                case "statusID":
                    return "StatusID";

                case "weightColumn":
                    return "WeightColumn";

                case "testID":
                    return "TestID";

                case "catchWeight":
                    return "CatchWeight";

                case "repDetectionLimit":
                    return "RepDetectionLimit";

                case "repResultIncrement":
                    return "RepResultIncrement";

                case "repSignificantFigure":
                    return "RepSignificantFigure";

                case "repUnitID":
                    return "RepUnitID";

                case "repReportedName":
                    return "RepReportedName";

                case "repEntry":
                    return "RepEntry";

                case "repFormatedEntry":
                    return "RepFormatedEntry";

                case "displayFormat":
                    return "DisplayFormat";

                case "reportedFormat":
                    return "ReportedFormat";

                case "equationText":
                    return "EquationText";

                case "minDL":
                    return "MinDL";

                case "minDLDisplay":
                    return "MinDLDisplay";

                case "maxDL":
                    return "MaxDL";

                case "maxDLDisplay":
                    return "MaxDLDisplay";

                case "oldResultID":
                    return "OldResultID";

                case "instrumentRawData":
                    return "InstrumentRawData";

                case "instrumentRawDataUnit":
                    return "InstrumentRawDataUnit";

                case "worksheetOrder":
                    return "WorksheetOrder";

                // standardID is matched last even though it is added between weightColumn and
                // testID. The order of the cases does not affect which name matches.
                case "standardID":
                    return "StandardID";

                // Any name without a case throws ArgumentException, with the name itself as the
                // message. A null name also lands here, because a string switch sends null to
                // default.
                default:
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}

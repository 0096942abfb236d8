/*
 * Turns one ChartDataPoint into a call to the InsertChartDataPoint stored procedure, with a typed
 * input parameter for each stored property and an Int64 output parameter for the generated key.
 * The caller executes the command that ConstructInsertCommand returns and then passes the same
 * command to SetNewID, which copies the generated key onto the same entity; SetNewID has no output
 * value to read until the command has run. MapDbParameterToBusinessEntityProperty reverses the
 * naming, turning the procedure's camelCase parameter names into entity property names, and the
 * repository uses it to report validation errors against a property.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    //Insert Selection Factory
    //Constructs Insert Command
    //Sets New ChartDataPoint ID
    internal sealed class ChartDataPointInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<ChartDataPoint>
    {
        #region [IInsertFactory<ChartDataPoint> Members]
        //Construct Insert Command
        public DbCommand ConstructInsertCommand(Database db, ChartDataPoint chartDataPoint)
        {
            // Setup Command to Call Insert ChartDataPoint Stored Procedure
            DbCommand command = db.GetStoredProcCommand("InsertChartDataPoint");

            // Add Input Parameters
            if (chartDataPoint.ChartDataID == null)
            {
                // A null property still adds the parameter, only without a value, so every entity
                // produces the same parameter list and only the values differ.
                db.AddInParameter(command, "chartDataID", DbType.Int64);
            }
            else
            {
                // If the property is a nullable type, boxing it to object passes its underlying
                // value; the DbType, not the CLR type, sets the SQL type of the parameter.
                db.AddInParameter(command, "chartDataID", DbType.Int64, chartDataPoint.ChartDataID);
            }

            // Each following block repeats the same null-or-value pattern for one property. The
            // DbType in each block must match the procedure's parameter, for example Int64 for the
            // chart keys and Int32 for the sequence.
            if (chartDataPoint.ChartSetID == null)
            {
                db.AddInParameter(command, "chartSetID", DbType.Int64);
            }
            else
            {
                db.AddInParameter(command, "chartSetID", DbType.Int64, chartDataPoint.ChartSetID);
            }

            if (chartDataPoint.Description == null)
            {
                db.AddInParameter(command, "description", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "description", DbType.String, chartDataPoint.Description);
            }

            if (chartDataPoint.Sequence == null)
            {
                db.AddInParameter(command, "sequence", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "sequence", DbType.Int32, chartDataPoint.Sequence);
            }

            // Measured values go in as DbType.Decimal so their scale is kept exactly. The raw,
            // transformed, pre-treated, delta and EWMA values each pair a decimal parameter with a
            // string parameter holding its formatted text.
            if (chartDataPoint.Value == null)
            {
                db.AddInParameter(command, "value", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(command, "value", DbType.Decimal, chartDataPoint.Value);
            }

            // The formatted text is stored as given; nothing here checks that it agrees with the
            // decimal value beside it.
            if (chartDataPoint.FormatedValue == null)
            {
                db.AddInParameter(command, "formatedValue", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "formatedValue", DbType.String, chartDataPoint.FormatedValue);
            }

            if (chartDataPoint.TransformedValue == null)
            {
                db.AddInParameter(command, "transformedValue", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(command, "transformedValue", DbType.Decimal, chartDataPoint.TransformedValue);
            }

            if (chartDataPoint.FormatedTransformedValue == null)
            {
                db.AddInParameter(command, "formatedTransformedValue", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "formatedTransformedValue", DbType.String, chartDataPoint.FormatedTransformedValue);
            }

            if (chartDataPoint.PreTreatedValue == null)
            {
                db.AddInParameter(command, "preTreatedValue", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(command, "preTreatedValue", DbType.Decimal, chartDataPoint.PreTreatedValue);
            }

            if (chartDataPoint.FormatedPreTreatedValue == null)
            {
                db.AddInParameter(command, "formatedPreTreatedValue", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "formatedPreTreatedValue", DbType.String, chartDataPoint.FormatedPreTreatedValue);
            }

            if (chartDataPoint.DeltaValue == null)
            {
                db.AddInParameter(command, "deltaValue", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(command, "deltaValue", DbType.Decimal, chartDataPoint.DeltaValue);
            }

            // The names formattedDeltaValue and formattedPreTreatedDeltaValue must match the
            // procedure's parameters and the mapper's case labels letter for letter. Renaming only
            // one side stops that parameter from binding or its errors from mapping.
            if (chartDataPoint.FormattedDeltaValue == null)
            {
                db.AddInParameter(command, "formattedDeltaValue", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "formattedDeltaValue", DbType.String, chartDataPoint.FormattedDeltaValue);
            }

            if (chartDataPoint.PreTreatedDeltaValue == null)
            {
                db.AddInParameter(command, "preTreatedDeltaValue", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(command, "preTreatedDeltaValue", DbType.Decimal, chartDataPoint.PreTreatedDeltaValue);
            }

            if (chartDataPoint.FormattedPreTreatedDeltaValue == null)
            {
                db.AddInParameter(command, "formattedPreTreatedDeltaValue", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "formattedPreTreatedDeltaValue", DbType.String, chartDataPoint.FormattedPreTreatedDeltaValue);
            }

            if (chartDataPoint.ZscoreValue == null)
            {
                db.AddInParameter(command, "zscoreValue", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(command, "zscoreValue", DbType.Decimal, chartDataPoint.ZscoreValue);
            }

            // eWMAValue is EWMAValue with only its first letter lowered, following the camelCase
            // rule used for every parameter; the mapper turns it back.
            if (chartDataPoint.EWMAValue == null)
            {
                db.AddInParameter(command, "eWMAValue", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(command, "eWMAValue", DbType.Decimal, chartDataPoint.EWMAValue);
            }

            if (chartDataPoint.FormatedEWMAValue == null)
            {
                db.AddInParameter(command, "formatedEWMAValue", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "formatedEWMAValue", DbType.String, chartDataPoint.FormatedEWMAValue);
            }

            if (chartDataPoint.ZoneTypeID == null)
            {
                db.AddInParameter(command, "zoneTypeID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "zoneTypeID", DbType.Int32, chartDataPoint.ZoneTypeID);
            }

            // resultID and sampleID are Int64 keys, while zoneTypeID, chartStatusID and standardID
            // are Int32. The widths follow the procedure's parameters, not a single rule.
            if (chartDataPoint.ResultID == null)
            {
                db.AddInParameter(command, "resultID", DbType.Int64);
            }
            else
            {
                db.AddInParameter(command, "resultID", DbType.Int64, chartDataPoint.ResultID);
            }

            if (chartDataPoint.SampleID == null)
            {
                db.AddInParameter(command, "sampleID", DbType.Int64);
            }
            else
            {
                db.AddInParameter(command, "sampleID", DbType.Int64, chartDataPoint.SampleID);
            }

            // Dates go in as DbType.DateTime, as do createdOn and lastUpdatedOn below.
            if (chartDataPoint.TestedDateTime == null)
            {
                db.AddInParameter(command, "testedDateTime", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "testedDateTime", DbType.DateTime, chartDataPoint.TestedDateTime);
            }

            if (chartDataPoint.TestedBy == null)
            {
                db.AddInParameter(command, "testedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "testedBy", DbType.String, chartDataPoint.TestedBy);
            }

            if (chartDataPoint.ParentRecordID == null)
            {
                db.AddInParameter(command, "parentRecordID", DbType.Int64);
            }
            else
            {
                db.AddInParameter(command, "parentRecordID", DbType.Int64, chartDataPoint.ParentRecordID);
            }

            // Boolean fields such as isOutlier and active use DbType.Boolean. A null entity value
            // is sent with no value rather than as false.
            if (chartDataPoint.IsOutlier == null)
            {
                db.AddInParameter(command, "isOutlier", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(command, "isOutlier", DbType.Boolean, chartDataPoint.IsOutlier);
            }

            if (chartDataPoint.AcceptanceReferenceValue == null)
            {
                db.AddInParameter(command, "acceptanceReferenceValue", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "acceptanceReferenceValue", DbType.String, chartDataPoint.AcceptanceReferenceValue);
            }

            // lIMSVersion lowers only the first letter of LIMSVersion, so the parameter and the
            // mapper case must keep that exact casing.
            if (chartDataPoint.LIMSVersion == null)
            {
                db.AddInParameter(command, "lIMSVersion", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "lIMSVersion", DbType.Int32, chartDataPoint.LIMSVersion);
            }

            if (chartDataPoint.DataPointType == null)
            {
                db.AddInParameter(command, "dataPointType", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "dataPointType", DbType.Int32, chartDataPoint.DataPointType);
            }

            if (chartDataPoint.ChartStatusID == null)
            {
                db.AddInParameter(command, "chartStatusID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "chartStatusID", DbType.Int32, chartDataPoint.ChartStatusID);
            }

            if (chartDataPoint.StandardID == null)
            {
                db.AddInParameter(command, "standardID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "standardID", DbType.Int32, chartDataPoint.StandardID);
            }

            if (chartDataPoint.Active == null)
            {
                db.AddInParameter(command, "active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(command, "active", DbType.Boolean, chartDataPoint.Active);
            }

            // flags is Int32, while violationFlags further down is Int64, so the two bit sets
            // differ in width and must not be swapped.
            if (chartDataPoint.Flags == null)
            {
                db.AddInParameter(command, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "flags", DbType.Int32, chartDataPoint.Flags);
            }

            // The audit fields createdOn, createdBy, lastUpdatedOn and lastUpdatedBy are taken
            // from the entity as they stand; this factory does not stamp them with the current
            // time or user.
            if (chartDataPoint.CreatedOn == null)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, chartDataPoint.CreatedOn);
            }

            if (chartDataPoint.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, chartDataPoint.CreatedBy);
            }

            if (chartDataPoint.LastUpdatedOn == null)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, chartDataPoint.LastUpdatedOn);
            }

            if (chartDataPoint.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, chartDataPoint.LastUpdatedBy);
            }

            if (chartDataPoint.RuleViolation == null)
            {
                db.AddInParameter(command, "ruleViolation", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "ruleViolation", DbType.String, chartDataPoint.RuleViolation);
            }

            if (chartDataPoint.ViolationFlags == null)
            {
                db.AddInParameter(command, "violationFlags", DbType.Int64);
            }
            else
            {
                db.AddInParameter(command, "violationFlags", DbType.Int64, chartDataPoint.ViolationFlags);
            }


            // Add OutPut Parameter
            db.AddOutParameter(command, "chartDataPointID", DbType.Int64, 8);
           

            // The command now holds one input per entity property plus the Int64 output
            // chartDataPointID. The output is sized 8, the byte width of a long. The caller
            // executes the command and then calls SetNewID.
            return command;
        } //end ConstructInsertCommand

        //Get New ChartDataPoint ID
        public void SetNewID(Database db, DbCommand command, ChartDataPoint chartDataPoint)
        {
            // Must run after the command has executed, because the output value is only filled in
            // then. The cast unboxes to long and throws InvalidCastException if the output came
            // back as DBNull.
            long newChartDataPointID = (long)db.GetParameterValue(command, "ChartDataPointID");

            // The entity is updated in place, so the caller's object carries its new key without
            // another read.
            chartDataPoint.ChartDataPointID = newChartDataPointID;
        } //end SetNewID
        #endregion
        #region [IDbToBusinessEntityNameMapper Members]

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Maps each procedure parameter name, including the output chartDataPointID, to the
            // entity property it came from. For example, chartSetID in a validation error becomes
            // ChartSetID.
            switch (dbParameter)
            {
                case "chartDataPointID":
                    return "ChartDataPointID";
                case "chartDataID":
                    return "ChartDataID";
                case "chartSetID":
                    return "ChartSetID";
                case "description":
                    return "Description";
                case "sequence":
                    return "Sequence";
                case "value":
                    return "Value";
                case "formatedValue":
                    return "FormatedValue";
                case "transformedValue":
                    return "TransformedValue";
                case "formatedTransformedValue":
                    return "FormatedTransformedValue";
                case "preTreatedValue":
                    return "PreTreatedValue";
                case "formatedPreTreatedValue":
                    return "FormatedPreTreatedValue";
                case "deltaValue":
                    return "DeltaValue";
                case "formattedDeltaValue":
                    return "FormattedDeltaValue";
                case "preTreatedDeltaValue":
                    return "PreTreatedDeltaValue";
                case "formattedPreTreatedDeltaValue":
                    return "FormattedPreTreatedDeltaValue";
                case "zscoreValue":
                    return "ZscoreValue";
                // Case labels match exactly and case-sensitively, so a name coming back as
                // EWMAValue or ChartSetID would not match and would fall to the default.
                case "eWMAValue":
                    return "EWMAValue";
                case "formatedEWMAValue":
                    return "FormatedEWMAValue";
                case "zoneTypeID":
                    return "ZoneTypeID";
                case "resultID":
                    return "ResultID";
                case "sampleID":
                    return "SampleID";
                case "testedDateTime":
                    return "TestedDateTime";
                case "testedBy":
                    return "TestedBy";
                case "parentRecordID":
                    return "ParentRecordID";
                case "isOutlier":
                    return "IsOutlier";
                case "acceptanceReferenceValue":
                    return "AcceptanceReferenceValue";
                case "lIMSVersion":
                    return "LIMSVersion";
                case "dataPointType":
                    return "DataPointType";
                case "chartStatusID":
                    return "ChartStatusID";
                case "standardID":
                    return "StandardID";
                case "active":
                    return "Active";
                case "flags":
                    return "Flags";
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "ruleViolation":
                    return "RuleViolation";
                case "violationFlags":
                    return "ViolationFlags";
                default:
                    // An unknown name throws ArgumentException, with the localized resource text
                    // as the message and the given name as the parameter name. A validation error
                    // naming an unmapped parameter therefore surfaces as this exception, not as a
                    // repository exception.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }

        }
        #endregion
    } // end ChartDataPointInsertFactory
}

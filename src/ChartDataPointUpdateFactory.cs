/*
 * Builds the command that runs the UpdateChartDataPoint stored procedure for one ChartDataPoint,
 * and maps that procedure's parameter names back to the entity's property names.
 * ConstructUpdateCommand reads the entity's members in a fixed order and adds one input parameter
 * for each. It binds a value only when the member is not null.
 * MapDbParameterToBusinessEntityProperty turns each of those camel-case parameter names into the
 * matching Pascal-case property name. The two methods share no state and stay in step only because
 * each spells out the same list of names, so a parameter added to one needs a matching entry in
 * the other.
 */
using System;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data.Common;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Automatically generated class.
    /// </summary>
    internal class ChartDataPointUpdateFactory :IDbToBusinessEntityNameMapper, IUpdateFactory<ChartDataPoint>
    {
        /// <summary>
        /// Constructs the update command using the provided object and database instance.
        /// </summary>
        /// <param name="db">Database instance to be used when constructing the DbCommand</param>
        /// <param name="chartDataPoint">ChartDataPoint object to be used when constructing the DbCommand</param>
        /// <returns>A DbCommand object</returns>
        public DbCommand ConstructUpdateCommand(Database db, ChartDataPoint chartDataPoint)
        {
            // The procedure name and every parameter name below must match the database procedure
            // exactly. These are the same strings that MapDbParameterToBusinessEntityProperty
            // accepts.
            DbCommand dbCommand =
               db.GetStoredProcCommand("UpdateChartDataPoint");
            // ChartDataPointID is the only member bound without a null branch, so every command
            // carries a value for chartDataPointID.
            db.AddInParameter(dbCommand, "chartDataPointID", DbType.Int64,
                                chartDataPoint.ChartDataPointID);

			// From here on, each nullable member follows one pattern. When it is null, the
			// parameter is still added, with its type but no value, so the command always holds
			// the full parameter list. Otherwise .Value unwraps the nullable before binding. For
			// example, ChartDataID null gives chartDataID as Int64 with no value, and ChartDataID
			// 42 gives chartDataID bound to 42.
			if(chartDataPoint.ChartDataID==null)
			{
				db.AddInParameter(dbCommand, "chartDataID", DbType.Int64);
			}
			else
			{
				db.AddInParameter(dbCommand, "chartDataID", DbType.Int64,
				                    chartDataPoint.ChartDataID.Value);
			}

			if(chartDataPoint.ChartSetID==null)
			{
				db.AddInParameter(dbCommand, "chartSetID", DbType.Int64);
			}
			else
			{
				db.AddInParameter(dbCommand, "chartSetID", DbType.Int64,
				                    chartDataPoint.ChartSetID.Value);
			}

			// Description is a string, so the test is a plain null check. An empty string is not
			// null and is passed through as an empty string, not as a missing value.
			if(chartDataPoint.Description == null)
			{
				db.AddInParameter(dbCommand, "description", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "description", DbType.String,
				                    chartDataPoint.Description);
			}

			// Sequence is sent as Int32, unlike the ID members above, which use Int64. The DbType
			// chosen here must agree with the procedure's declared parameter type.
			if(chartDataPoint.Sequence==null)
			{
				db.AddInParameter(dbCommand, "sequence", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "sequence", DbType.Int32,
				                    chartDataPoint.Sequence.Value);
			}

			// Value.Value reads the entity member named Value and then unwraps its Nullable
			// wrapper. A decimal 0 is a real value and is bound. Only null leaves the parameter
			// without a value.
			if(chartDataPoint.Value==null)
			{
				db.AddInParameter(dbCommand, "value", DbType.Decimal);
			}
			else
			{
				db.AddInParameter(dbCommand, "value", DbType.Decimal,
				                    chartDataPoint.Value.Value);
			}

			// The parameter names use "formated" with one t here but "formatted" for the delta
			// members further down. Each spelling has to stay as written, because the procedure
			// and the mapping switch use the same strings.
			if(chartDataPoint.FormatedValue == null)
			{
				db.AddInParameter(dbCommand, "formatedValue", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "formatedValue", DbType.String,
				                    chartDataPoint.FormatedValue);
			}

			if(chartDataPoint.TransformedValue==null)
			{
				db.AddInParameter(dbCommand, "transformedValue", DbType.Decimal);
			}
			else
			{
				db.AddInParameter(dbCommand, "transformedValue", DbType.Decimal,
				                    chartDataPoint.TransformedValue.Value);
			}

			if(chartDataPoint.FormatedTransformedValue == null)
			{
				db.AddInParameter(dbCommand, "formatedTransformedValue", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "formatedTransformedValue", DbType.String,
				                    chartDataPoint.FormatedTransformedValue);
			}

			if(chartDataPoint.PreTreatedValue==null)
			{
				db.AddInParameter(dbCommand, "preTreatedValue", DbType.Decimal);
			}
			else
			{
				db.AddInParameter(dbCommand, "preTreatedValue", DbType.Decimal,
				                    chartDataPoint.PreTreatedValue.Value);
			}

			if(chartDataPoint.FormatedPreTreatedValue == null)
			{
				db.AddInParameter(dbCommand, "formatedPreTreatedValue", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "formatedPreTreatedValue", DbType.String,
				                    chartDataPoint.FormatedPreTreatedValue);
			}

			if(chartDataPoint.DeltaValue==null)
			{
				db.AddInParameter(dbCommand, "deltaValue", DbType.Decimal);
			}
			else
			{
				db.AddInParameter(dbCommand, "deltaValue", DbType.Decimal,
				                    chartDataPoint.DeltaValue.Value);
			}

			if(chartDataPoint.FormattedDeltaValue == null)
			{
				db.AddInParameter(dbCommand, "formattedDeltaValue", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "formattedDeltaValue", DbType.String,
				                    chartDataPoint.FormattedDeltaValue);
			}

			if(chartDataPoint.PreTreatedDeltaValue==null)
			{
				db.AddInParameter(dbCommand, "preTreatedDeltaValue", DbType.Decimal);
			}
			else
			{
				db.AddInParameter(dbCommand, "preTreatedDeltaValue", DbType.Decimal,
				                    chartDataPoint.PreTreatedDeltaValue.Value);
			}

			if(chartDataPoint.FormattedPreTreatedDeltaValue == null)
			{
				db.AddInParameter(dbCommand, "formattedPreTreatedDeltaValue", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "formattedPreTreatedDeltaValue", DbType.String,
				                    chartDataPoint.FormattedPreTreatedDeltaValue);
			}

			if(chartDataPoint.ZscoreValue==null)
			{
				db.AddInParameter(dbCommand, "zscoreValue", DbType.Decimal);
			}
			else
			{
				db.AddInParameter(dbCommand, "zscoreValue", DbType.Decimal,
				                    chartDataPoint.ZscoreValue.Value);
			}

			if(chartDataPoint.EWMAValue==null)
			{
				// Only the first letter of EWMAValue is lower-cased, which gives "eWMAValue". The
				// mapping switch expects exactly this form.
				db.AddInParameter(dbCommand, "eWMAValue", DbType.Decimal);
			}
			else
			{
				db.AddInParameter(dbCommand, "eWMAValue", DbType.Decimal,
				                    chartDataPoint.EWMAValue.Value);
			}

			if(chartDataPoint.FormatedEWMAValue == null)
			{
				db.AddInParameter(dbCommand, "formatedEWMAValue", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "formatedEWMAValue", DbType.String,
				                    chartDataPoint.FormatedEWMAValue);
			}

			if(chartDataPoint.ZoneTypeID==null)
			{
				db.AddInParameter(dbCommand, "zoneTypeID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "zoneTypeID", DbType.Int32,
				                    chartDataPoint.ZoneTypeID.Value);
			}

			if(chartDataPoint.ResultID==null)
			{
				db.AddInParameter(dbCommand, "resultID", DbType.Int64);
			}
			else
			{
				db.AddInParameter(dbCommand, "resultID", DbType.Int64,
				                    chartDataPoint.ResultID.Value);
			}

			if(chartDataPoint.SampleID==null)
			{
				db.AddInParameter(dbCommand, "sampleID", DbType.Int64);
			}
			else
			{
				db.AddInParameter(dbCommand, "sampleID", DbType.Int64,
				                    chartDataPoint.SampleID.Value);
			}

			// Dates are bound as DbType.DateTime from the unwrapped DateTime. A null
			// TestedDateTime leaves testedDateTime without a value.
			if(chartDataPoint.TestedDateTime==null)
			{
				db.AddInParameter(dbCommand, "testedDateTime", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "testedDateTime", DbType.DateTime,
				                    chartDataPoint.TestedDateTime.Value);
			}

			if(chartDataPoint.TestedBy == null)
			{
				db.AddInParameter(dbCommand, "testedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "testedBy", DbType.String,
				                    chartDataPoint.TestedBy);
			}

			if(chartDataPoint.ParentRecordID==null)
			{
				db.AddInParameter(dbCommand, "parentRecordID", DbType.Int64);
			}
			else
			{
				db.AddInParameter(dbCommand, "parentRecordID", DbType.Int64,
				                    chartDataPoint.ParentRecordID.Value);
			}

			// For nullable booleans, false is bound as a value. Only a null IsOutlier leaves
			// isOutlier without one.
			if(chartDataPoint.IsOutlier==null)
			{
				db.AddInParameter(dbCommand, "isOutlier", DbType.Boolean);
			}
			else
			{
				db.AddInParameter(dbCommand, "isOutlier", DbType.Boolean,
				                    chartDataPoint.IsOutlier.Value);
			}

			if(chartDataPoint.AcceptanceReferenceValue == null)
			{
				db.AddInParameter(dbCommand, "acceptanceReferenceValue", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "acceptanceReferenceValue", DbType.String,
				                    chartDataPoint.AcceptanceReferenceValue);
			}

			// As with eWMAValue, only the first letter is lowered, which gives "lIMSVersion". The
			// switch below matches this exact spelling.
			if(chartDataPoint.LIMSVersion==null)
			{
				db.AddInParameter(dbCommand, "lIMSVersion", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "lIMSVersion", DbType.Int32,
				                    chartDataPoint.LIMSVersion.Value);
			}

			if(chartDataPoint.DataPointType==null)
			{
				db.AddInParameter(dbCommand, "dataPointType", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "dataPointType", DbType.Int32,
				                    chartDataPoint.DataPointType.Value);
			}

			if(chartDataPoint.ChartStatusID==null)
			{
				db.AddInParameter(dbCommand, "chartStatusID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "chartStatusID", DbType.Int32,
				                    chartDataPoint.ChartStatusID.Value);
			}

			if(chartDataPoint.StandardID==null)
			{
				db.AddInParameter(dbCommand, "standardID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "standardID", DbType.Int32,
				                    chartDataPoint.StandardID.Value);
			}

			if(chartDataPoint.Active==null)
			{
				db.AddInParameter(dbCommand, "active", DbType.Boolean);
			}
			else
			{
				db.AddInParameter(dbCommand, "active", DbType.Boolean,
				                    chartDataPoint.Active.Value);
			}

			// Flags is bound as Int32, while ViolationFlags further down is bound as Int64.
			// Changing either type needs the matching change in the procedure.
			if(chartDataPoint.Flags==null)
			{
				db.AddInParameter(dbCommand, "flags", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "flags", DbType.Int32,
				                    chartDataPoint.Flags.Value);
			}

			if(chartDataPoint.CreatedOn==null)
			{
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime,
				                    chartDataPoint.CreatedOn.Value);
			}

			// The audit strings CreatedBy and LastUpdatedBy follow the same null-check rule as
			// Description. Whatever the entity holds is sent unchanged.
			if(chartDataPoint.CreatedBy == null)
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String,
				                    chartDataPoint.CreatedBy);
			}

			if(chartDataPoint.LastUpdatedOn==null)
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime,
				                    chartDataPoint.LastUpdatedOn.Value);
			}

			if(chartDataPoint.LastUpdatedBy == null)
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String,
				                    chartDataPoint.LastUpdatedBy);
			}

			if(chartDataPoint.RuleViolation == null)
			{
				db.AddInParameter(dbCommand, "ruleViolation", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "ruleViolation", DbType.String,
				                    chartDataPoint.RuleViolation);
			}

			// ViolationFlags is the last parameter added. A new member added after it also needs
			// its own case in the mapping switch.
			if(chartDataPoint.ViolationFlags==null)
			{
				db.AddInParameter(dbCommand, "violationFlags", DbType.Int64);
			}
			else
			{
				db.AddInParameter(dbCommand, "violationFlags", DbType.Int64,
				                    chartDataPoint.ViolationFlags.Value);
			}

            // The command is only built here, not executed. Running it and disposing of it are
            // left to the caller.
            return dbCommand;
        }

        /// <summary>
        /// Maps the Database parameter name to an entity property name.
        /// </summary>
        /// <param name="dbParameter">DB parameter name.</param>
        /// <returns>The corresponding entity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matching is exact and case-sensitive. Each camel-case name added in
            // ConstructUpdateCommand returns its Pascal-case entity property. For example,
            // "eWMAValue" returns "EWMAValue", but passing "EWMAValue" itself falls through to the
            // default branch and throws.
            switch (dbParameter)
            {
                // The cases follow the same order as the parameters are added above, which makes
                // it easy to check that every parameter name has a mapping.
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
                // The parameter "value" maps to the entity property Value, which is the member
                // unwrapped with Value.Value in ConstructUpdateCommand.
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
                // This case has to keep the "lIMSVersion" spelling used when the parameter was
                // added, or that name reaches the default branch.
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
                // Any name not listed, including null and the empty string, ends here.
                default:
                    // The exception message comes from the GenericResources text, formatted with
                    // the current culture. The unmatched name is passed as the exception's
                    // parameter-name argument rather than being placed in the message.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}

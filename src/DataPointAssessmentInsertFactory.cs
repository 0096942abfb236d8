/*
 * Builds the InsertDataPointAssessment stored procedure command from a DataPointAssessment, reads
 * back the key the database assigns, and translates parameter names into property names. A caller
 * builds the command with ConstructInsertCommand, executes it, and only then calls SetNewID with
 * the same command, since the output parameter has no value before execution.
 * MapDbParameterToBusinessEntityProperty stands apart from both.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Builds the InsertDataPointAssessment command, reads the new key back and maps its parameter
    /// names back to property names for validation errors.
    /// </summary>
    internal class DataPointAssessmentInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<DataPointAssessment>
    {

        #region Methods

        public DataPointAssessmentInsertFactory()
        {
        }

        /// <summary>
        /// Each column follows the same pattern: a null property still declares its parameter, only
        /// without a value, so the procedure always receives all ten inputs.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, DataPointAssessment dataPointAssessment)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("InsertDataPointAssessment");

				// Nullable value types are unwrapped with .Value only on the non-null branch; a
				// null ChartDataPointID adds chartDataPointID with no value, while 42 adds it as
				// Int64 42.
				if (dataPointAssessment.ChartDataPointID == null)
					db.AddInParameter(dbCommand, "chartDataPointID", DbType.Int64);
				else
					db.AddInParameter(dbCommand, "chartDataPointID", DbType.Int64, dataPointAssessment.ChartDataPointID.Value);

				if (dataPointAssessment.ControlLimitSetID == null)
					db.AddInParameter(dbCommand, "controlLimitSetID", DbType.Int64);
				else
					db.AddInParameter(dbCommand, "controlLimitSetID", DbType.Int64, dataPointAssessment.ControlLimitSetID.Value);

				// Strings are passed as they are; an empty string is not null, so it is sent as a
				// value rather than left without one.
				if (dataPointAssessment.Condition == null)
					db.AddInParameter(dbCommand, "condition", DbType.String);
				else
					db.AddInParameter(dbCommand, "condition", DbType.String, dataPointAssessment.Condition);

				if (dataPointAssessment.RuleViolation == null)
					db.AddInParameter(dbCommand, "ruleViolation", DbType.String);
				else
					db.AddInParameter(dbCommand, "ruleViolation", DbType.String, dataPointAssessment.RuleViolation);

				if (dataPointAssessment.ZoneTypeID == null)
					db.AddInParameter(dbCommand, "zoneTypeID", DbType.Int32);
				else
					db.AddInParameter(dbCommand, "zoneTypeID", DbType.Int32, dataPointAssessment.ZoneTypeID.Value);

				if (dataPointAssessment.Flags == null)
					db.AddInParameter(dbCommand, "flags", DbType.Int32);
				else
					db.AddInParameter(dbCommand, "flags", DbType.Int32, dataPointAssessment.Flags.Value);

				if (dataPointAssessment.CreatedOn == null)
					db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
				else
					db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, dataPointAssessment.CreatedOn.Value);

				if (dataPointAssessment.CreatedBy == null)
					db.AddInParameter(dbCommand, "createdBy", DbType.String);
				else
					db.AddInParameter(dbCommand, "createdBy", DbType.String, dataPointAssessment.CreatedBy);

				if (dataPointAssessment.LastUpdatedOn == null)
					db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
				else
					db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, dataPointAssessment.LastUpdatedOn.Value);

				if (dataPointAssessment.LastUpdatedBy == null)
					db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
				else
					db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, dataPointAssessment.LastUpdatedBy);

				// The new key comes back through this output parameter; size 8 is the byte width
				// of an Int64.
				db.AddOutParameter(dbCommand, "dataPointAssessmentID", DbType.Int64, 8);

				return dbCommand;
        }

        /// <summary>
        /// Call only after the command has run; the boxed value is unboxed straight to Int64, so a
        /// DBNull there throws InvalidCastException.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, DataPointAssessment dataPointAssessment)
        {
            dataPointAssessment.DataPointAssessmentID = (Int64)db.GetParameterValue(command, "DataPointAssessmentID");
        }

        public String MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Covers the output key and every input name, matched exactly and case-sensitively:
            // ruleViolation maps to RuleViolation, while RuleViolation or any unlisted name throws
            // ArgumentException naming dbParameter.
            switch (dbParameter)
            {
						case "dataPointAssessmentID":
							return "DataPointAssessmentID";
						case "chartDataPointID":
							return "ChartDataPointID";
						case "controlLimitSetID":
							return "ControlLimitSetID";
						case "condition":
							return "Condition";
						case "ruleViolation":
							return "RuleViolation";
						case "zoneTypeID":
							return "ZoneTypeID";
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
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}

/*
 * Prepares the InsertJobTemplateElement stored procedure call for a new JobTemplateElement, then
 * copies the database-assigned ID back onto that entity. ConstructInsertCommand adds one input
 * parameter per property, plus an output parameter for jobTemplateElementID. The caller executes
 * the command and only then calls SetNewID with the same command and entity. The mapper translates
 * each input parameter name to the property it came from.
 */
using System;

using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

using System.Data;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Sealed and stateless; the entity is passed in to each method rather than held, so one
    /// instance can build inserts for many entities.
    /// </summary>
    internal sealed class JobTemplateElementInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<BraveNor.LIMS.DAL.BusinessEntities.JobTemplateElement>
    {
        /// <summary>
        /// Only the input parameters are listed. The output jobTemplateElementID has no case and,
        /// like any unknown or differently cased name, falls to the default and throws
        /// ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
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
				case "elementName":
					return "ElementName";
				case "elementSymbol":
					return "ElementSymbol";
				case "equation":
					return "Equation";
				case "equationID":
					return "EquationID";
				case "flags":
					return "Flags";
				case "jobTemplateID":
					return "JobTemplateID";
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
				case "significantFigure":
					return "SignificantFigure";
				case "unitID":
					return "UnitID";
				case "weightColumn":
					return "WeightColumn";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
        }

        /// <summary>
        /// Optional properties follow one pattern: a null nullable value or null string adds the
        /// parameter through the overload that takes no value; otherwise the value itself is
        /// passed. Every parameter is added either way.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, BraveNor.LIMS.DAL.BusinessEntities.JobTemplateElement jobTemplateElement)
        {
            DbCommand cmd;
            cmd = db.GetStoredProcCommand("InsertJobTemplateElement");

			if (!jobTemplateElement.AllowNegatives.HasValue)
				db.AddInParameter(cmd, "allowNegatives", DbType.Boolean);
			else
				db.AddInParameter(cmd, "allowNegatives", DbType.Boolean,  jobTemplateElement.AllowNegatives);
			if (jobTemplateElement.AnalysisCode == null)
				db.AddInParameter(cmd, "analysisCode", DbType.String);
			else
				db.AddInParameter(cmd, "analysisCode", DbType.String,  jobTemplateElement.AnalysisCode);
			if (jobTemplateElement.CreatedBy == null)
				db.AddInParameter(cmd, "createdBy", DbType.String);
			else
				db.AddInParameter(cmd, "createdBy", DbType.String,  jobTemplateElement.CreatedBy);
			// CreatedOn and LastUpdatedOn come from the entity; no timestamp is generated here, so
			// null ones are sent without a value.
			if (!jobTemplateElement.CreatedOn.HasValue)
				db.AddInParameter(cmd, "createdOn", DbType.DateTime);
			else
				db.AddInParameter(cmd, "createdOn", DbType.DateTime,  jobTemplateElement.CreatedOn);
			if (jobTemplateElement.DetectionLimit == null)
				db.AddInParameter(cmd, "detectionLimit", DbType.String);
			else
				db.AddInParameter(cmd, "detectionLimit", DbType.String,  jobTemplateElement.DetectionLimit);
			if (jobTemplateElement.DigestCode == null)
				db.AddInParameter(cmd, "digestCode", DbType.String);
			else
				db.AddInParameter(cmd, "digestCode", DbType.String,  jobTemplateElement.DigestCode);
			if (jobTemplateElement.ElementName == null)
				db.AddInParameter(cmd, "elementName", DbType.String);
			else
				db.AddInParameter(cmd, "elementName", DbType.String,  jobTemplateElement.ElementName);
			if (jobTemplateElement.ElementSymbol == null)
				db.AddInParameter(cmd, "elementSymbol", DbType.String);
			else
				db.AddInParameter(cmd, "elementSymbol", DbType.String,  jobTemplateElement.ElementSymbol);
			if (jobTemplateElement.Equation == null)
				db.AddInParameter(cmd, "equation", DbType.String);
			else
				db.AddInParameter(cmd, "equation", DbType.String,  jobTemplateElement.Equation);
			if (!jobTemplateElement.EquationID.HasValue)
				db.AddInParameter(cmd, "equationID", DbType.Int32);
			else
				db.AddInParameter(cmd, "equationID", DbType.Int32,  jobTemplateElement.EquationID);
			if (!jobTemplateElement.Flags.HasValue)
				db.AddInParameter(cmd, "flags", DbType.Int32);
			else
				db.AddInParameter(cmd, "flags", DbType.Int32,  jobTemplateElement.Flags);
				// The output parameter carries no useful value until the command has run, which is
				// why SetNewID reads it in a separate step.
				db.AddOutParameter(cmd, "jobTemplateElementID", DbType.Int32, jobTemplateElement.JobTemplateElementID);
			// JobTemplateID, LocationID, Reported and UnitID skip the null check and are passed
			// directly as values.
			db.AddInParameter(cmd, "jobTemplateID", DbType.Int32,  jobTemplateElement.JobTemplateID);
			if (jobTemplateElement.LastUpdatedBy == null)
				db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
			else
				db.AddInParameter(cmd, "lastUpdatedBy", DbType.String,  jobTemplateElement.LastUpdatedBy);
			if (!jobTemplateElement.LastUpdatedOn.HasValue)
				db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
			else
				db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime,  jobTemplateElement.LastUpdatedOn);
			db.AddInParameter(cmd, "locationID", DbType.Int32,  jobTemplateElement.LocationID);
			if (!jobTemplateElement.PrintWorkSheet.HasValue)
				db.AddInParameter(cmd, "printWorkSheet", DbType.Boolean);
			else
				db.AddInParameter(cmd, "printWorkSheet", DbType.Boolean,  jobTemplateElement.PrintWorkSheet);
			db.AddInParameter(cmd, "reported", DbType.Boolean,  jobTemplateElement.Reported);
			if (!jobTemplateElement.ReportOrder.HasValue)
				db.AddInParameter(cmd, "reportOrder", DbType.Int32);
			else
				db.AddInParameter(cmd, "reportOrder", DbType.Int32,  jobTemplateElement.ReportOrder);
			if (jobTemplateElement.ResultIncrement == null)
				db.AddInParameter(cmd, "resultIncrement", DbType.String);
			else
				db.AddInParameter(cmd, "resultIncrement", DbType.String,  jobTemplateElement.ResultIncrement);
			if (!jobTemplateElement.SignificantFigure.HasValue)
				db.AddInParameter(cmd, "significantFigure", DbType.Int32);
			else
				db.AddInParameter(cmd, "significantFigure", DbType.Int32,  jobTemplateElement.SignificantFigure);
			db.AddInParameter(cmd, "unitID", DbType.Int32,  jobTemplateElement.UnitID);
			if (jobTemplateElement.WeightColumn == null)
				db.AddInParameter(cmd, "weightColumn", DbType.String);
			else
				db.AddInParameter(cmd, "weightColumn", DbType.String,  jobTemplateElement.WeightColumn);
            return cmd;
        }

        /// <summary>
        /// Call only after the command from ConstructInsertCommand has executed. The output value
        /// is cast straight to Int32, so a DBNull or null result throws rather than leaving the ID
        /// as it was. On success, the entity's JobTemplateElementID is overwritten.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, BraveNor.LIMS.DAL.BusinessEntities.JobTemplateElement jobTemplateElement)
        {
				jobTemplateElement.JobTemplateElementID = (System.Int32)db.GetParameterValue(command, "jobTemplateElementID");
        }
    }
}

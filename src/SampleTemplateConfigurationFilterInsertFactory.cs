/*
 * Builds the command for the InsertSampleTemplateConfigurationFilter stored procedure from a
 * filter entity and, once the command has run, copies the generated ID back onto that entity.
 * ConstructInsertCommand adds fourteen inputs and one Int32 output for the ID. SetNewID reads that
 * output, so it is only meaningful after the same command has been executed, and it writes to the
 * object that was passed to ConstructInsertCommand. The name mapper covers all fifteen parameter
 * names.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class SampleTemplateConfigurationFilterInsertFactory : IDbToBusinessEntityNameMapper
		,IInsertFactory<SampleTemplateConfigurationFilter>
    {
        #region IInsertFactory<SampleTemplateConfigurationFilter>

        public DbCommand ConstructInsertCommand(Database db, SampleTemplateConfigurationFilter sampleTemplateConfigurationFilter)
        {
            // The filter ID is not sent as an input; the new row's ID comes back through the
            // output parameter that is added last.
            var insertCommand = db.GetStoredProcCommand("InsertSampleTemplateConfigurationFilter");


            // Each nullable property picks between the AddInParameter overload with a value and
            // the one without, so every input name is present on the command even when the entity
            // leaves it unset; an empty string is not null and goes through as a value.
            if (sampleTemplateConfigurationFilter.SampleTemplateConfigurationID == null)
            {
                db.AddInParameter(insertCommand, "sampleTemplateConfigurationID", DbType.Int64);
            }
            else
            {
                // The configuration ID is sent as Int64, while sequence, location and flags
                // further down use Int32.
                db.AddInParameter(insertCommand, "sampleTemplateConfigurationID", DbType.Int64, sampleTemplateConfigurationFilter.SampleTemplateConfigurationID);
            }
            if (sampleTemplateConfigurationFilter.Category == null)
            {
                db.AddInParameter(insertCommand, "category", DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "category", DbType.String, sampleTemplateConfigurationFilter.Category);
            }
            if (sampleTemplateConfigurationFilter.Field == null)
            {
                db.AddInParameter(insertCommand, "field", DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "field", DbType.String, sampleTemplateConfigurationFilter.Field);
            }
            if (sampleTemplateConfigurationFilter.Operator == null)
            {
                db.AddInParameter(insertCommand, "operator", DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "operator", DbType.String, sampleTemplateConfigurationFilter.Operator);
            }
            if (sampleTemplateConfigurationFilter.Value == null)
            {
                db.AddInParameter(insertCommand, "value", DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "value", DbType.String, sampleTemplateConfigurationFilter.Value);
            }
            if (sampleTemplateConfigurationFilter.Sequence == null)
            {
                db.AddInParameter(insertCommand, "sequence", DbType.Int32);
            }
            else
            {
                db.AddInParameter(insertCommand, "sequence", DbType.Int32, sampleTemplateConfigurationFilter.Sequence);
            }
            if (sampleTemplateConfigurationFilter.AndOr == null)
            {
                db.AddInParameter(insertCommand, "andOr", DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "andOr", DbType.String, sampleTemplateConfigurationFilter.AndOr);
            }
            if (sampleTemplateConfigurationFilter.LocationID == null)
            {
                db.AddInParameter(insertCommand, "locationID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(insertCommand, "locationID", DbType.Int32, sampleTemplateConfigurationFilter.LocationID);
            }
            if (sampleTemplateConfigurationFilter.Flags == null)
            {
                db.AddInParameter(insertCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(insertCommand, "flags", DbType.Int32, sampleTemplateConfigurationFilter.Flags);
            }
            // Active is the only input added without a null branch; its value is passed as it
            // stands.
            db.AddInParameter(insertCommand, "active", DbType.Boolean, sampleTemplateConfigurationFilter.Active);
            if (sampleTemplateConfigurationFilter.LastUpdatedBy == null)
            {
                db.AddInParameter(insertCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "lastUpdatedBy", DbType.String, sampleTemplateConfigurationFilter.LastUpdatedBy);
            }
            // Audit timestamps and user names are taken from the entity as given; this method does
            // not stamp them.
            if (sampleTemplateConfigurationFilter.LastUpdatedOn == null)
            {
                db.AddInParameter(insertCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(insertCommand, "lastUpdatedOn", DbType.DateTime, sampleTemplateConfigurationFilter.LastUpdatedOn);
            }
            if (sampleTemplateConfigurationFilter.CreatedBy == null)
            {
                db.AddInParameter(insertCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "createdBy", DbType.String, sampleTemplateConfigurationFilter.CreatedBy);
            }
            if (sampleTemplateConfigurationFilter.CreatedOn == null)
            {
                db.AddInParameter(insertCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(insertCommand, "createdOn", DbType.DateTime, sampleTemplateConfigurationFilter.CreatedOn);
            }

            // The output is declared with size 4, the byte width of an Int32, which matches its
            // DbType; its value is only filled in once the command has executed.
            db.AddOutParameter(insertCommand, "sampleTemplateConfigurationFilterID", DbType.Int32, 4);

            return insertCommand;
        }

        /// <summary>
        /// Call this after executing the command built above, passing that same command and entity;
        /// the value read is unboxed straight to int, so if it is DBNull the cast throws
        /// InvalidCastException and the entity's ID is left unchanged.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, SampleTemplateConfigurationFilter sampleTemplateConfigurationFilter)
        {
            int NewSampleTemplateConfigurationFilterID = (int)db.GetParameterValue(command, "SampleTemplateConfigurationFilterID");

            // The entity is changed in place and nothing is returned.
            sampleTemplateConfigurationFilter.SampleTemplateConfigurationFilterID = NewSampleTemplateConfigurationFilterID;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// The switch recognises exactly the fifteen names added in ConstructInsertCommand, the
        /// output parameter included, and is case sensitive; e.g. "andOr" returns "AndOr".
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "sampleTemplateConfigurationFilterID":
                    return "SampleTemplateConfigurationFilterID";

                case "sampleTemplateConfigurationID":
                    return "SampleTemplateConfigurationID";

                case "category":
                    return "Category";

                case "field":
                    return "Field";

                case "operator":
                    return "Operator";

                case "value":
                    return "Value";

                case "sequence":
                    return "Sequence";

                case "andOr":
                    return "AndOr";

                case "locationID":
                    return "LocationID";

                case "flags":
                    return "Flags";

                case "active":
                    return "Active";

                case "lastUpdatedBy":
                    return "LastUpdatedBy";

                case "lastUpdatedOn":
                    return "LastUpdatedOn";

                case "createdBy":
                    return "CreatedBy";

                case "createdOn":
                    return "CreatedOn";

                default:
                    // Any other name throws ArgumentException with the culture-formatted resource
                    // message and the unknown name as the exception's parameter name.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
	}
}

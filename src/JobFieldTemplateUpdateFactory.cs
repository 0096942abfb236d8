/*
 * Builds the UpdateJobFieldTemplate stored-procedure command from a JobFieldTemplate and maps that
 * procedure's parameter names back to entity property names. ConstructUpdateCommand adds one input
 * parameter per property. Ten optional ones get a value only when the property is non-null, while
 * the ID and location ID are always given their value. The repository's Save passes this factory
 * to HandleSqlException, so a validation error can name the property rather than the parameter.
 * The mapping switch covers the same twelve names the command adds.
 */
#region

using System.Data.Common;
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Represents an <see cref="IUpdateFactory&lt;T&gt;" /> to update an existing JobFieldTemplate
    ///  in the JobFieldTemplate database table.
    /// </summary>
    internal class JobFieldTemplateUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<JobFieldTemplate>
    {
        #region Methods
        /// <summary>
        /// Constructs a DbCommand to update an existing JobFieldTemplate record in the JobFieldTemplate database table.
        /// </summary>
        /// <param name="db">First parameter</param>
        /// <param name="jobFieldTemplate">jobFieldTemplate to be updated in the database</param>
        /// <returns>The constructed update command</returns>

        public DbCommand ConstructUpdateCommand(Database db, JobFieldTemplate jobFieldTemplate)
        {
            // This method only builds the command; it opens no connection and executes nothing.
            DbCommand dbUpdateCommand = db.GetStoredProcCommand("UpdateJobFieldTemplate");

            //Parameters that may be null
            if (jobFieldTemplate.Active == null)
            {
                // A null property adds the parameter with its type only and no value. The
                // parameter is still present, so the command always carries every parameter name
                // whether or not a value was set.
                db.AddInParameter(dbUpdateCommand, "active", System.Data.DbType.Boolean);
            }
            else
            {
                db.AddInParameter(dbUpdateCommand, "active", System.Data.DbType.Boolean, jobFieldTemplate.Active);
            }

            if (jobFieldTemplate.CreatedBy == null)
            {
                db.AddInParameter(dbUpdateCommand, "createdBy", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(dbUpdateCommand, "createdBy", System.Data.DbType.String, jobFieldTemplate.CreatedBy);
            }

            // CreatedOn, and LastUpdatedOn below, follow the same rule. An update that leaves them
            // null sends the parameter without a value; nothing here stamps the current time.
            if (jobFieldTemplate.CreatedOn == null)
            {
                db.AddInParameter(dbUpdateCommand, "createdOn", System.Data.DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbUpdateCommand, "createdOn", System.Data.DbType.DateTime, jobFieldTemplate.CreatedOn);
            }

            if (jobFieldTemplate.Flags == null)
            {
                db.AddInParameter(dbUpdateCommand, "flags", System.Data.DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbUpdateCommand, "flags", System.Data.DbType.Int32, jobFieldTemplate.Flags);
            }

            if (jobFieldTemplate.JobFieldTemplateDescription == null)
            {
                db.AddInParameter(dbUpdateCommand, "jobFieldTemplateDescription", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(dbUpdateCommand, "jobFieldTemplateDescription", System.Data.DbType.String, jobFieldTemplate.JobFieldTemplateDescription);
            }


            // JobFieldTemplateID has no null branch and is always sent with whatever value the
            // property holds.
            db.AddInParameter(dbUpdateCommand, "jobFieldTemplateID", System.Data.DbType.Int32, jobFieldTemplate.JobFieldTemplateID);


            if (jobFieldTemplate.JobFieldTemplateName == null)
            {
                db.AddInParameter(dbUpdateCommand, "jobFieldTemplateName", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(dbUpdateCommand, "jobFieldTemplateName", System.Data.DbType.String, jobFieldTemplate.JobFieldTemplateName);
            }

            if (jobFieldTemplate.LabDefault == null)
            {
                db.AddInParameter(dbUpdateCommand, "labDefault", System.Data.DbType.Boolean);
            }
            else
            {
                db.AddInParameter(dbUpdateCommand, "labDefault", System.Data.DbType.Boolean, jobFieldTemplate.LabDefault);
            }

            if (jobFieldTemplate.LastUpdatedBy == null)
            {
                db.AddInParameter(dbUpdateCommand, "lastUpdatedBy", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(dbUpdateCommand, "lastUpdatedBy", System.Data.DbType.String, jobFieldTemplate.LastUpdatedBy);
            }

            if (jobFieldTemplate.LastUpdatedOn == null)
            {
                db.AddInParameter(dbUpdateCommand, "lastUpdatedOn", System.Data.DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbUpdateCommand, "lastUpdatedOn", System.Data.DbType.DateTime, jobFieldTemplate.LastUpdatedOn);
            }


            // LocationID is likewise always sent with its value, unlike the optional fields around
            // it.
            db.AddInParameter(dbUpdateCommand, "locationID", System.Data.DbType.Int32, jobFieldTemplate.LocationID);


            // Target is added last, outside the alphabetical order the other names follow.
            if (jobFieldTemplate.Target == null)
            {
                db.AddInParameter(dbUpdateCommand, "target", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(dbUpdateCommand, "target", System.Data.DbType.String, jobFieldTemplate.Target);
            }


            // Returns the built command unexecuted.
            return dbUpdateCommand;
        }

        /// <summary>
        /// Translates a parameter name reported by the database into the property name handed to
        /// RepositoryValidationException. Matching is exact and case-sensitive:
        /// jobFieldTemplateName gives JobFieldTemplateName, while JobFieldTemplateName itself falls
        /// to the default.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Each case matches a parameter name added in ConstructUpdateCommand, so a validation
            // error raised against any of them can be translated.
            switch (dbParameter)
            {
                case "active":
                    return "Active";

                case "createdBy":
                    return "CreatedBy";

                case "createdOn":
                    return "CreatedOn";

                case "flags":
                    return "Flags";

                case "jobFieldTemplateDescription":
                    return "JobFieldTemplateDescription";

                case "jobFieldTemplateID":
                    return "JobFieldTemplateID";

                case "jobFieldTemplateName":
                    return "JobFieldTemplateName";

                case "target":
                    return "Target";

                case "labDefault":
                    return "LabDefault";

                case "lastUpdatedBy":
                    return "LastUpdatedBy";

                case "lastUpdatedOn":
                    return "LastUpdatedOn";

                case "locationID":
                    return "LocationID";

                default:
                    // Any other name throws ArgumentException. HandleSqlException then raises that
                    // exception instead of a RepositoryValidationException when the procedure
                    // reports an unknown parameter.
                    throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}

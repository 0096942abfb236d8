/*
 * Builds the command for the UpdateJobTemplateFinalize stored procedure from a JobTemplateFinalize
 * entity. It also maps that procedure's parameter names back to entity property names. Fields that
 * may be empty are added without a value when they are null, while the finalize ID, job template
 * ID and location ID are always passed straight from the entity. The repository calls
 * MapDbParameterToBusinessEntityProperty to name the field in a validation error, so its cases
 * must stay in step with the parameter names added here.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{





    internal class JobTemplateFinalizeUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<JobTemplateFinalize>
{
     public JobTemplateFinalizeUpdateFactory()
    {

    }

    public DbCommand ConstructUpdateCommand(Database db, JobTemplateFinalize jobTemplateFinalize)
    {
        // The command and its parameters are created fresh on each call, and the factory keeps no
        // state between calls.
        DbCommand cmd = db.GetStoredProcCommand("UpdateJobTemplateFinalize");

        // For a null reference field, the overload without a value is used, so the parameter is
        // declared with its type but given no value.
        if (jobTemplateFinalize.CreatedBy == null)
        {
            db.AddInParameter(cmd, "createdBy", DbType.String);
        }
        else
        {
            db.AddInParameter(cmd, "createdBy", DbType.String, jobTemplateFinalize.CreatedBy);
        }

        // CreatedOn is a nullable value type, so HasValue picks the branch. Flags and
        // LastUpdatedOn follow the same pattern.
        if (!jobTemplateFinalize.CreatedOn.HasValue)
        {
            db.AddInParameter(cmd, "createdOn", DbType.DateTime);
        }
        else
        {
            db.AddInParameter(cmd, "createdOn", DbType.DateTime, jobTemplateFinalize.CreatedOn);
        }

        if (jobTemplateFinalize.ElementSymbol == null)
        {
            db.AddInParameter(cmd, "elementSymbol", DbType.String);
        }
        else
        {
            db.AddInParameter(cmd, "elementSymbol", DbType.String, jobTemplateFinalize.ElementSymbol);
        }

        if (jobTemplateFinalize.Entry == null)
        {
            db.AddInParameter(cmd, "entry", DbType.String);
        }
        else
        {
            db.AddInParameter(cmd, "entry", DbType.String, jobTemplateFinalize.Entry);
        }

        if (!jobTemplateFinalize.Flags.HasValue)
        {
            db.AddInParameter(cmd, "flags", DbType.Int32);
        }
        else
        {
            db.AddInParameter(cmd, "flags", DbType.Int32, jobTemplateFinalize.Flags);
        }

        // The ID parameters have no null branch and always carry the entity's current value.
        db.AddInParameter(cmd, "jobTemplateFinalizeID", DbType.Int32, jobTemplateFinalize.JobTemplateFinalizeID);
        db.AddInParameter(cmd, "jobTemplateID", DbType.Int32, jobTemplateFinalize.JobTemplateID);

        if (jobTemplateFinalize.LastUpdatedBy == null)
        {
            db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
        }
        else
        {
            db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, jobTemplateFinalize.LastUpdatedBy);
        }

        if (!jobTemplateFinalize.LastUpdatedOn.HasValue)
        {
            db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
        }
        else
        {
            db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, jobTemplateFinalize.LastUpdatedOn);
        }

        db.AddInParameter(cmd, "locationID", DbType.Int32, jobTemplateFinalize.LocationID);

        if (jobTemplateFinalize.SampleNumber == null)
        {
            db.AddInParameter(cmd, "sampleNumber", DbType.String);
        }
        else
        {
            db.AddInParameter(cmd, "sampleNumber", DbType.String, jobTemplateFinalize.SampleNumber);
        }

        return cmd;
    }



    /// <summary>
    /// Matching is exact and case-sensitive. For example, "locationID" returns "LocationID", but
    /// "LocationID" falls to the default case and throws.
    /// </summary>
    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
        switch (dbParameter)
        {
            case "createdBy":
                return "CreatedBy";
            case "createdOn":
                return "CreatedOn";
            case "elementSymbol":
                return "ElementSymbol";
            case "entry":
                return "Entry";
            case "flags":
                return "Flags";
            case "jobTemplateFinalizeID":
                return "JobTemplateFinalizeID";
            case "jobTemplateID":
                return "JobTemplateID";
            case "lastUpdatedBy":
                return "LastUpdatedBy";
            case "lastUpdatedOn":
                return "LastUpdatedOn";
            case "locationID":
                return "LocationID";
            case "sampleNumber":
                return "SampleNumber";
            default:
                // The unknown name goes in as the exception's parameter name, and the format
                // string is applied with the current culture.
                throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                    dbParameter);
        }
    }

}
}

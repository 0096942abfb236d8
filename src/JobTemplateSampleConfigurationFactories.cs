/*
 * Supplies the stored-procedure factories for JobTemplateSampleConfiguration. Selection factories
 * build the commands for get-all, get-by-ID and paged search. Row factories turn each reader row
 * into an entity, a search identity carries the search arguments as one object, and a delete
 * factory builds the delete command. Each selection and delete factory also implements
 * IDbToBusinessEntityNameMapper, the role the finalize repository gives its factories when
 * handling a SqlException. All three row factories read the same entity columns, and the search
 * one also reads RCount.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{


    /// <summary>
    /// Turns one row of the get-all result into a new entity. The caller advances the reader, and
    /// this factory reads only the current row.
    /// </summary>
    internal class GetAllFromJobTemplateSampleConfigurationFactory  : IDomainObjectFactory<JobTemplateSampleConfiguration>
{
    public JobTemplateSampleConfiguration Construct(IDataReader reader)
    {
        var newEntity = new JobTemplateSampleConfiguration();
        // One ordinal variable is reused for every column. Each lookup is by name, so the column
        // order in the result set does not matter, but every column named here must be present.
        int ordinal;

        // A NULL column is skipped, so the property keeps whatever value the entity's constructor
        // gave it.
        ordinal = reader.GetOrdinal("CreatedBy");
        if (!reader.IsDBNull(ordinal))
        {
            newEntity.CreatedBy = reader.GetString(ordinal);
        }

        // The getter must match the column's SQL type: a datetime column for GetDateTime and an
        // int column for GetInt32. Otherwise the reader throws rather than converting.
        ordinal = reader.GetOrdinal("CreatedOn");
        if (!reader.IsDBNull(ordinal))
        {
            newEntity.CreatedOn = reader.GetDateTime(ordinal);
        }

        ordinal = reader.GetOrdinal("FirstSampleNumber");
        if (!reader.IsDBNull(ordinal))
        {
            newEntity.FirstSampleNumber = reader.GetInt32(ordinal);
        }

        ordinal = reader.GetOrdinal("Flags");
        if (!reader.IsDBNull(ordinal))
        {
            newEntity.Flags = reader.GetInt32(ordinal);
        }

        // Both increment columns are read as decimal, so their SQL columns must be decimal or
        // numeric.
        ordinal = reader.GetOrdinal("IncrementBetween");
        if (!reader.IsDBNull(ordinal))
        {
            newEntity.IncrementBetween = reader.GetDecimal(ordinal);
        }

        ordinal = reader.GetOrdinal("IncrementWithin");
        if (!reader.IsDBNull(ordinal))
        {
            newEntity.IncrementWithin = reader.GetDecimal(ordinal);
        }

        ordinal = reader.GetOrdinal("JobTemplateID");
        if (!reader.IsDBNull(ordinal))
        {
            newEntity.JobTemplateID = reader.GetInt32(ordinal);
        }

        ordinal = reader.GetOrdinal("JobTemplateSampleConfigurationID");
        if (!reader.IsDBNull(ordinal))
        {
            newEntity.JobTemplateSampleConfigurationID = reader.GetInt32(ordinal);
        }

        ordinal = reader.GetOrdinal("LastSampleNumber");
        if (!reader.IsDBNull(ordinal))
        {
            newEntity.LastSampleNumber = reader.GetInt32(ordinal);
        }

        ordinal = reader.GetOrdinal("LastUpdatedBy");
        if (!reader.IsDBNull(ordinal))
        {
            newEntity.LastUpdatedBy = reader.GetString(ordinal);
        }

        ordinal = reader.GetOrdinal("LastUpdatedOn");
        if (!reader.IsDBNull(ordinal))
        {
            newEntity.LastUpdatedOn = reader.GetDateTime(ordinal);
        }

        ordinal = reader.GetOrdinal("LocationID");
        if (!reader.IsDBNull(ordinal))
        {
            newEntity.LocationID = reader.GetInt32(ordinal);
        }

        ordinal = reader.GetOrdinal("NoofDigits");
        if (!reader.IsDBNull(ordinal))
        {
            newEntity.NoofDigits = reader.GetInt32(ordinal);
        }

        // GetBoolean needs a bit column.
        ordinal = reader.GetOrdinal("NumberInRanges");
        if (!reader.IsDBNull(ordinal))
        {
            newEntity.NumberInRanges = reader.GetBoolean(ordinal);
        }

        ordinal = reader.GetOrdinal("Prefix");
        if (!reader.IsDBNull(ordinal))
        {
            newEntity.Prefix = reader.GetString(ordinal);
        }

        ordinal = reader.GetOrdinal("SampleNumber");
        if (!reader.IsDBNull(ordinal))
        {
            newEntity.SampleNumber = reader.GetString(ordinal);
        }

        ordinal = reader.GetOrdinal("Suffix");
        if (!reader.IsDBNull(ordinal))
        {
            newEntity.Suffix = reader.GetString(ordinal);
        }

        // The entity is returned whether or not any column held data, so an all-NULL row gives an
        // entity with only default values.
        return newEntity;
    }
}
    /// <summary>
    /// The get-all query sends no parameters, so the NullableIdentity argument is only there to
    /// satisfy the interface.
    /// </summary>
    internal sealed class GetAllFromJobTemplateSampleConfigurationSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
{
    public GetAllFromJobTemplateSampleConfigurationSelectionFactory()
    {

    }
    /// <summary>
    /// The identity is ignored, and the command is the bare procedure call.
    /// </summary>
    public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
    {
        return db.GetStoredProcCommand("GetAllFromJobTemplateSampleConfiguration");
    }

    /// <summary>
    /// With no parameters to map, every name is unknown, so this always throws.
    /// </summary>
    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
        // no parameters are used
        throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
            dbParameter);
    }
}
    /// <summary>
    /// Reads the same columns with the same null handling as the get-all row factory, for the
    /// single row returned by the lookup by ID.
    /// </summary>
    internal sealed class GetJobTemplateSampleConfigurationByJobTemplateSampleConfigurationIDFactory : IDomainObjectFactory<JobTemplateSampleConfiguration>
{
    /// <summary>
    /// Takes no part in choosing the row; it maps whatever row the reader is on.
    /// </summary>
    public JobTemplateSampleConfiguration Construct(IDataReader reader)
    {
        var newEntity = new JobTemplateSampleConfiguration();
        int ordinal;

        // The column names here must match those in the by-ID procedure's result set, because
        // GetOrdinal fails on a missing name.
        ordinal = reader.GetOrdinal("CreatedBy");
        if (!reader.IsDBNull(ordinal))
        {
            newEntity.CreatedBy = reader.GetString(ordinal);
        }

        ordinal = reader.GetOrdinal("CreatedOn");
        if (!reader.IsDBNull(ordinal))
        {
            newEntity.CreatedOn = reader.GetDateTime(ordinal);
        }

        ordinal = reader.GetOrdinal("FirstSampleNumber");
        if (!reader.IsDBNull(ordinal))
        {
            newEntity.FirstSampleNumber = reader.GetInt32(ordinal);
        }

        ordinal = reader.GetOrdinal("Flags");
        if (!reader.IsDBNull(ordinal))
        {
            newEntity.Flags = reader.GetInt32(ordinal);
        }

        ordinal = reader.GetOrdinal("IncrementBetween");
        if (!reader.IsDBNull(ordinal))
        {
            newEntity.IncrementBetween = reader.GetDecimal(ordinal);
        }

        ordinal = reader.GetOrdinal("IncrementWithin");
        if (!reader.IsDBNull(ordinal))
        {
            newEntity.IncrementWithin = reader.GetDecimal(ordinal);
        }

        ordinal = reader.GetOrdinal("JobTemplateID");
        if (!reader.IsDBNull(ordinal))
        {
            newEntity.JobTemplateID = reader.GetInt32(ordinal);
        }

        ordinal = reader.GetOrdinal("JobTemplateSampleConfigurationID");
        if (!reader.IsDBNull(ordinal))
        {
            newEntity.JobTemplateSampleConfigurationID = reader.GetInt32(ordinal);
        }

        ordinal = reader.GetOrdinal("LastSampleNumber");
        if (!reader.IsDBNull(ordinal))
        {
            newEntity.LastSampleNumber = reader.GetInt32(ordinal);
        }

        ordinal = reader.GetOrdinal("LastUpdatedBy");
        if (!reader.IsDBNull(ordinal))
        {
            newEntity.LastUpdatedBy = reader.GetString(ordinal);
        }

        ordinal = reader.GetOrdinal("LastUpdatedOn");
        if (!reader.IsDBNull(ordinal))
        {
            newEntity.LastUpdatedOn = reader.GetDateTime(ordinal);
        }

        ordinal = reader.GetOrdinal("LocationID");
        if (!reader.IsDBNull(ordinal))
        {
            newEntity.LocationID = reader.GetInt32(ordinal);
        }

        ordinal = reader.GetOrdinal("NoofDigits");
        if (!reader.IsDBNull(ordinal))
        {
            newEntity.NoofDigits = reader.GetInt32(ordinal);
        }

        ordinal = reader.GetOrdinal("NumberInRanges");
        if (!reader.IsDBNull(ordinal))
        {
            newEntity.NumberInRanges = reader.GetBoolean(ordinal);
        }

        ordinal = reader.GetOrdinal("Prefix");
        if (!reader.IsDBNull(ordinal))
        {
            newEntity.Prefix = reader.GetString(ordinal);
        }

        ordinal = reader.GetOrdinal("SampleNumber");
        if (!reader.IsDBNull(ordinal))
        {
            newEntity.SampleNumber = reader.GetString(ordinal);
        }

        ordinal = reader.GetOrdinal("Suffix");
        if (!reader.IsDBNull(ordinal))
        {
            newEntity.Suffix = reader.GetString(ordinal);
        }

        // Same result as the get-all factory would give for an identical row.
        return newEntity;
    }
}
    /// <summary>
    /// Builds the lookup by primary key and maps its one parameter name.
    /// </summary>
    internal sealed class GetJobTemplateSampleConfigurationByJobTemplateSampleConfigurationIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
{
    public GetJobTemplateSampleConfigurationByJobTemplateSampleConfigurationIDSelectionFactory()
    {

    }


    /// <summary>
    /// The int ID is the whole search value; no range check is made here, so zero or negative IDs
    /// reach the procedure unchanged.
    /// </summary>
    public DbCommand ConstructSelectCommand(Database db, int jobTemplateSampleConfigurationID)
    {
        DbCommand cmd = db.GetStoredProcCommand("GetJobTemplateSampleConfigurationByJobTemplateSampleConfigurationID");

        db.AddInParameter(cmd, "jobTemplateSampleConfigurationID", DbType.Int32, jobTemplateSampleConfigurationID);

        return cmd;
    }



    /// <summary>
    /// Only the one parameter this command adds is known; any other name throws.
    /// </summary>
    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
        switch (dbParameter)
        {
            case "jobTemplateSampleConfigurationID":
                // Returns the name in the same camel-case form it came in.
                return "jobTemplateSampleConfigurationID";
            default:
                throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                    dbParameter);
        }
    }

}
    /// <summary>
    /// Row factory for the paged search. Besides the entity columns, it requires an RCount column
    /// in every row.
    /// </summary>
    internal class GetJobTemplateSampleConfigurationSearchFactory : IDomainObjectFactory<JobTemplateSampleConfiguration>
{
    public JobTemplateSampleConfiguration Construct(IDataReader reader)
    {
        var newEntity = new JobTemplateSampleConfiguration();
        int ordinal;

        // RCount is read first and stored on the entity, so each search row carries it next to the
        // record's own fields.
        ordinal = reader.GetOrdinal("RCount");
        if (!reader.IsDBNull(ordinal))
        {
            newEntity.RCount = reader.GetInt32(ordinal);
        }

        // From here the columns and null handling are the same as in the other two row factories.
        ordinal = reader.GetOrdinal("CreatedBy");
        if (!reader.IsDBNull(ordinal))
        {
            newEntity.CreatedBy = reader.GetString(ordinal);
        }

        ordinal = reader.GetOrdinal("CreatedOn");
        if (!reader.IsDBNull(ordinal))
        {
            newEntity.CreatedOn = reader.GetDateTime(ordinal);
        }

        ordinal = reader.GetOrdinal("FirstSampleNumber");
        if (!reader.IsDBNull(ordinal))
        {
            newEntity.FirstSampleNumber = reader.GetInt32(ordinal);
        }

        ordinal = reader.GetOrdinal("Flags");
        if (!reader.IsDBNull(ordinal))
        {
            newEntity.Flags = reader.GetInt32(ordinal);
        }

        ordinal = reader.GetOrdinal("IncrementBetween");
        if (!reader.IsDBNull(ordinal))
        {
            newEntity.IncrementBetween = reader.GetDecimal(ordinal);
        }

        ordinal = reader.GetOrdinal("IncrementWithin");
        if (!reader.IsDBNull(ordinal))
        {
            newEntity.IncrementWithin = reader.GetDecimal(ordinal);
        }

        ordinal = reader.GetOrdinal("JobTemplateID");
        if (!reader.IsDBNull(ordinal))
        {
            newEntity.JobTemplateID = reader.GetInt32(ordinal);
        }

        ordinal = reader.GetOrdinal("JobTemplateSampleConfigurationID");
        if (!reader.IsDBNull(ordinal))
        {
            newEntity.JobTemplateSampleConfigurationID = reader.GetInt32(ordinal);
        }

        ordinal = reader.GetOrdinal("LastSampleNumber");
        if (!reader.IsDBNull(ordinal))
        {
            newEntity.LastSampleNumber = reader.GetInt32(ordinal);
        }

        ordinal = reader.GetOrdinal("LastUpdatedBy");
        if (!reader.IsDBNull(ordinal))
        {
            newEntity.LastUpdatedBy = reader.GetString(ordinal);
        }

        ordinal = reader.GetOrdinal("LastUpdatedOn");
        if (!reader.IsDBNull(ordinal))
        {
            newEntity.LastUpdatedOn = reader.GetDateTime(ordinal);
        }

        ordinal = reader.GetOrdinal("LocationID");
        if (!reader.IsDBNull(ordinal))
        {
            newEntity.LocationID = reader.GetInt32(ordinal);
        }

        ordinal = reader.GetOrdinal("NoofDigits");
        if (!reader.IsDBNull(ordinal))
        {
            newEntity.NoofDigits = reader.GetInt32(ordinal);
        }

        ordinal = reader.GetOrdinal("NumberInRanges");
        if (!reader.IsDBNull(ordinal))
        {
            newEntity.NumberInRanges = reader.GetBoolean(ordinal);
        }

        ordinal = reader.GetOrdinal("Prefix");
        if (!reader.IsDBNull(ordinal))
        {
            newEntity.Prefix = reader.GetString(ordinal);
        }

        ordinal = reader.GetOrdinal("SampleNumber");
        if (!reader.IsDBNull(ordinal))
        {
            newEntity.SampleNumber = reader.GetString(ordinal);
        }

        ordinal = reader.GetOrdinal("Suffix");
        if (!reader.IsDBNull(ordinal))
        {
            newEntity.Suffix = reader.GetString(ordinal);
        }

        // One entity is built per row, so a page of rows gives a list of entities, each with its
        // RCount.
        return newEntity;
    }
}
    /// <summary>
    /// Bundles the search filters, paging and sort key into one object, because a selection factory
    /// takes a single search value. It has no logic of its own.
    /// </summary>
    internal class GetJobTemplateSampleConfigurationSearchIdentity
{
     /// <summary>
     /// Arguments are stored as given, with no defaulting or validation, so null stays null.
     /// </summary>
     public GetJobTemplateSampleConfigurationSearchIdentity(int? jobTemplateSampleConfigurationID, int? jobTemplateID, int? locationID, string sampleNumber, int? currentPage, int? pageSize, string sortBy)
    {
        JobTemplateSampleConfigurationID = jobTemplateSampleConfigurationID;
        JobTemplateID = jobTemplateID;
        LocationID = locationID;
        SampleNumber = sampleNumber;
        CurrentPage = currentPage;
        PageSize = pageSize;
        SortBy = sortBy;
    }

    /// <summary>
    /// Nullable so that each filter, page and size can be left unset.
    /// </summary>
    public int? JobTemplateSampleConfigurationID { get; set; }
    public int? JobTemplateID { get; set; }
    public int? LocationID { get; set; }
    public string SampleNumber { get; set; }
    public int? CurrentPage { get; set; }
    public int? PageSize { get; set; }
    public string SortBy { get; set; }
}
    /// <summary>
    /// Builds the paged search command from a search identity and maps its parameter names.
    /// </summary>
    internal sealed class GetJobTemplateSampleConfigurationSearchSelectionFactory : ISelectionFactory<GetJobTemplateSampleConfigurationSearchIdentity>, IDbToBusinessEntityNameMapper
{
    public GetJobTemplateSampleConfigurationSearchSelectionFactory()
    {

    }


    /// <summary>
    /// Adds all seven parameters on every call, in the order of the identity's properties. Unlike
    /// the update factory, it has no null branch.
    /// </summary>
    public DbCommand ConstructSelectCommand(Database db, GetJobTemplateSampleConfigurationSearchIdentity domainObject)
    {
        DbCommand cmd = db.GetStoredProcCommand("GetJobTemplateSampleConfigurationSearch");

        // Each value, null or not, is passed to the overload that takes a value.
        db.AddInParameter(cmd, "jobTemplateSampleConfigurationID", DbType.Int32, domainObject.JobTemplateSampleConfigurationID);
        db.AddInParameter(cmd, "jobTemplateID", DbType.Int32, domainObject.JobTemplateID);
        db.AddInParameter(cmd, "locationID", DbType.Int32, domainObject.LocationID);
        db.AddInParameter(cmd, "sampleNumber", DbType.String, domainObject.SampleNumber);
        db.AddInParameter(cmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
        db.AddInParameter(cmd, "pageSize", DbType.Int32, domainObject.PageSize);
        db.AddInParameter(cmd, "sortBy", DbType.String, domainObject.SortBy);

        return cmd;
    }

    /// <summary>
    /// The case order differs from the order the parameters are added in, but each of the seven
    /// names has a case.
    /// </summary>
    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
        switch (dbParameter)
        {
            case "jobTemplateSampleConfigurationID":
                return "JobTemplateSampleConfigurationID";
            case "locationID":
                return "LocationID";
            case "jobTemplateID":
                return "JobTemplateID";
            case "sampleNumber":
                return "SampleNumber";
            case "currentPage":
                return "CurrentPage";
            case "pageSize":
                return "PageSize";
            case "sortBy":
                return "SortBy";
            default:
                throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                    dbParameter);
        }
    }
}
    /// <summary>
    /// Builds the delete-by-ID command and maps its one parameter name.
    /// </summary>
    internal sealed class JobTemplateSampleConfigurationDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
{
     public JobTemplateSampleConfigurationDeleteFactory()
    {

    }


    /// <summary>
    /// Deletion is by primary key only. The ID goes to the procedure unchecked.
    /// </summary>
    public DbCommand ConstructDeleteCommand(Database db, int jobTemplateSampleConfigurationID)
    {
        DbCommand cmd = db.GetStoredProcCommand("DeleteJobTemplateSampleConfiguration");

        db.AddInParameter(cmd, "jobTemplateSampleConfigurationID", DbType.Int32, jobTemplateSampleConfigurationID);

        return cmd;
    }



    /// <summary>
    /// Known names are the same as in the by-ID selection factory, and any other name throws.
    /// </summary>
    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
        switch (dbParameter)
        {
            case "jobTemplateSampleConfigurationID":
                return "jobTemplateSampleConfigurationID";
            default:
                throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                    dbParameter);
        }
    }

}
}

/*
 * Maps JobTypeDetail records between stored procedures and business entities. Each command factory
 * builds a stored-procedure DbCommand and also serves as a name mapper from procedure parameter
 * names to entity property names; each row factory turns the reader's current row into a
 * JobTypeDetail. JobTypeDetailRepository is the public entry point: each method creates the
 * factories it needs, hands them to the inherited Find, FindOne, Add, Save or Remove, and routes
 * any SqlException through HandleSqlException. That handler uses the same factory's mapping to
 * name the property in a validation failure. The insert factory reads the generated key back
 * through SetNewID once its command has run.
 */
#pragma warning disable S101, S104

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Builds one JobTypeDetail per result row of the search procedure. Unlike the other row
    /// factory here it also reads an RCount column into the entity, so the search result set must
    /// carry that column along with the table columns.
    /// </summary>
    internal class GetJobTypeDetailSearchFactory
    : IDomainObjectFactory<BusinessEntities.JobTypeDetail>
    {
        #region IDomainObjectFactory<BusinessEntities.JobTypeDetail> Members

        /// <summary>
        /// Reads each column by name, so column order in the result set does not matter, but every
        /// named column must exist, since GetOrdinal throws IndexOutOfRangeException for a missing
        /// one. A NULL column is skipped and leaves that property at whatever the new instance
        /// already holds.
        /// </summary>
        public BusinessEntities.JobTypeDetail Construct(IDataReader reader)
        {
            var instance = new BusinessEntities.JobTypeDetail();

            

                        var dbColumn = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(dbColumn))
            {
                // GetInt32 needs the column to come back as a 32-bit integer; a column of another
                // SQL type makes the typed getter throw instead of converting.
                instance.RCount = reader.GetInt32(dbColumn);
            }
                                    

                        dbColumn = reader.GetOrdinal("JobTypeDetailID");
            if (!reader.IsDBNull(dbColumn))
            {
                instance.JobTypeDetailID = reader.GetInt32(dbColumn);
            }
                                    

                        dbColumn = reader.GetOrdinal("JobTypeID");
            if (!reader.IsDBNull(dbColumn))
            {
                instance.JobTypeID = reader.GetInt32(dbColumn);
            }
                                    

                        dbColumn = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(dbColumn))
            {
                instance.LocationID = reader.GetInt32(dbColumn);
            }
                                    

                        dbColumn = reader.GetOrdinal("Prefix");
            if (!reader.IsDBNull(dbColumn))
            {
                // The property is assigned only when the column is not NULL, so this code never
                // sets Prefix to null itself.
                instance.Prefix = reader.GetString(dbColumn);
            }
                                    

                        dbColumn = reader.GetOrdinal("Suffix");
            if (!reader.IsDBNull(dbColumn))
            {
                instance.Suffix = reader.GetString(dbColumn);
            }
                                    

                        dbColumn = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(dbColumn))
            {
                instance.Flags = reader.GetInt32(dbColumn);
            }
                                    

                        dbColumn = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(dbColumn))
            {
                instance.BelongsTo = reader.GetString(dbColumn);
            }
                                    

                        dbColumn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(dbColumn))
            {
                // GetDateTime expects a date-and-time column and returns it as a DateTime value.
                instance.LastUpdatedOn = reader.GetDateTime(dbColumn);
            }
                                    

                        dbColumn = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(dbColumn))
            {
                instance.LastUpdatedBy = reader.GetString(dbColumn);
            }
                                    

                        dbColumn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(dbColumn))
            {
                instance.CreatedOn = reader.GetDateTime(dbColumn);
            }
                                    

                        dbColumn = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(dbColumn))
            {
                instance.CreatedBy = reader.GetString(dbColumn);
            }
                                    

            return instance;
        }

        #endregion
    }
    /// <summary>
    /// Carries the search filters and paging settings as one object, because ISelectionFactory
    /// takes a single identity argument. Every member is nullable and is handed to the procedure
    /// unchanged by GetJobTypeDetailSearchSelectionFactory.
    /// </summary>
    internal class GetJobTypeDetailSearchIdentity
    {
        /// <summary>
        /// Argument order must match the call in GetJobTypeDetailSearch: the four filters first,
        /// then currentPage, pageSize and sortBy.
        /// </summary>
        public GetJobTypeDetailSearchIdentity(
                        int? jobTypeID,             int? locationID,             string belongsTo,             int? flags,                    int? currentPage,    int? pageSize,    string sortBy)
        {
            JobTypeID = jobTypeID;                       LocationID = locationID;                     BelongsTo = belongsTo;                     Flags = flags;                             CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

                public int? JobTypeID
        {
            get;set;
        }
                        public int? LocationID
        {
            get;set;
        }
                        public string BelongsTo
        {
            get;set;
        }
                        public int? Flags
        {
            get;set;
        }
                        public int? CurrentPage
        {
            get;set;
        }
                        public int? PageSize
        {
            get;set;
        }
                        public string SortBy
        {
            get;set;
        }
            }

    /// <summary>
    /// Turns a search identity into a call to the GetJobTypeDetailSearch procedure, and maps that
    /// procedure's parameter names back to property names when an error must be reported.
    /// </summary>
    internal sealed class GetJobTypeDetailSearchSelectionFactory
    : ISelectionFactory<GetJobTypeDetailSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<GetJobTypeDetailSearchIdentity> Members

        /// <summary>
        /// Adds the seven input parameters in identity order. The names must match the procedure's
        /// own parameters, and MapDbParameterToBusinessEntityProperty below must list the same
        /// spellings for error mapping to work.
        /// </summary>
        public DbCommand ConstructSelectCommand(
            Database db,
            GetJobTypeDetailSearchIdentity domainObject)
        {
            var selectCommand =
                db.GetStoredProcCommand("GetJobTypeDetailSearch");

            // The DbType is fixed per parameter, so a null filter is still declared as Int32 or
            // String.
            db.AddInParameter(selectCommand, "jobTypeID", System.Data.DbType.Int32, domainObject.JobTypeID);
            db.AddInParameter(selectCommand, "locationID", System.Data.DbType.Int32, domainObject.LocationID);
            db.AddInParameter(selectCommand, "belongsTo", System.Data.DbType.String, domainObject.BelongsTo);
            db.AddInParameter(selectCommand, "flags", System.Data.DbType.Int32, domainObject.Flags);
            db.AddInParameter(selectCommand, "currentPage", System.Data.DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(selectCommand, "pageSize", System.Data.DbType.Int32, domainObject.PageSize);
            db.AddInParameter(selectCommand, "sortBy", System.Data.DbType.String, domainObject.SortBy);
            

            return selectCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Case-sensitive lookup: 'belongsTo' gives 'BelongsTo', but 'BelongsTo' or any other
        /// unlisted name falls to the default and throws ArgumentException, with the unknown name
        /// as the exception's parameter name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                                case "jobTypeID":
                                    return "JobTypeID";
                                case "locationID":
                                    return "LocationID";
                                case "belongsTo":
                                    return "BelongsTo";
                                case "flags":
                                    return "Flags";
                                case "currentPage":
                                    return "CurrentPage";
                                case "pageSize":
                                    return "PageSize";
                                case "sortBy":
                                    return "SortBy";
                    default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }

    /// <summary>
    /// Builds the DeleteJobTypeDetail call from the integer key alone; its mapper knows only that
    /// key.
    /// </summary>
    internal sealed class JobTypeDetailDeleteFactory
    : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory<int> Members

        /// <summary>
        /// The single parameter is spelled JobTypeDetailID in Pascal case, unlike the camel-case
        /// names used by the insert and update factories, and the mapper below matches that exact
        /// spelling.
        /// </summary>
        public DbCommand ConstructDeleteCommand(
            Database db,
            int JobTypeDetailID)
        {
            var deleteCommand =
                db.GetStoredProcCommand("DeleteJobTypeDetail");

            db.AddInParameter(deleteCommand, "JobTypeDetailID", System.Data.DbType.Int32, JobTypeDetailID);
            

            return deleteCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                                case "JobTypeDetailID":
                                    return "JobTypeDetailID";
                    default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }

    /// <summary>
    /// Builds the InsertJobTypeDetail call from an entity and, after execution, copies the
    /// procedure's generated key back into that same entity.
    /// </summary>
    internal sealed class JobTypeDetailInsertFactory
    : IDbToBusinessEntityNameMapper, IInsertFactory<BusinessEntities.JobTypeDetail>
    {
        #region IInsertFactory<BusinessEntities.JobTypeDetail> Members

        /// <summary>
        /// JobTypeID and LocationID are bound straight from the entity; every other column is
        /// tested for null first. When a value is null the parameter is still declared with its
        /// type but added through the overload that takes no value, so the command always lists the
        /// same parameters.
        /// </summary>
        public DbCommand ConstructInsertCommand(
            Database db,
            BusinessEntities.JobTypeDetail jobTypeDetail)
        {
            var insertCommand = db.GetStoredProcCommand("InsertJobTypeDetail");

                                                // The entity's own JobTypeDetailID is not sent; the
                                                // key comes back through the output parameter
                                                // declared at the end.
                                                db.AddInParameter(insertCommand, "jobTypeID", System.Data.DbType.Int32, jobTypeDetail.JobTypeID);
                                db.AddInParameter(insertCommand, "locationID", System.Data.DbType.Int32, jobTypeDetail.LocationID);
                                                                
                                                if(jobTypeDetail.Prefix == null)
                {
                    db.AddInParameter(insertCommand, "prefix", System.Data.DbType.String);
                }
                else
                {
                    db.AddInParameter(insertCommand, "prefix", System.Data.DbType.String, jobTypeDetail.Prefix);
                }
                                                                
                                                if(jobTypeDetail.Suffix == null)
                {
                    db.AddInParameter(insertCommand, "suffix", System.Data.DbType.String);
                }
                else
                {
                    db.AddInParameter(insertCommand, "suffix", System.Data.DbType.String, jobTypeDetail.Suffix);
                }
                                                                
                                // Flags is compared with null, so only a missing value takes the
                                // valueless branch; a Flags of 0 is not null and is sent as 0.
                                if(jobTypeDetail.Flags == null)
                {
                    db.AddInParameter(insertCommand, "flags", System.Data.DbType.Int32);
                }
                else
                {
                    db.AddInParameter(insertCommand, "flags", System.Data.DbType.Int32, jobTypeDetail.Flags);
                }
                
                
                                                                
                                if(jobTypeDetail.BelongsTo == null)
                {
                    db.AddInParameter(insertCommand, "belongsTo", System.Data.DbType.String);
                }
                else
                {
                    db.AddInParameter(insertCommand, "belongsTo", System.Data.DbType.String, jobTypeDetail.BelongsTo);
                }
                                                                
                                // LastUpdatedOn, LastUpdatedBy, CreatedOn and CreatedBy are sent
                                // exactly as the caller set them; this factory fills in no
                                // timestamps or user names.
                                if(jobTypeDetail.LastUpdatedOn == null)
                {
                    db.AddInParameter(insertCommand, "lastUpdatedOn", System.Data.DbType.DateTime);
                }
                else
                {
                    db.AddInParameter(insertCommand, "lastUpdatedOn", System.Data.DbType.DateTime, jobTypeDetail.LastUpdatedOn);
                }
                
                
                                                                
                                if(jobTypeDetail.LastUpdatedBy == null)
                {
                    db.AddInParameter(insertCommand, "lastUpdatedBy", System.Data.DbType.String);
                }
                else
                {
                    db.AddInParameter(insertCommand, "lastUpdatedBy", System.Data.DbType.String, jobTypeDetail.LastUpdatedBy);
                }
                                                                
                                if(jobTypeDetail.CreatedOn == null)
                {
                    db.AddInParameter(insertCommand, "createdOn", System.Data.DbType.DateTime);
                }
                else
                {
                    db.AddInParameter(insertCommand, "createdOn", System.Data.DbType.DateTime, jobTypeDetail.CreatedOn);
                }
                
                
                                                                
                                if(jobTypeDetail.CreatedBy == null)
                {
                    db.AddInParameter(insertCommand, "createdBy", System.Data.DbType.String);
                }
                else
                {
                    db.AddInParameter(insertCommand, "createdBy", System.Data.DbType.String, jobTypeDetail.CreatedBy);
                }
                       
                                                                                                                                                
            // Declares the output that carries the new key back; size 4 is the byte width of an
            // Int32. SetNewID depends on this parameter being in the command.
            db.AddOutParameter(
                insertCommand,
                "jobTypeDetailID",
                System.Data.DbType.Int32,
                4);
                                                                                                                                            

            return insertCommand;
        }

        /// <summary>
        /// Only meaningful after the insert command has executed, because it reads the output
        /// parameter's value. The direct int cast requires the procedure to have set that output to
        /// an integer, and the result overwrites JobTypeDetailID on the entity passed in.
        /// </summary>
        public void SetNewID(
            Database db,
            DbCommand command,
            BusinessEntities.JobTypeDetail jobTypeDetail)
        {
            var jobTypeDetailIDFromDb = (int)db.GetParameterValue(command, "JobTypeDetailID");
            jobTypeDetail.JobTypeDetailID = jobTypeDetailIDFromDb;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Covers the output key and every input parameter, so a validation error raised for any of
        /// them can be reported against the matching property; for example 'lastUpdatedOn' maps to
        /// 'LastUpdatedOn'.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                                case "jobTypeDetailID":
                                    return "JobTypeDetailID";
                                                                                case "jobTypeID":
                                    return "JobTypeID";
                                case "locationID":
                                    return "LocationID";
                                case "prefix":
                                    return "Prefix";
                                case "suffix":
                                    return "Suffix";
                                case "flags":
                                    return "Flags";
                                case "belongsTo":
                                    return "BelongsTo";
                                case "lastUpdatedOn":
                                    return "LastUpdatedOn";
                                case "lastUpdatedBy":
                                    return "LastUpdatedBy";
                                case "createdOn":
                                    return "CreatedOn";
                                case "createdBy":
                                    return "CreatedBy";
                    default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }

    /// <summary>
    /// Public facade over the JobTypeDetail procedures, bound to the database named at
    /// construction. Each method builds fresh factories per call and keeps no state of its own
    /// between calls.
    /// </summary>
    public sealed class JobTypeDetailRepository
    : Repository<BusinessEntities.JobTypeDetail>
    {
        /// <summary>
        /// The database name is passed to the base Repository; this class adds no fields.
        /// </summary>
        public JobTypeDetailRepository(string databaseName) : base(databaseName)
        {
        }

        #region JobTypeDetailRepository Members
        /// <summary>
        /// Only SqlException is caught and converted; any other exception thrown from Find reaches
        /// the caller unchanged. An empty NullableIdentity is the identity argument for this
        /// unfiltered query.
        /// </summary>
        public List<BusinessEntities.JobTypeDetail> GetAllFromJobTypeDetail()
        {
            // Declared before the try so the catch block can pass the same factory to
            // HandleSqlException as the name mapper.
            ISelectionFactory<NullableIdentity> selectionFactory =
                new GetAllFromJobTypeDetailSelectionFactory();

            try
            {
                NullableIdentity identity = new NullableIdentity();

                return Find(
                    selectionFactory,
                    new GetAllFromJobTypeDetailFactory(),
                    identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<BusinessEntities.JobTypeDetail>();
        }

        /// <summary>
        /// Looks up a single entity by its integer key through FindOne; a SqlException is converted
        /// by HandleSqlException, which throws on every path.
        /// </summary>
        public BusinessEntities.JobTypeDetail GetJobTypeDetailByJobTypeDetailID(int JobTypeDetailIDField)
        {
            ISelectionFactory<int> selectionFactory =
                new GetJobTypeDetailByJobTypeDetailIDSelectionFactory();

            try
            {
                return FindOne(
                    selectionFactory,
                    new GetJobTypeDetailByJobTypeDetailIDFactory(),
                    JobTypeDetailIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new BusinessEntities.JobTypeDetail();
        }

        /// <summary>
        /// Wraps the seven arguments in a GetJobTypeDetailSearchIdentity and reads rows with
        /// GetJobTypeDetailSearchFactory, so each returned entity also carries the RCount value.
        /// </summary>
        public List<BusinessEntities.JobTypeDetail> GetJobTypeDetailSearch(                        int? jobTypeID,             int? locationID,             string belongsTo,             int? flags,                    int? currentPage,    int? pageSize,    string sortBy)
        {
            ISelectionFactory<GetJobTypeDetailSearchIdentity> selectionFactory =
                new GetJobTypeDetailSearchSelectionFactory();

            try
            {
                GetJobTypeDetailSearchIdentity identity = new GetJobTypeDetailSearchIdentity(                    jobTypeID, locationID, belongsTo, flags, currentPage, pageSize, sortBy);

                return Find(
                    selectionFactory,
                    new GetJobTypeDetailSearchFactory(),
                    identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<BusinessEntities.JobTypeDetail>();
        }

        /// <summary>
        /// JobTypeDetailInsertFactory is created per call and can write the generated key into this
        /// same entity through SetNewID.
        /// </summary>
        public void Add(BusinessEntities.JobTypeDetail jobTypeDetail)
        {
            JobTypeDetailInsertFactory insertFactory =
                new JobTypeDetailInsertFactory();

            try
            {
                // Calls the two-argument Add inherited from Repository, not this method.
                Add(insertFactory, jobTypeDetail);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }

        /// <summary>
        /// Deletes by key only; the delete factory's mapper knows only JobTypeDetailID, so a
        /// validation error from this procedure that names any other parameter turns into
        /// ArgumentException from the mapper.
        /// </summary>
        public void Remove(int JobTypeDetailID)
        {
            IDeleteFactory<int> deleteFactory =
                new JobTypeDetailDeleteFactory();

            try
            {
                // Calls the two-argument Remove inherited from Repository, not this method.
                Remove(deleteFactory, JobTypeDetailID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }

        /// <summary>
        /// The update factory binds the key and every column, so each field the entity holds, null
        /// ones as valueless parameters, reaches the procedure.
        /// </summary>
        public void Save(BusinessEntities.JobTypeDetail jobTypeDetail)
        {
            JobTypeDetailUpdateFactory updateFactory =
                new JobTypeDetailUpdateFactory();

            try
            {
                // Calls the two-argument Save inherited from Repository, not this method.
                Save(updateFactory, jobTypeDetail);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }

        /// <summary>
        /// Sends the caller's XML string unchanged as the single XML parameter and builds entities
        /// with ProcessManyJobTypeDetailXMLFactory, which also reads an ActionRequired column for
        /// each row.
        /// </summary>
        public List<BusinessEntities.JobTypeDetail> ProcessManyJobTypeDetailXML(string itemXML)
        {
            ISelectionFactory<string> selectionFactory =
                new ProcessManyJobTypeDetailXMLSelectionFactory();

            try
            {
                return Find(
                    selectionFactory,
                    new ProcessManyJobTypeDetailXMLFactory(),
                    itemXML);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<BusinessEntities.JobTypeDetail>();
        }

        #endregion

        #region Private Members
        /// <summary>
        /// Translates a SqlException into one of three repository exceptions and never returns
        /// normally. Only errors whose Number equals the user-raised error code are examined
        /// further; their State picks validation or concurrency. Every other case, including other
        /// states, becomes RepositoryFailureException wrapping the original.
        /// </summary>
        private void HandleSqlException(
            SqlException ex,
            IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                if (ex.State == SQLServer.ErrorCodes.ValidationError)
                {
                    // Only the first error in the collection is parsed. Its text is expected as
                    // 'parameter:message': 'prefix:Value too long' becomes property Prefix with
                    // message 'Value too long', and 'prefix:a:b' keeps only 'a'. A name unknown to
                    // the mapper makes the mapper throw ArgumentException instead.
                    string[] parts = ex.Errors[0].Message.Split(':');

                    throw new RepositoryValidationException(
                        mapper.MapDbParameterToBusinessEntityProperty(parts[0]),
                        parts[1],
                        ex);
                }
                
                // A concurrency violation keeps the server's full message text without splitting
                // it.
                if (ex.State == SQLServer.ErrorCodes.ConcurrencyViolationError)
                {
                    throw new BraveNor.LIMS.DAL.DataAccess.ConcurrencyViolationException(
                        ex.Message,
                        ex);
                }
            }

            // Reached for any error that is not user-raised and for a user-raised error whose
            // State matches neither code.
            throw new RepositoryFailureException(ex);
        }
        #endregion
    }



/// <summary>
/// Builds the UpdateJobTypeDetail call; it mirrors the insert factory but sends the existing key as
/// an input and declares no output parameter.
/// </summary>
internal class JobTypeDetailUpdateFactory
    : IDbToBusinessEntityNameMapper, IUpdateFactory<BusinessEntities.JobTypeDetail>
    {
        #region IUpdateFactory<BusinessEntities.JobTypeDetail> Members

        /// <summary>
        /// The key, JobTypeID and LocationID are bound directly; the other columns use the same
        /// null test as the insert, a null value declaring the parameter without one.
        /// </summary>
        public DbCommand ConstructUpdateCommand(
            Database db,
            BusinessEntities.JobTypeDetail jobTypeDetail)
        {
            var updateCommand = db.GetStoredProcCommand("UpdateJobTypeDetail");

            
                                                db.AddInParameter(updateCommand, "jobTypeDetailID", System.Data.DbType.Int32, jobTypeDetail.JobTypeDetailID);
                                db.AddInParameter(updateCommand, "jobTypeID", System.Data.DbType.Int32, jobTypeDetail.JobTypeID);
                                db.AddInParameter(updateCommand, "locationID", System.Data.DbType.Int32, jobTypeDetail.LocationID);
                                                                
                                                if(jobTypeDetail.Prefix == null)
                {
                    db.AddInParameter(updateCommand, "prefix", System.Data.DbType.String);
                }
                else
                {
                    db.AddInParameter(updateCommand, "prefix", System.Data.DbType.String, jobTypeDetail.Prefix);
                }
                                                                
                                                if(jobTypeDetail.Suffix == null)
                {
                    db.AddInParameter(updateCommand, "suffix", System.Data.DbType.String);
                }
                else
                {
                    db.AddInParameter(updateCommand, "suffix", System.Data.DbType.String, jobTypeDetail.Suffix);
                }
                                                                
                                if(jobTypeDetail.Flags == null)
                {
                    db.AddInParameter(updateCommand, "flags", System.Data.DbType.Int32);
                }
                else
                {
                    db.AddInParameter(updateCommand, "flags", System.Data.DbType.Int32, jobTypeDetail.Flags);
                }
                
                
                                                                
                                if(jobTypeDetail.BelongsTo == null)
                {
                    db.AddInParameter(updateCommand, "belongsTo", System.Data.DbType.String);
                }
                else
                {
                    db.AddInParameter(updateCommand, "belongsTo", System.Data.DbType.String, jobTypeDetail.BelongsTo);
                }
                                                                
                                if(jobTypeDetail.LastUpdatedOn == null)
                {
                    db.AddInParameter(updateCommand, "lastUpdatedOn", System.Data.DbType.DateTime);
                }
                else
                {
                    db.AddInParameter(updateCommand, "lastUpdatedOn", System.Data.DbType.DateTime, jobTypeDetail.LastUpdatedOn);
                }
                
                
                                                                
                                if(jobTypeDetail.LastUpdatedBy == null)
                {
                    db.AddInParameter(updateCommand, "lastUpdatedBy", System.Data.DbType.String);
                }
                else
                {
                    db.AddInParameter(updateCommand, "lastUpdatedBy", System.Data.DbType.String, jobTypeDetail.LastUpdatedBy);
                }
                                                                
                                // CreatedOn and CreatedBy are sent on update too, so whatever the
                                // entity holds for them reaches the procedure.
                                if(jobTypeDetail.CreatedOn == null)
                {
                    db.AddInParameter(updateCommand, "createdOn", System.Data.DbType.DateTime);
                }
                else
                {
                    db.AddInParameter(updateCommand, "createdOn", System.Data.DbType.DateTime, jobTypeDetail.CreatedOn);
                }
                
                
                                                                
                                if(jobTypeDetail.CreatedBy == null)
                {
                    db.AddInParameter(updateCommand, "createdBy", System.Data.DbType.String);
                }
                else
                {
                    db.AddInParameter(updateCommand, "createdBy", System.Data.DbType.String, jobTypeDetail.CreatedBy);
                }
                                                                                                                            
                                                                
            return updateCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Same mapping as the insert mapper, including jobTypeDetailID, so an error raised against
        /// the key can still be named.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                                case "jobTypeDetailID":
                                    return "JobTypeDetailID";
                                case "jobTypeID":
                                    return "JobTypeID";
                                case "locationID":
                                    return "LocationID";
                                case "prefix":
                                    return "Prefix";
                                case "suffix":
                                    return "Suffix";
                                case "flags":
                                    return "Flags";
                                case "belongsTo":
                                    return "BelongsTo";
                                case "lastUpdatedOn":
                                    return "LastUpdatedOn";
                                case "lastUpdatedBy":
                                    return "LastUpdatedBy";
                                case "createdOn":
                                    return "CreatedOn";
                                case "createdBy":
                                    return "CreatedBy";
                    default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }

/// <summary>
/// Builds one JobTypeDetail per row returned by the batch XML procedure. Besides the table columns
/// it requires an ActionRequired column and stores it as a string on the entity.
/// </summary>
internal class ProcessManyJobTypeDetailXMLFactory
    : IDomainObjectFactory<BusinessEntities.JobTypeDetail>
    {
        #region IDomainObjectFactory<BusinessEntities.JobTypeDetail> Members

        public BusinessEntities.JobTypeDetail Construct(IDataReader reader)
        {
            var instance = new BusinessEntities.JobTypeDetail();

            

                        var dbColumn = reader.GetOrdinal("JobTypeDetailID");
            if (!reader.IsDBNull(dbColumn))
            {
                instance.JobTypeDetailID = reader.GetInt32(dbColumn);
            }
                                    

                        dbColumn = reader.GetOrdinal("JobTypeID");
            if (!reader.IsDBNull(dbColumn))
            {
                instance.JobTypeID = reader.GetInt32(dbColumn);
            }
                                    

                        dbColumn = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(dbColumn))
            {
                instance.LocationID = reader.GetInt32(dbColumn);
            }
                                    

                        dbColumn = reader.GetOrdinal("Prefix");
            if (!reader.IsDBNull(dbColumn))
            {
                instance.Prefix = reader.GetString(dbColumn);
            }
                                    

                        dbColumn = reader.GetOrdinal("Suffix");
            if (!reader.IsDBNull(dbColumn))
            {
                instance.Suffix = reader.GetString(dbColumn);
            }
                                    

                        dbColumn = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(dbColumn))
            {
                instance.Flags = reader.GetInt32(dbColumn);
            }
                                    

                        dbColumn = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(dbColumn))
            {
                instance.BelongsTo = reader.GetString(dbColumn);
            }
                                    

                        dbColumn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(dbColumn))
            {
                instance.LastUpdatedOn = reader.GetDateTime(dbColumn);
            }
                                    

                        dbColumn = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(dbColumn))
            {
                instance.LastUpdatedBy = reader.GetString(dbColumn);
            }
                                    

                        dbColumn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(dbColumn))
            {
                instance.CreatedOn = reader.GetDateTime(dbColumn);
            }
                                    

                        dbColumn = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(dbColumn))
            {
                instance.CreatedBy = reader.GetString(dbColumn);
            }
                                    

                        // ActionRequired exists only in this procedure's result set, which is what
                        // sets this factory apart from the search row factory.
                        dbColumn = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(dbColumn))
            {
                instance.ActionRequired = reader.GetString(dbColumn);
            }
                                    

            return instance;
        }

        #endregion
    }

    /// <summary>
    /// Passes the whole XML document as one string parameter; nothing on this side parses or checks
    /// it.
    /// </summary>
    internal sealed class ProcessManyJobTypeDetailXMLSelectionFactory
    : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<string> Members

        public DbCommand ConstructSelectCommand(
            Database db,
            string itemXML)
        {
            var selectCommand =
                db.GetStoredProcCommand("ProcessManyJobTypeDetailXML");

            db.AddInParameter(selectCommand, "XML", System.Data.DbType.String, itemXML);
            

            return selectCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Knows only the XML parameter; any other name throws ArgumentException whose message is
        /// that name itself.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                                case "XML":
                    return "XML";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}

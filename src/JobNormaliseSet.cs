/*
 * Maps JobNormaliseSet entities to and from SQL Server stored procedures through small factory
 * classes, and exposes them through JobNormaliseSetRepository. Each repository method creates the
 * matching factory and hands it to a base Repository operation (Find, FindOne, Add, Save or
 * Remove), which builds the command from it. A query needs two factories: a selection factory that
 * builds the command and a reader factory that turns result rows into entities. Insert, update and
 * delete factories build their command alone. Every command factory also implements
 * IDbToBusinessEntityNameMapper, which HandleSqlException uses to turn a parameter name in a
 * database error into a property name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{   
    #region JobNormaliseSet

    /// <summary>
    /// Builds the InsertJobNormaliseSet call and, after it runs, copies the database-assigned key
    /// back onto the entity. Add passes it both to the base Add and, on failure, to
    /// HandleSqlException as the name mapper.
    /// </summary>
    internal sealed class JobNormaliseSetInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<JobNormaliseSet>
    {
        
        public JobNormaliseSetInsertFactory()
        {
        }
        
        /// <summary>
        /// Each nullable field gets its parameter either way: when the field is null the parameter
        /// is added without a value, otherwise with the field's value. The procedure therefore
        /// receives the same set of named parameters for every entity.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, JobNormaliseSet jobNormaliseSet)
        {
            DbCommand command;
            command = db.GetStoredProcCommand("InsertJobNormaliseSet");

            if (jobNormaliseSet.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, jobNormaliseSet.CreatedBy);
            }

            if ((jobNormaliseSet.CreatedOn == null))
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, jobNormaliseSet.CreatedOn);
            }

            // JobID is sent as Int64, the same width the reader factories read it back with via
            // GetInt64, while the set's own key and NormaliseSetID are 32-bit.
            db.AddInParameter(command, "jobID", DbType.Int64, jobNormaliseSet.JobID);
            // jobNormaliseSetID is an output parameter: the procedure fills it with the new row's
            // key, which SetNewID reads once the command has executed.
            db.AddOutParameter(command, "jobNormaliseSetID", DbType.Int32, jobNormaliseSet.JobNormaliseSetID);
            if ((jobNormaliseSet.NormaliseSetID == null))
            {
                db.AddInParameter(command, "normaliseSetID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "normaliseSetID", DbType.Int32, jobNormaliseSet.NormaliseSetID);
            }

            return command;
        }

        /// <summary>
        /// Must run only after the insert command has executed, since it reads the output parameter
        /// the procedure set. The cast assumes a value came back, because a DBNull result cannot be
        /// unboxed to Int32 and throws InvalidCastException.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, JobNormaliseSet jobNormaliseSet)
        {
            Int32 newID;
            newID = (Int32)db.GetParameterValue(command, "jobNormaliseSetID");
            jobNormaliseSet.JobNormaliseSetID = newID;
        }

        /// <summary>
        /// Translates a parameter name taken from a database validation error into the entity
        /// property it belongs to; for example "normaliseSetID" becomes "NormaliseSetID". Keys are
        /// case-sensitive and match the parameter names added above. The output parameter
        /// jobNormaliseSetID has no case here, so, like any other unknown name, it throws
        /// ArgumentException with the name as its message.
        /// </summary>
        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            switch (dbParameter) {
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "jobID":
                    return "JobID";
                case "normaliseSetID":
                    return "NormaliseSetID";
                default:
                    throw new System.ArgumentException(dbParameter);
            }
        }
    }
    /// <summary>
    /// Builds the UpdateJobNormaliseSet call with the same parameters as the insert, except that
    /// jobNormaliseSetID is an input naming the row to change. Save hands it to the base Save and
    /// to HandleSqlException.
    /// </summary>
    internal class JobNormaliseSetUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<JobNormaliseSet>
    {
        public JobNormaliseSetUpdateFactory()
        {
        }
        
        public DbCommand ConstructUpdateCommand(Database db, JobNormaliseSet jobNormaliseSet)
        {
            DbCommand command;
            command = db.GetStoredProcCommand("UpdateJobNormaliseSet");
            if (jobNormaliseSet.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, jobNormaliseSet.CreatedBy);
            }

            if ((jobNormaliseSet.CreatedOn == null))
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, jobNormaliseSet.CreatedOn);
            }

            db.AddInParameter(command, "jobID", DbType.Int64, jobNormaliseSet.JobID);
            // The key goes in as an ordinary input here, so the entity must already carry the ID
            // obtained from an earlier insert or read.
            db.AddInParameter(command, "jobNormaliseSetID", DbType.Int32, jobNormaliseSet.JobNormaliseSetID);
            if ((jobNormaliseSet.NormaliseSetID == null))
            {
                db.AddInParameter(command, "normaliseSetID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "normaliseSetID", DbType.Int32, jobNormaliseSet.NormaliseSetID);
            }

            return command;
        }

        /// <summary>
        /// Same mapping as the insert factory, plus jobNormaliseSetID, which is an input parameter
        /// for updates and so can appear in a validation error.
        /// </summary>
        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            switch (dbParameter) {
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "jobID":
                    return "JobID";
                case "jobNormaliseSetID":
                    return "JobNormaliseSetID";
                case "normaliseSetID":
                    return "NormaliseSetID";
                default:
                    throw new System.ArgumentException(dbParameter);
            }
        }
    }
    /// <summary>
    /// Builds DeleteJobNormaliseSet from the bare key rather than from an entity, so Remove needs
    /// only the ID.
    /// </summary>
    internal sealed class JobNormaliseSetDeleteFactory : IDeleteFactory<Int32>, IDbToBusinessEntityNameMapper
    {
        
        public JobNormaliseSetDeleteFactory()
        {
        }
        
        public DbCommand ConstructDeleteCommand(Database db, Int32 jobNormaliseSetID)
        {
            DbCommand command;
            command = db.GetStoredProcCommand("DeleteJobNormaliseSet");
            db.AddInParameter(command, "jobNormaliseSetID", DbType.Int32, jobNormaliseSetID);
            return command;
        }
        
        /// <summary>
        /// Returns the parameter name unchanged ("jobNormaliseSetID") rather than the property
        /// casing that the update and by-ID mappers return. Any other name throws ArgumentException
        /// with the name as its message.
        /// </summary>
        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            if ((dbParameter == "jobNormaliseSetID"))
            {
                return "jobNormaliseSetID";
            }
            throw new System.ArgumentException(dbParameter);
        }
    }
    /// <summary>
    /// Turns the current row of a GetAllFromJobNormaliseSet result into a new entity. Each column
    /// is looked up by name with GetOrdinal, so column order does not matter, but a missing column
    /// makes GetOrdinal throw. A NULL column is skipped, and the property keeps whatever value a
    /// new JobNormaliseSet starts with.
    /// </summary>
    internal class GetAllFromJobNormaliseSetFactory : IDomainObjectFactory<JobNormaliseSet>
    {
        public JobNormaliseSet Construct(IDataReader reader)
        {
            JobNormaliseSet jobNormaliseSet;
            jobNormaliseSet = new JobNormaliseSet();
            Int32 iCreatedBy;
            iCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!(reader.IsDBNull(iCreatedBy)))
            {
                jobNormaliseSet.CreatedBy = reader.GetString(iCreatedBy);
            }

            Int32 iCreatedOn;
            iCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!(reader.IsDBNull(iCreatedOn)))
            {
                jobNormaliseSet.CreatedOn = reader.GetDateTime(iCreatedOn);
            }

            Int32 iJobID;
            iJobID = reader.GetOrdinal("JobID");
            if (!(reader.IsDBNull(iJobID)))
            {
                // The typed getters read the same widths that the insert and update commands send:
                // 64 bits for JobID and 32 for the two other IDs.
                jobNormaliseSet.JobID = reader.GetInt64(iJobID);
            }

            Int32 iJobNormaliseSetID;
            iJobNormaliseSetID = reader.GetOrdinal("JobNormaliseSetID");
            if (!(reader.IsDBNull(iJobNormaliseSetID)))
            {
                jobNormaliseSet.JobNormaliseSetID = reader.GetInt32(iJobNormaliseSetID);
            }

            Int32 iNormaliseSetID;
            iNormaliseSetID = reader.GetOrdinal("NormaliseSetID");
            if (!(reader.IsDBNull(iNormaliseSetID)))
            {
                jobNormaliseSet.NormaliseSetID = reader.GetInt32(iNormaliseSetID);
            }

            return jobNormaliseSet;
        }
    }
    /// <summary>
    /// Selection side of the get-all query: the NullableIdentity argument is ignored and the
    /// procedure gets no parameters.
    /// </summary>
    internal sealed class GetAllFromJobNormaliseSetSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        
        public GetAllFromJobNormaliseSetSelectionFactory()
        {
        }
        
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            DbCommand command;
            command = db.GetStoredProcCommand("GetAllFromJobNormaliseSet");
            return command;
        }
        
        /// <summary>
        /// With no parameters there is nothing to map, so every call throws ArgumentException. The
        /// formatted resource text is the message, and dbParameter is passed as the parameter-name
        /// argument.
        /// </summary>
        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
    /// <summary>
    /// Reads the row returned for a single-key lookup, taking the same five columns in the same way
    /// as GetAllFromJobNormaliseSetFactory.
    /// </summary>
    internal class GetJobNormaliseSetByJobNormaliseSetIDFactory : IDomainObjectFactory<JobNormaliseSet>
    {
        public JobNormaliseSet Construct(IDataReader reader)
        {
            JobNormaliseSet jobNormaliseSet;
            jobNormaliseSet = new JobNormaliseSet();
            Int32 iCreatedBy;
            iCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!(reader.IsDBNull(iCreatedBy)))
            {
                jobNormaliseSet.CreatedBy = reader.GetString(iCreatedBy);
            }

            Int32 iCreatedOn;
            iCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!(reader.IsDBNull(iCreatedOn)))
            {
                jobNormaliseSet.CreatedOn = reader.GetDateTime(iCreatedOn);
            }

            Int32 iJobID;
            iJobID = reader.GetOrdinal("JobID");
            if (!(reader.IsDBNull(iJobID)))
            {
                jobNormaliseSet.JobID = reader.GetInt64(iJobID);
            }

            Int32 iJobNormaliseSetID;
            iJobNormaliseSetID = reader.GetOrdinal("JobNormaliseSetID");
            if (!(reader.IsDBNull(iJobNormaliseSetID)))
            {
                jobNormaliseSet.JobNormaliseSetID = reader.GetInt32(iJobNormaliseSetID);
            }

            Int32 iNormaliseSetID;
            iNormaliseSetID = reader.GetOrdinal("NormaliseSetID");
            if (!(reader.IsDBNull(iNormaliseSetID)))
            {
                jobNormaliseSet.NormaliseSetID = reader.GetInt32(iNormaliseSetID);
            }

            return jobNormaliseSet;
        }
    }
    /// <summary>
    /// Supplies jobNormaliseSetID to GetJobNormaliseSetByJobNormaliseSetID; the repository pairs it
    /// with GetJobNormaliseSetByJobNormaliseSetIDFactory in its FindOne call.
    /// </summary>
    internal sealed class GetJobNormaliseSetByJobNormaliseSetIDSelectionFactory : ISelectionFactory<Int32>, IDbToBusinessEntityNameMapper
    {
        
        public GetJobNormaliseSetByJobNormaliseSetIDSelectionFactory()
        {
        }
        
        public DbCommand ConstructSelectCommand(Database db, Int32 jobNormaliseSetID)
        {
            DbCommand command;
            command = db.GetStoredProcCommand("GetJobNormaliseSetByJobNormaliseSetID");
            db.AddInParameter(command, "jobNormaliseSetID", DbType.Int32, jobNormaliseSetID);
            return command;
        }
        
        /// <summary>
        /// Maps the one parameter to its property name. Any other name throws ArgumentException
        /// with the resource message and the name as the parameter name.
        /// </summary>
        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            if ((dbParameter == "jobNormaliseSetID"))
            {
                return "JobNormaliseSetID";
            }
            throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
    /// <summary>
    /// Reader for search rows: besides the five entity columns it reads RCount into the entity, so
    /// the search result set must include an RCount column or GetOrdinal throws.
    /// </summary>
    internal class GetJobNormaliseSetSearchFactory : IDomainObjectFactory<JobNormaliseSet>
    {
        public JobNormaliseSet Construct(IDataReader reader)
        {
            JobNormaliseSet jobNormaliseSet;
            jobNormaliseSet = new JobNormaliseSet();
            Int32 iRCount;
            iRCount = reader.GetOrdinal("RCount");
            if (!(reader.IsDBNull(iRCount)))
            {
                jobNormaliseSet.RCount = reader.GetInt32(iRCount);
            }

            Int32 iCreatedBy;
            iCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!(reader.IsDBNull(iCreatedBy)))
            {
                jobNormaliseSet.CreatedBy = reader.GetString(iCreatedBy);
            }

            Int32 iCreatedOn;
            iCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!(reader.IsDBNull(iCreatedOn)))
            {
                jobNormaliseSet.CreatedOn = reader.GetDateTime(iCreatedOn);
            }

            Int32 iJobID;
            iJobID = reader.GetOrdinal("JobID");
            if (!(reader.IsDBNull(iJobID)))
            {
                jobNormaliseSet.JobID = reader.GetInt64(iJobID);
            }

            Int32 iJobNormaliseSetID;
            iJobNormaliseSetID = reader.GetOrdinal("JobNormaliseSetID");
            if (!(reader.IsDBNull(iJobNormaliseSetID)))
            {
                jobNormaliseSet.JobNormaliseSetID = reader.GetInt32(iJobNormaliseSetID);
            }

            Int32 iNormaliseSetID;
            iNormaliseSetID = reader.GetOrdinal("NormaliseSetID");
            if (!(reader.IsDBNull(iNormaliseSetID)))
            {
                jobNormaliseSet.NormaliseSetID = reader.GetInt32(iNormaliseSetID);
            }

            return jobNormaliseSet;
        }
    }
    /// <summary>
    /// Carries the five search arguments as one object, because the selection factory takes a
    /// single criteria value; every field, including SortBy, may be null.
    /// </summary>
    internal class GetJobNormaliseSetSearchIdentity
    {
        public GetJobNormaliseSetSearchIdentity(Int64? jobID, 
            Int32? normaliseSetID, 
            Int32? currentPage, 
            Int32? pageSize, 
            String sortBy)
        {
            JobID = jobID;
            NormaliseSetID = normaliseSetID;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        public Int64? JobID {get; set;}
        public Int32? NormaliseSetID {get; set;}
        public Int32? CurrentPage {get; set;}
        public Int32? PageSize {get; set;}
        public String SortBy {get; set;}
    }
    internal sealed class GetJobNormaliseSetSearchSelectionFactory : ISelectionFactory<GetJobNormaliseSetSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        
        public GetJobNormaliseSetSearchSelectionFactory()
        {
        }
        
        /// <summary>
        /// Every criterion is added as an input parameter, even when null, with its value passed
        /// straight through; none is checked or defaulted here.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetJobNormaliseSetSearchIdentity domainObject)
        {
            DbCommand command;
            command = db.GetStoredProcCommand("GetJobNormaliseSetSearch");
            db.AddInParameter(command, "jobID", DbType.Int64, domainObject.JobID);
            db.AddInParameter(command, "normaliseSetID", DbType.Int32, domainObject.NormaliseSetID);
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
            return command;
        }
        
        /// <summary>
        /// Returns the parameter name unchanged for each of the five search parameters, so a
        /// validation error from the search reports, for example, "pageSize" rather than a property
        /// name. Other names throw ArgumentException.
        /// </summary>
        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            switch (dbParameter) {
                case "jobID":
                    return "jobID";
                case "normaliseSetID":
                    return "normaliseSetID";
                case "currentPage":
                    return "currentPage";
                case "pageSize":
                    return "pageSize";
                case "sortBy":
                    return "sortBy";
                default:
                    throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }

    #endregion
    
    /// <summary>
    /// Repository that contains access to persist and retrieve JobNormaliseSet business entity instances 
    /// to or from the underlying data store.  THIS IS AN AUTOGENERATED FILE.
    /// </summary>
    public sealed class JobNormaliseSetRepository : Repository<JobNormaliseSet>
    {
        /// <summary>
        /// Kept from the constructor; the base class receives the same name through
        /// base(databaseName).
        /// </summary>
        private String databaseName;
        
        /// <summary>
        /// Initializes a new instance of the JobNormaliseSetRepository class using 
        /// the specified database.
        /// </summary>  
        /// <param name="databaseName">The name of the database to use.</param>
        public JobNormaliseSetRepository(String databaseName) : 
                base(databaseName)
        {
            this.databaseName = databaseName;
        }
        
        /// <summary>
        /// Gets all entities within the repository.
        /// </summary>
        /// <returns>The entities based upon the specified search criteria.</returns>
        public List<JobNormaliseSet> GetAllFromJobNormaliseSet()
        {
            // The factory is created outside the try block so that the catch can pass it to
            // HandleSqlException as the name mapper.
            ISelectionFactory<NullableIdentity> selectionFactory;
            selectionFactory = new GetAllFromJobNormaliseSetSelectionFactory();
            try
            {
                NullableIdentity nullableIdentity;
                nullableIdentity = new NullableIdentity();
                // Find is given the selection factory to build the command and the reader factory
                // to build entities from the result rows; the empty NullableIdentity only fills
                // the criteria argument.
                return this.Find<NullableIdentity>(selectionFactory, new GetAllFromJobNormaliseSetFactory(), nullableIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            // HandleSqlException ends in a throw on every path, so this return never runs. It is
            // needed because the compiler cannot see that the call never returns normally.
            return new List<JobNormaliseSet>();
        }
        
        /// <summary>
        /// Uses the specified record Id to return the JobNormaliseSet.
        /// </summary>
        /// <returns>The JobNormaliseSet whose ID matches the parameter.</returns>
        public JobNormaliseSet GetJobNormaliseSetByJobNormaliseSetID(Int32 jobNormaliseSetIDField)
        {
            ISelectionFactory<Int32> selectionFactory;
            selectionFactory = new GetJobNormaliseSetByJobNormaliseSetIDSelectionFactory();
            try
            {
                // What FindOne yields when no row matches the key is decided by the base class,
                // not here.
                return this.FindOne<Int32>(selectionFactory, new GetJobNormaliseSetByJobNormaliseSetIDFactory(), jobNormaliseSetIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            // Never runs, as in GetAllFromJobNormaliseSet, because HandleSqlException always
            // throws.
            return new JobNormaliseSet();
        }
        
        /// <summary>
        /// Inserts through the base Add with the insert factory, whose SetNewID is what copies the
        /// database key onto the passed entity.
        /// </summary>
        public void Add(JobNormaliseSet jobNormaliseSet)
        {
            JobNormaliseSetInsertFactory factory = new JobNormaliseSetInsertFactory();
            try
            {
                this.Add(factory, jobNormaliseSet);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }
        
        /// <summary>
        /// Deletes by key only. A SqlException becomes one of the repository exceptions via
        /// HandleSqlException, with the delete factory mapping jobNormaliseSetID in validation
        /// errors.
        /// </summary>
        public void Remove(Int32 jobNormaliseSetID)
        {
            IDeleteFactory<Int32> factory;
            factory = new JobNormaliseSetDeleteFactory();
            try
            {
                this.Remove<Int32>(factory, jobNormaliseSetID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }
        
        /// <summary>
        /// Updates the row identified by the entity's JobNormaliseSetID using every field, so null
        /// fields reach the procedure as valueless parameters rather than being left out.
        /// </summary>
        public void Save(JobNormaliseSet jobNormaliseSet)
        {
            JobNormaliseSetUpdateFactory factory;
            factory = new JobNormaliseSetUpdateFactory();
            try
            {
                this.Save(factory, jobNormaliseSet);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }
        
        /// <summary>
        /// Wraps the five arguments in a GetJobNormaliseSetSearchIdentity and runs
        /// GetJobNormaliseSetSearch; each returned entity carries RCount as well as its columns.
        /// </summary>
        public List<JobNormaliseSet> GetJobNormaliseSetSearch(Int64? jobID, 
                Int32? normaliseSetID, 
                Int32? currentPage, 
                Int32? pageSize, 
                String sortBy)
        {
            ISelectionFactory<GetJobNormaliseSetSearchIdentity> selectionFactory;
            selectionFactory = new GetJobNormaliseSetSearchSelectionFactory();
            try
            {
                GetJobNormaliseSetSearchIdentity domainObject;
                domainObject = new GetJobNormaliseSetSearchIdentity(jobID, normaliseSetID, currentPage, pageSize, sortBy);
                return this.Find<GetJobNormaliseSetSearchIdentity>(selectionFactory, new GetJobNormaliseSetSearchFactory(), domainObject);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<JobNormaliseSet>();
        }

        /// <summary>
        /// Converts a SqlException into the repository's exception types and always throws. Only
        /// errors whose Number equals SqlUserRaisedError are inspected further, and then State
        /// picks between ValidationError and ConcurrencyViolationError. Any other number or state
        /// ends in RepositoryFailureException wrapping the original.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError) 
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first error's message must have the form parameter:text. For
                        // "normaliseSetID:Required", arr[0] is mapped to "NormaliseSetID" and
                        // arr[1] "Required" becomes the validation message. Text after a second
                        // colon is dropped, and a message without a colon has no arr[1] and throws
                        // IndexOutOfRangeException. A name the mapper does not know throws its
                        // ArgumentException instead.
                        string[] arr = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(arr[0]), arr[1], ex);
                    // A concurrency violation keeps the whole SqlException message and wraps the
                    // exception.
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Reached by non-user errors and by user errors whose State matches neither case,
            // since the switch has no default.
            throw new RepositoryFailureException(ex);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// <para>This is the DAC for the JobLabSection entity encapsulating the selects,
    /// inserts, updates, and deletes to the <see cref = "BraveNor.LIMS.DAL" /> for
    /// entities of type <see cref = "BraveNor.LIMS.DAL.BusinessEntities.JobLabSection" />.</para>
    /// <para>At a minimum, if implementing an additional derived class this object will
    /// need to know which EnterpriseLibrary database instance to use.</para>
    /// <para>It will also need to know how to construct the appropriate statement according 
    /// to the specific domain object type in this case <see cref = "BraveNor.LIMS.DAL.BusinessEntities.JobLabSection" />.</para>
    /// <seealso cref="http://www.microsoft.com/downloads/details.aspx?FamilyID=5f3944e7-2c24-46ff-a9ae-3e1132035e96&DisplayLang=en"/>
    /// </summary>

    public sealed class JobLabSectionRepository : Repository<JobLabSection>
    {
        #region Properties and Fields

        //DB instance name.
        private string databaseName;
        #endregion




        /// <summary>
        /// This is the constructor. 
        /// </summary>
        public JobLabSectionRepository
            (string databaseName
            )
            : base(databaseName)
        {
            // Kept alongside the value handed to the base constructor; nothing in this class reads
            // it.
            this.databaseName = databaseName;

        }

        #region GetAllFromJobLabSection
        /// <summary>
        /// <para>A method used to retrieve all instances of <see cref = "JobLabSection" /></para> 
        /// </summary>
        /// <returns>
        /// A non unique <see cref = "BraveNor.LIMS.DAL.BusinessEntities.JobLabSection" />.
        /// </returns>
        public List<JobLabSection> GetAllFromJobLabSection()
        {
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromJobLabSectionSelectionFactory();

            try
            {

                NullableIdentity nullableIdentity = new NullableIdentity();


                return Find<NullableIdentity>(selectionFactory, new GetAllFromJobLabSectionFactory(), nullableIdentity, null);
            }
            catch (SqlException sqlEx)
            {
                // HandleSqlException always throws, so the return after the catch block is never
                // reached from this path.
                this.HandleSqlException(sqlEx, selectionFactory);
            }

            // Reached only if HandleSqlException were changed to return; it gives an empty list in
            // that case.
            return new List<JobLabSection>();
        }
        #endregion

        #region GetJobLabSectionByManyJobID
        /// <summary>
        /// <para>A method used to retrieve instances of job section based on the job id which is unique</para> 
        /// </summary>
        /// <param name="jobLabSectionIDField">
        /// This is the parameter passed into the query to retrieve the entity.
        /// </param>
        /// <returns>
        /// A unique <see cref = "BraveNor.LIMS.DAL.BusinessEntities.JobLabSection" />.
        /// </returns>
        public JobLabSection GetJobLabSectionByJobLabSectionID(long jobLabSectionIDField)
        {
            ISelectionFactory<Int64> selectionFactory = new GetJobLabSectionByJobLabSectionIDSelectionFactory();

            try
            {

                long identity = jobLabSectionIDField;
                // The transaction argument is null, so the lookup runs outside any caller
                // transaction.
                return FindOne<Int64>(selectionFactory, new GetJobLabSectionByJobLabSectionIDFactory(), identity,null);
            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, selectionFactory);
            }

            // Reached only if the exception handler returned; the caller would then receive a
            // blank entity, not null.
            return new JobLabSection();
        }
        /// <summary>
        /// <para>A method used to retrieve instances of all jobscheme configurations based on the job id which is not unique</para> 
        /// </summary>
        /// <param name="jobId">
        /// This is the parameter passed into the query to retrieve the entity.
        /// </param>
        /// <returns>
        /// A unique <see cref = "List<JobLabSection>" />.
        /// </returns>
        public List<JobLabSection> GetManyJobLabSectionByJobID(long jobId, DbTransaction dbTransaction = null)
        {
            GetJobLabSectionByJobIDSelectionFactory selectionFactory = new GetJobLabSectionByJobIDSelectionFactory();

            try
            {

                long identity = jobId;


                // Reuses the single-id domain factory to build rows, so the procedure must return
                // the same columns as the by-id lookup.
                return Find<Int64>(selectionFactory, new GetJobLabSectionByJobLabSectionIDFactory(), identity, dbTransaction);
            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, selectionFactory);
            }

            return new List<JobLabSection>();
        }
        /// <summary>
        /// <para>A method used to retrieve instances of all jobscheme configurations based on the job id which is not unique</para> 
        /// </summary>
        /// <param name="jobIds">
        /// This is the parameter passed into the query to retrieve the entity.
        /// </param>
        /// <returns>
        /// A unique <see cref = "List<JobLabSection>" />.
        /// </returns>
        public List<JobLabSection> GetManyJobLabSectionByManyJobID(List<long> jobIds)
        {
            GetJobLabSectionByManyJobIDSelectionFactory selectionFactory = new GetJobLabSectionByManyJobIDSelectionFactory();
            // Ids are joined with commas for the one string parameter; ids 5 and 9 become "5,9",
            // and an empty list becomes "".
            string jobIDs = string.Join(",", jobIds);
            try
            {

                string identity = jobIDs;


                // Passes a null transaction, so this read never joins a caller transaction.
                return Find<String>(selectionFactory, new GetJobLabSectionByJobLabSectionIDFactory(), identity, null);
            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, selectionFactory);
            }

            return new List<JobLabSection>();
        }
        #endregion
        #region GetJobLabSectionByJobIDAndByLabSectionID
        /// <summary>
        /// <para>A method used to retrieve instances of <see cref = "JobLabSection" /> using the
        /// criteria encapsulated in the various parameters.</para> 
        /// </summary>
        /// <param name="jobIDField">
        /// This is the parameter passed into the query to retrieve the entity.
        /// </param>
        /// <param name="labSectionIDField">
        /// This is the parameter passed into the query to retrieve the entity.
        /// </param>
        /// <returns>
        /// A unique <see cref = "BraveNor.LIMS.DAL.BusinessEntities.JobLabSection" />.
        /// </returns>
        public JobLabSection GetJobLabSectionByJobIDAndByLabSectionID(long jobIDField, int labSectionIDField)
        {
            ISelectionFactory<GetJobLabSectionByJobIDAndByLabSectionIDIdentity> selectionFactory = new GetJobLabSectionByJobIDAndByLabSectionIDSelectionFactory();
            try
            {
                // Both keys are wrapped in one identity object because the selection factory takes
                // a single identity argument.
                GetJobLabSectionByJobIDAndByLabSectionIDIdentity identity
                    = new GetJobLabSectionByJobIDAndByLabSectionIDIdentity(
                     jobIDField, labSectionIDField);

                return FindOne<GetJobLabSectionByJobIDAndByLabSectionIDIdentity>(selectionFactory,
                    new GetJobLabSectionByJobIDAndByLabSectionIDFactory(), identity,null);
            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, selectionFactory);
            }

            return new JobLabSection();
        }
        #endregion

        #region GetJobLabSectionSearch
        /// <summary>
        /// <para>A method used to retrieve any number of instances of <see cref = "JobLabSection" /> 
        /// using the criteria encapsulated in the various parameters.</para>
        /// </summary>
        /// <returns>
        /// A non unique <see cref = "BraveNor.LIMS.DAL.BusinessEntities.JobLabSection" />.
        /// </returns>
        /// <param name="jobID">
        /// This is one of the parameters passed into the query to search for an entity.
        /// </param>
        /// <param name="labSectionID">
        /// This is one of the parameters passed into the query to search for an entity.
        /// </param>
        /// <param name="targetDate">
        /// This is one of the parameters passed into the query to search for an entity.
        /// </param>
        /// <param name="currentPage">
        /// This is one of the parameters passed into the query to search for an entity.
        /// </param>
        /// <param name="pageSize">
        /// This is one of the parameters passed into the query to search for an entity.
        /// </param>
        /// <param name="sortBy">
        /// This is one of the parameters passed into the query to search for an entity.
        /// </param>
        /// <param name="suiteLabSectionID">
        /// This is one of the parameters passed into the query to search for an entity.
        /// </param>
        public List<JobLabSection> GetJobLabSectionSearch(Nullable<Int64> jobID, Nullable<Int32> labSectionID, Nullable<DateTime> targetDate, Nullable<Int32> currentPage, Nullable<Int32> pageSize, string sortBy, Nullable<Int32> suiteLabSectionID)
        {
            ISelectionFactory<GetJobLabSectionSearchIdentity> selectionFactory = new GetJobLabSectionSearchSelectionFactory();
            //This creates the class containing the identity properties.   See the identity classes.       
            try
            {
                // Every criterion is nullable and passed through as given; interpreting a null,
                // such as no filter, is left to the procedure.
                GetJobLabSectionSearchIdentity identity = new GetJobLabSectionSearchIdentity
                    (
                    jobID,
                    labSectionID,
                    targetDate,
                    currentPage,
                    pageSize,
                    sortBy,
                    suiteLabSectionID);

                return Find<GetJobLabSectionSearchIdentity>(
                    selectionFactory, new GetJobLabSectionSearchFactory(), identity, null);
            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, selectionFactory);
            }

            return new List<JobLabSection>();
        }
        #endregion

        #region Add
        /// <summary>
        /// <para>A method to insert instances of <see cref = "JobLabSection" /> into the database.</para>
        /// </summary>
        public void Add(JobLabSection jobLabSection, DbTransaction dbTransaction = null)
        {
            JobLabSectionInsertFactory insertFactory = new JobLabSectionInsertFactory();
            try
            {
                // After a successful insert the new key is written into jobLabSection through the
                // insert factory's SetNewID.
                this.Add(insertFactory, jobLabSection, dbTransaction);
            }
            catch (SqlException sqlEx)
            {
                // The insert factory is passed as mapper so a validation error names an entity
                // property such as "JobID".
                this.HandleSqlException(sqlEx, insertFactory);
            }
        }
        #endregion
        #region Delete by jobscheme
        /// <summary>
        /// <para>A method to delete instances of <see cref = "JobLabSection" /> 
        /// from the database using
        /// the primary key as criteria.</para>
        /// </summary>
        public void Remove(long jobLabSectionID, System.Data.Common.DbTransaction dbTransaction = null)
        {
            IDeleteFactory<long> deleteFactory = new JobLabSectionDeleteFactory();
            try
            {
                // The transaction may be null, in which case the delete runs on its own.
                this.Remove<long>(deleteFactory,
                                          jobLabSectionID,
                                          dbTransaction);
            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, deleteFactory);
            }
        }
        #endregion
        #region Delete by jobid
        /// <summary>
        /// <para>A method to delete instances of <see cref = "JobLabSection" /> 
        /// from the database using
        /// the job id as criteria.</para>
        /// </summary>
        public void RemoveByJobID(long jobId)
        {
            JobLabSectionDeleteByJobIdFactory deleteFactory = new JobLabSectionDeleteByJobIdFactory();
            try
            {
                // Always runs without a transaction, so it cannot be rolled back together with
                // other work done by the caller.
                this.Remove<long>(deleteFactory,
                                          jobId,
                                          null);
            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, deleteFactory);
            }
        }
        #endregion

        #region Save
        /// <summary>
        /// <para>A method to update instances of <see cref = "JobLabSection" /> in the
        /// database.</para>
        /// </summary>
        public void Save(JobLabSection jobLabSection, DbTransaction dbTransaction = null)
        {
            JobLabSectionUpdateFactory saveFactory = new JobLabSectionUpdateFactory();
            try
            {
                // A concurrency error raised by the procedure comes back as
                // ConcurrencyViolationException through the handler below.
                this.Save(saveFactory, jobLabSection, dbTransaction);
            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, saveFactory);
            }
        }
        #endregion

        /// <summary>
        ///     <para>
        ///     This handles any <see cref="SqlException"/> thrown.  It filters 
        ///     the exceptions looking to return either a <see cref="ConcurrencyViolationException" />
        ///     or wrapping it in a framework <see cref="RepositoryFailureException"/>.  It also 
        ///     handles validation of the <see cref="BraveNor.LIMS.DAL.BusinessEntities.JobLabSection" />.
        ///     </para>
        ///     <para>
        ///     The use of the appropriate validation constants prevents the need to perform numerous 
        ///     data access calls to the IMD to retrieve various foreign key profile values.
        ///     </para>
        /// </summary>
        /// <param name="ex">
        ///     The <see cref="SqlException"/> exception instance passed from the
        ///     calling method.  This is what we want to filter.
        /// </param>
        /// <param name="mapper">
        ///     The <see cref="IDbToBusinessEntityNameMapper"/> instance is needed
        ///     to deal with the argument exception instances that can be raise when
        ///     constructing a validation exception instance (<see cref="RepositoryValidationException"/>
        /// </param>
        /// <seealso cref ="RepositoryFailureException"/>
        /// <seealso cref ="RepositoryValidationException"/>
        /// <seealso cref ="ConcurrencyViolationException"/>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            //50000 is the generic exception thrown by the RAISEERROR TSQL function.
            //http://msdn2.microsoft.com/en-us/library/ms178592(SQL.90).aspx
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                //State 1 marks a validation error.
                if (ex.State == SQLServer.ErrorCodes.ValidationError)
                    #region Validation

                {
                    // A validation message must have the form "parameter:text"; with no colon,
                    // message[1] throws IndexOutOfRangeException instead of a validation
                    // exception.
                    string[] message = ex.Errors[0].Message.Split(':');
                    // The mapper throws ArgumentException for unknown parameter names, which then
                    // replaces the validation exception.
                    throw new RepositoryValidationException
                        (
                        mapper.MapDbParameterToBusinessEntityProperty(message[0])
                        , message[1]
                        , ex
                        );
                }
                #endregion
                #region Concurrency

                //State 2 marks a concurrency error.
                else if (ex.State == SQLServer.ErrorCodes.ConcurrencyViolationError)
                {
                    // Any other state with number 50000 falls through to the general failure
                    // below.
                    throw new ConcurrencyViolationException
                        (
                        ex.Message,
                        ex
                        );
                }
                #endregion


            }
            //Default to wrapping exception as a framework exception.
            throw new RepositoryFailureException(ex);
        }
    }
}

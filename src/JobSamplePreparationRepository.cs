using BraveNor.LIMS.DAL.BusinessEntities;
using Bravenor.LIMS.DAL.DataAccess;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Repository for job sample-preparation records. Every call runs a stored procedure through
    /// the base Repository, and any SqlException is passed to HandleSqlException, which always
    /// throws.
    /// </summary>
    public sealed class JobSamplePreparationRepository : Repository<JobSamplePreparation>
    {
        /// <summary>
        /// Kept from the constructor argument; nothing in this class reads it again.
        /// </summary>
        private String databaseName;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="databaseName">database name in the configuration</param>
        public JobSamplePreparationRepository(String databaseName)
            : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        /// <summary>
        /// Select sample preparation records based on 'Location ID' from JobSamplePreparation database table.
        /// </summary>
        /// <param name="locationID">Location ID to filter by.</param>
        /// <returns>List of JobSamplePreparation that matches the location ID.</returns>
        public List<JobSamplePreparation> GetAllFromJobSamplePreparation(Int32? locationID)
        {
            // The factory is created before the try block so the catch can pass it to
            // HandleSqlException as the mapper for parameter names.
            ISelectionFactory<Int32?> factory = new GetAllFromJobSamplePreparationSelectionFactory();
            try
            {
                // A null locationID is passed to the selection factory as it is, so how null is
                // treated depends on that factory and its procedure.
                return Find(factory, new GetAllFromJobSamplePreparationFactory(), locationID);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }

            // Reached only by C#'s rule that every path must return; HandleSqlException never
            // returns normally.
            return new List<JobSamplePreparation>();
        }

        /// <summary>
        /// Same as GetAllFromJobSamplePreparation, but uses the Minerals selection factory. Rows
        /// are still built by the same GetAllFromJobSamplePreparationFactory, so both queries must
        /// return columns that factory can read.
        /// </summary>
        public List<JobSamplePreparation> GetAllFromJobSamplePreparationMinerals(Int32? locationID)
        {
            ISelectionFactory<Int32?> factory = new GetAllFromJobSamplePreparationMineralsSelectionFactory();
            try
            {
                // Shares its row factory with GetAllFromJobSamplePreparation, so any change to
                // that factory affects both methods.
                return Find(factory, new GetAllFromJobSamplePreparationFactory(), locationID);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }

            return new List<JobSamplePreparation>();
        }

        /// <summary>
        /// Returns all preparation statuses for all jobs.
        /// </summary>
        /// <returns>The entire list of preparation statuses.</returns>
        public List<JobSamplePreparation> GetAllFromJobSamplePrepStatus()
        {
            ISelectionFactory<NullableIdentity> factory = new GetAllFromJobSamplePrepStatusSelectionFactory();
            try
            {
                // An empty NullableIdentity is used because this query takes no filter, yet Find
                // still needs an identity argument.
                NullableIdentity identity = new NullableIdentity();
                return Find(factory, new GetAllFromJobSamplePrepStatusFactory(), identity);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }

            return new List<JobSamplePreparation>();
        }

        /// <summary>
        /// Method to return jobsampleparpation based on job id using dbtransaction object.
        /// </summary>
        /// <param name="jobIDField">This parameter is mandatory.</param>
        /// <param name="dbTransaction">This parameter is optional.</param>
        /// <returns> This method will return list of jobsampleparpation object based on job id.</returns>
        public List<JobSamplePreparation> GetJobSamplePreparationByJobID(Int64 jobIDField, DbTransaction dbTransaction = null)
        {
            ISelectionFactory<Int64> factory = new GetJobSamplePreparationByJobIDSelectionFactory();
            try
            {
                // When dbTransaction is given, the read takes part in the caller's transaction, so
                // it can see rows the caller wrote earlier and has not yet committed.
                return Find(factory, new GetJobSamplePreparationByJobIDFactory(), jobIDField, dbTransaction);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }

            return new List<JobSamplePreparation>();
        }

        /// <summary>
        /// Method to returns many jobsampleparpation object based on job id.
        /// </summary>
        /// <param name="strXMLjobID">This parameter is mandatory.</param>
        /// <param name="strFieldName">This parameter is mandatory.</param>
        /// <returns> This method will return list of jobsampleparpation object based on many job id.</returns>
        public List<JobSamplePreparation> GetManyJobSamplePreparationByIDS(String strXMLjobID, String strFieldName)
        {
            ISelectionFactory<GetManyByIDSSearchIdentity> factory = new GetManyByIDSSelectionFactory();
            try
            {
                // The third argument names the procedure that the shared GetManyByIDS selection
                // factory runs, and the fourth is passed as String.Empty. strXMLjobID carries the
                // list of IDs as one XML string, and strFieldName names the column to match.
                GetManyByIDSSearchIdentity identity = new GetManyByIDSSearchIdentity(strXMLjobID, strFieldName, "GetManyJobSamplePreparationByIDS", String.Empty);
                return Find(factory, new GetManyJobSamplePreparationByIDSFactory(), identity);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }

            return new List<JobSamplePreparation>();
        }

        /// <summary>
        /// Method to return list of jobsampleparpation object based on client id.
        /// </summary>
        /// <param name="clientIDField">This parameter is mandatory.</param>
        /// <returns>This method will return list of jobsampleparpation object based on client id.</returns>
        public List<JobSamplePreparation> GetJobSamplePreparationByClientID(Int32 clientIDField)
        {
            ISelectionFactory<Int32> factory = new GetJobSamplePreparationByClientIDSelectionFactory();
            try
            {
                return Find(factory, new GetJobSamplePreparationByClientIDFactory(), clientIDField);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }

            return new List<JobSamplePreparation>();
        }
        /// <summary>
        /// Method to return jobsampleparpation object based on job sample prepartion id.
        /// </summary>
        /// <param name="jobSamplePreparationIDField">This parameter is mandatory.</param>
        /// <returns>This method will return jobsampleparpation object based on job sample prepartion id.</returns>
        public JobSamplePreparation GetJobSamplePreparationByJobSamplePreparationID(Int32 jobSamplePreparationIDField)
        {
            ISelectionFactory<Int32> factory = new GetJobSamplePreparationByJobSamplePreparationIDSelectionFactory();
            try
            {
                // FindOne gives back a single entity. The JobSamplePreparation built at the end of
                // the method is never returned, because HandleSqlException always throws.
                return this.FindOne(factory, new GetJobSamplePreparationByJobSamplePreparationIDFactory(), jobSamplePreparationIDField);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }

            return new JobSamplePreparation();
        }

        /// <summary>
        /// Add method to insert record in jobsampleparpation table with dBTransaction object.
        /// </summary>
        /// <param name="jobSamplePreparation">This parameter is mandatory and has no default value.</param>
        /// <param name="dbTransaction">This parameter is optional.</param>
        public void Add(JobSamplePreparation jobSamplePreparation, DbTransaction dbTransaction = null)
        {
            JobSamplePreparationInsertFactory factory = new JobSamplePreparationInsertFactory();

            try
            {
                // Calls the base Add with the insert factory. Passing dbTransaction lets the
                // insert be committed or rolled back together with the caller's other work.
                this.Add(factory, jobSamplePreparation, dbTransaction);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }
        }

        /// <summary>
        /// Remove method to delete record in JobSamplePreparation against job sample preparation.
        /// </summary>
        /// <param name="jobSamplePreparationID">This parameter is mandatory.</param>
        public void Remove(Int32 jobSamplePreparationID)
        {
            IDeleteFactory<Int32> factory = new JobSamplePreparationDeleteFactory();

            try
            {
                // The delete runs with no transaction argument, so it cannot join a transaction
                // the caller has open.
                this.Remove(factory, jobSamplePreparationID);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }
        }

        /// <summary>
        /// Save method to update record in JobSamplePreparation table.
        /// </summary>
        /// <param name="jobSamplePreparation">This parameter is mandatory.</param>
        public void Save(JobSamplePreparation jobSamplePreparation)
        {
            JobSamplePreparationUpdateFactory factory = new JobSamplePreparationUpdateFactory();

            try
            {
                // Save takes no transaction either, unlike Add and GetJobSamplePreparationByJobID.
                this.Save(factory, jobSamplePreparation);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }
        }

        /// <summary>
        ///  HandlesSqlException method is to handle sql exception
        /// </summary>
        /// <param name="ex">This method accepts SqlException as input</param>
        /// <param name="mapper">This method accepts IDbToBusinessEntityNameMapper as input</param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // 50000 is the SQL Server error number for RAISERROR calls that give a message text
            // instead of a message ID. The stored procedures use the state value to mark what kind
            // of error it is.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // State 1 means a validation error. The message must have the form
                // "parameterName:text", for example "jobID:Job does not exist".
                if (ex.State == SQLServer.ErrorCodes.ValidationError)
                {
                    // Only the first error in the collection is read. If the message has no colon,
                    // bits has one element and bits[1] throws IndexOutOfRangeException. If the
                    // text itself holds more colons, the part after the second colon is lost.
                    String[] bits = ex.Errors[0].Message.Split(new Char[] { ':' });

                    // The procedure parameter name is turned into a business-entity property name.
                    // A name the mapper does not know makes it throw ArgumentException in place of
                    // the validation exception.
                    throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(bits[0]), bits[1], ex);
                }
                else if (ex.State == SQLServer.ErrorCodes.ConcurrencyViolationError)
                {
                    // State 2 means the procedure found the row changed by someone else.
                    throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // Every other error, including 50000 with any other state, becomes a general
            // repository failure.
            throw new RepositoryFailureException(ex);
        }

        /// <summary>
        /// Method to return list of jobsampleparpation object based on many sample id.
        /// </summary>
        /// <param name="sampleID">This parameter is mandatory. </param>
        /// <returns>This method will return list of jobsampleparpation object based on many sample id.</returns>
        public List<JobSamplePreparation> GetJobSamplePreparationByManySampleID(String sampleID)
        {
            // sampleID is one string that holds several sample IDs. Its format is up to the
            // selection factory and the procedure.
            ISelectionFactory<String> factory = new GetJobSamplePreparationByManySampleIDSelectionFactory();
            try
            {
                return Find(factory, new GetJobSamplePreparationByManySampleIDFactory(), sampleID);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }
            return new List<JobSamplePreparation>();
        }

        /// <summary>
        /// Method to return list of jobsampleparpation object based on custom search options. 
        /// </summary>
        /// <param name="locationID"></param>
        /// <param name="jobName">This parameter is mandatory.</param>
        /// <param name="clientID">This parameter is mandatory.</param>
        /// <param name="clientSampleNumber">This parameter is mandatory.</param>
        /// <param name="worktypeID">This parameter is mandatory.</param>
        /// <returns>This method will return list of jobsampleparpation object based on custom search options</returns>
        public List<JobSamplePreparation> GetJobSamplePreparationByCustomSearchOptions(Int32? locationID, String jobName, Int32? clientID, String clientSampleNumber, Int32? worktypeID)
        {
            ISelectionFactory<GetJobSamplePreparationByCustomSearchOptionsIdentity> factory = new GetJobSamplePreparationByCustomSearchOptionsSelectionFactory();
            try
            {
                // The identity constructor takes its arguments in a different order from this
                // method: locationID, clientID, worktypeID, jobName, clientSampleNumber.
                GetJobSamplePreparationByCustomSearchOptionsIdentity identity = new GetJobSamplePreparationByCustomSearchOptionsIdentity(locationID, clientID, worktypeID, jobName, clientSampleNumber);
                return Find(factory, new GetJobSamplePreparationByCustomSearchOptionsFactory(), identity);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }
            // Unlike the other finders, this fallback is null, not an empty list. It is still
            // never reached, because HandleSqlException always throws.
            return null;
        }

        /// <summary>
        /// Method to update jobSamplePrepare based on xml item List.
        /// </summary>
        /// <param name="itemXML">This parameter is mandatory.</param>
        public void UpdateManyJobSamplePreparationPrepChecksXML(String itemXML)
        {
            // The XML update goes through the delete path. The factory's ConstructDeleteCommand
            // takes a JobSamplePreparation, so the XML has to be carried inside one.
            IDeleteFactory<JobSamplePreparation> factory = new UpdateManyJobSamplePreparationPrepChecksXMLSelectionFactory();
            try
            {
                JobSamplePreparation jobSamplePreparationObj = new JobSamplePreparation();
                // ClientName only carries the XML string to the factory. It is not a client name.
                jobSamplePreparationObj.ClientName = itemXML;
                // The base Remove runs whatever command the factory builds, so this call updates
                // rows rather than deleting them.
                this.Remove(factory, jobSamplePreparationObj);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }
        }
    }
}

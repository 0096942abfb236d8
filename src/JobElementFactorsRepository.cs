using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess {

    /// <summary>
    /// Repository that provides access and persistence to JobElementFactors data.
    /// </summary>
    public sealed class JobElementFactorsRepository : Repository<JobElementFactors> {
        /// <summary>
        /// databaseName selects the configured database used by the base repository for every
        /// command.
        /// </summary>
        public JobElementFactorsRepository(string databaseName) : base(databaseName) { }
        
        /// <summary>
        /// Gets the All records from JobElementFactors
        /// </summary>
        /// <returns>List of JobElementFactors retrieved from the database.</returns>
        public List<JobElementFactors> GetAllFromJobElementFactors()
        {
            // Uses a NullableIdentity because fetching all records needs no criteria.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromJobElementFactorsSelectionFactory();
             try{
             
                    NullableIdentity identity=new NullableIdentity();
                    return Find<NullableIdentity>(selectionFactory, new GetAllFromJobElementFactorsFactory(), identity);
             }
             catch (SqlException ex)
             {
                 // HandleSqlException always throws, so the empty list below is reached only if
                 // that changes.
                 HandleSqlException(ex, selectionFactory);
             }
             //Return an empty list on error
             return new List<JobElementFactors>();
            
        }
        /// <summary>
        /// Get (select) a single JobElementFactors
        /// </summary>
        /// <param name="jobElementFactorsIDField"></param>
        /// <returns>a JobElementFactors</returns>
        public JobElementFactors GetJobElementFactorsByJobElementFactorsID(int jobElementFactorsIDField) {
            ISelectionFactory<int> selectionFactory = new GetJobElementFactorsByJobElementFactorsIDSelectionFactory();
            try {
                // The empty object returned after the catch is likewise reached only if
                // HandleSqlException stops throwing.
                return FindOne<int>(selectionFactory, new GetJobElementFactorsByJobElementFactorsIDFactory(), jobElementFactorsIDField);
            } catch (SqlException ex) {
                HandleSqlException(ex, selectionFactory);
            }
            //Return an empty JobElementFactors object on error
            return new JobElementFactors();
        }
        /// <summary>
        /// Persists  JobElementFactors object to the database
        /// </summary>
        /// <param name="jobElementFactors">JobElementFactors object containing the JobElementFactors information to be persisted</param>
        public void Add(JobElementFactors jobElementFactors) {
            JobElementFactorsInsertFactory insertFactory = new JobElementFactorsInsertFactory();
            try {
                // On success the insert factory writes the new key back into jobElementFactors.
                Add(insertFactory, jobElementFactors);
            } catch (SqlException ex) {
                HandleSqlException(ex, insertFactory);
            }
        }
        /// <summary>
        /// Searches JobElementFactors
        /// </summary>
        /// <param name="jobElementFactorsID"></param><param name="jobID"></param><param name="elementSymbol"></param><param name="appliedFactor"></param><param name="type"></param><param name="flags"></param>
        /// <returns>a list of JobElementFactors</returns>
        public List<JobElementFactors> GetJobElementFactorsSearch(
        int? jobElementFactorsID,
        long? jobID,
        string elementSymbol,
        decimal? appliedFactor,
        string type,
        int? flags,
        int? currentPage,
        int? pageSize,
        string sortBy)
        {
            
            ISelectionFactory<GetJobElementFactorsSearchIdentity> selectionFactory = new GetJobElementFactorsSearchSelectionFactory();
            try {
                // Paging and sorting arguments are carried on the identity but not sent to the
                // procedure.
                GetJobElementFactorsSearchIdentity identity = new GetJobElementFactorsSearchIdentity(jobElementFactorsID,jobID,elementSymbol,appliedFactor,type,flags, currentPage, pageSize,sortBy);
                return Find(selectionFactory, new GetJobElementFactorsSearchFactory(), identity);
            } catch (SqlException ex) {
                HandleSqlException(ex, selectionFactory);
            }
            //Return an empty list on error
            return new List<JobElementFactors>();
        }
        /// <summary>
        /// Removes a JobElementFactorsfrom the database
        /// </summary>
        /// <param name="jobElementFactorsID"></param>
        public void Remove(int jobElementFactorsID) {
            IDeleteFactory<int> deleteFactory = new JobElementFactorsDeleteFactory();
            try {
                Remove(deleteFactory, jobElementFactorsID);
            } catch (SqlException ex) {
                HandleSqlException(ex, deleteFactory);
            }
        }

        /// <summary>
        /// Inserts job element factors using XML
        /// </summary>
        /// <param name="xml"></param>
        public void InsertJobElementFactorsXML(string xml)
        {
            JobElementFactorsInsertXMLFactory deleteFactory = new JobElementFactorsInsertXMLFactory();
            try
            {
                // Runs the XML insert through the base Remove path because the XML factory
                // implements the delete factory interface; the command is simply executed without
                // reading results.
                Remove(deleteFactory, xml);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }
        /// <summary>
        /// Persists an update to the database
        /// </summary>
        /// <param name="jobElementFactors">JobElementFactors object containing the updated JobElementFactors information to be persisted</param>
        public void Save(JobElementFactors jobElementFactors) {
            JobElementFactorsUpdateFactory updateFactory = new JobElementFactorsUpdateFactory();
            try {
                // Concurrency conflicts raised by the update procedure surface as
                // ConcurrencyViolationException.
                Save(updateFactory, jobElementFactors);
            } catch (SqlException ex) {
                HandleSqlException(ex, updateFactory);
            }
        }

        #region Methods
        
        /// <summary>
        /// Handles SQL Exceptions
        /// </summary>
        /// <param name="ex">Exception</param>
        /// <param name="mapper">Mapper</param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper) {
            // Error number 50000 is what SQL Server uses for user-raised messages; the state
            // selects the kind: 1 for validation, 2 for concurrency. Any other number or state
            // becomes RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError) {
                switch (ex.State) {
                    case SQLServer.ErrorCodes.ValidationError:
                        //Validation Error
                        string[] tokens = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(
                            mapper.MapDbParameterToBusinessEntityProperty(tokens[0]),
                            tokens[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            //Otherwise exception is general exception
            throw new RepositoryFailureException(ex);
        }
        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Repository for JobFood entities. Every public operation catches only SqlException and turns
    /// it into a repository exception through HandleSqlException.
    /// </summary>
    public sealed class JobFoodRepository : Repository<JobFood>
    {

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="databaseName"></param>
        public JobFoodRepository(string databaseName)
			: base(databaseName)
		{
			
		}
		
		/// <summary>
		/// Gets all from JobFood
		/// </summary>
		/// <returns></returns>
        public List<JobFood> GetAllFromJobFood()
		{
			ISelectionFactory<NullableIdentity> factory = new GetAllFromJobFoodSelectionFactory();
            try
            {
                NullableIdentity identity = new NullableIdentity();
                return Find(factory, new GetAllFromJobFoodFactory(), identity, null);
            }
            catch (SqlException sqlException)
            {
                // HandleSqlException throws on every path, so the return below it runs only to
                // satisfy the compiler.
                HandleSqlException(sqlException, factory);
                //generally not reached since HandleSqlException always throws exception
                return new List<JobFood>();
            }
		}
		
		/// <summary>
		/// get jobFood by jobID
		/// </summary>
		/// <param name="JobIDField">The JobID field value.</param>
		/// <returns>jobFood business entity</returns>
		/// <exception cref="EntityNotFoundException">if job does not exist in database</exception>
        public JobFood GetJobFoodByJobID(long JobIDField)
        {
			ISelectionFactory<long> factory = new GetJobFoodByJobIDSelectionFactory();
            try
            {
                // FindOne is documented to raise EntityNotFoundException when no job matches. That
                // exception is not a SqlException, so it passes straight through this catch.
                return FindOne(factory, new GetJobFoodByJobIDFactory(), JobIDField, null);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, factory);
                //generally not reached since HandleSqlException always throws exception
                return new JobFood();
            }
        }

		/// <summary>
        /// Gathers a list of jobFood.
		/// </summary>
		/// <returns>list of results</returns>
        public List<JobFood> GetManyJobFoodByJobIDs(string jobIDs)
        {
			ISelectionFactory<string> factory = new GetManyJobFoodByJobIDsSelectionFactory();
            try
            {
                // jobIDs is passed to the procedure as one string, and its rows are built with the
                // same entity factory as the single-job lookup.
                return Find(factory, new GetJobFoodByJobIDFactory(), jobIDs, null);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, factory);
                //generally not reached since HandleSqlException always throws exception
                return new List<JobFood>();
            }
        }
		
		/// <summary>
		/// Gets many jobFood by dynamic jobFood search filter.
		/// </summary>
		/// <returns></returns>
		public List<JobFood> GetJobFoodSearch(long? jobID, string processor, string processorDetail, short? totalContainer, string packageDetail, string serialNo, string consignmentGrade, string consignmentCode, string registrationNo, short? totalCases, string sealNo, string brand, string destinationCountry, int? flags, int? currentPage, int? pageSize, string sortBy, int? lab, string jobName, int? productID, int? jobStatusID, int? jobTypeID, int? gradeID, int? clientID, DateTime? receivedDateFrom, DateTime? receivedDateTo, string sampleID, string productCategory, int? workTypeID, int? flagsOperator, string jobStatusIDs, string invoiceStatusIDs, DateTime? targetDateFrom, DateTime? targetDateTo, string multipleLocationIds)
		{
			ISelectionFactory<GetJobFoodSearchIdentity> factory = new GetJobFoodSearchSelectionFactory();
            try
            {
				// Argument order matches the GetJobFoodSearchIdentity constructor. With so many
				// parameters of the same type, check every position when adding or moving a
				// filter.
				GetJobFoodSearchIdentity identity = new GetJobFoodSearchIdentity(jobID, processor, processorDetail, totalContainer, packageDetail, serialNo, consignmentGrade, consignmentCode, registrationNo, totalCases, sealNo, brand, destinationCountry, flags, currentPage, pageSize, sortBy, lab, jobName, productID, jobStatusID, jobTypeID, gradeID, clientID, receivedDateFrom, receivedDateTo, sampleID, productCategory, workTypeID, flagsOperator, jobStatusIDs, invoiceStatusIDs, targetDateFrom, targetDateTo, multipleLocationIds);
                return Find(factory, new GetJobFoodSearchFactory(), identity, null);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, factory);
                //generally not reached since HandleSqlException always throws exception
                return new List<JobFood>();
            }
		}

   		/// <summary>
		/// Adds jobFood business entity to database.
		/// </summary>
		/// <param name="jobFood">JobFood to add</param>
		/// <exception cref="RepositoryValidationException">when a foreign key constraint violation occurs</exception>
		/// <exception cref="RepositoryFailureException">when a database exception occurs</exception>
        public void Add(JobFood jobFood)
        {
            JobFoodInsertFactory factory = new JobFoodInsertFactory();
            try
            {
                // After a successful insert the entity's JobID holds the ID that InsertJobFood
                // returned.
                Add(factory, jobFood, null);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, factory);
            }
        }
        
		/// <summary>
		/// Remove jobFood business entity from persistence by Jobid
		/// </summary>
		/// <param name="JobID">ID of the job to remove</param>
		/// <exception cref="RepositoryValidationException">when a foreign key constraint violation occurs</exception>
		/// <exception cref="RepositoryFailureException">when a database exception occurs</exception>
        public void Remove(long JobID)
        {
			IDeleteFactory<long> factory = new JobFoodDeleteFactory();
            try
            {
				Remove(factory, JobID, null);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, factory);
            }
        }
        
		/// <summary>
		/// Updates the specified jobFood business entity.
		/// </summary>
		/// <param name="jobFood">JobFood to update</param>
		/// <exception cref="ConcurrencyViolationException">when the record cannot be updated because it has changed</exception>
		/// <exception cref="RepositoryValidationException">if a User-Defined error is raised during update</exception>
		/// <exception cref="RepositoryFailureException">when a database exception occurs</exception>
        public void Save(JobFood jobFood)
        {
            JobFoodUpdateFactory factory = new JobFoodUpdateFactory();
            try
            {
                // A concurrency conflict arrives as SQL error 50000 with state 2 and surfaces as
                // ConcurrencyViolationException.
                Save(factory, jobFood, null);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, factory);
            }
        }
		
		/// <summary>
		/// Process Many JobFood By JobIDS.
		/// </summary>
		/// <param name="itemXML">itemXML</param>
		/// <returns>list of results</returns>
        public List<JobFood> ProcessManyJobFoodXML(string itemXML)
		{
			ISelectionFactory<string> factory = new ProcessManyJobFoodXMLSelectionFactory();
            try
            {
                // itemXML is handed unchanged to the selection factory; this method neither parses
                // nor validates it.
                return Find(factory, new ProcessManyJobFoodXMLFactory(), itemXML, null);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, factory);
                //generally not reached since HandleSqlException always throws exception
                return new List<JobFood>();
            }
		}
		
        
        /// <summary>
		/// Handles SQL Exception by mapping them into RepositoryValidationException, ConcurrencyViolationException or RepositoryFailureException
        /// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			// 50000 is the number SQL Server gives errors raised with a message string rather than
			// a message ID, so the procedures signal their own errors this way and use State to
			// pick the kind.
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				if (ex.State == SQLServer.ErrorCodes.ValidationError)
				{
					// State 1 expects the message in the form "parameterName:text". A message with
					// no colon makes messageParts[1] throw IndexOutOfRangeException, and a colon
					// inside the text cuts the text short at that colon.
					string[] messageParts = ex.Errors[0].Message.Split(':');
					// The mapper throws ArgumentException for a parameter name it does not know,
					// and that replaces the validation exception.
					throw new RepositoryValidationException( mapper.MapDbParameterToBusinessEntityProperty(messageParts[0]), messageParts[1], ex);
				}
				else if (ex.State == SQLServer.ErrorCodes.ConcurrencyViolationError)
				{
					throw new ConcurrencyViolationException( ex.Message, ex);
				}
			}

			// Reached by every other error number, and by error 50000 with any state other than 1
			// or 2.
			throw new RepositoryFailureException(ex);
        }
    }
}

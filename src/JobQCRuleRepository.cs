/*
 * Gives the rest of the program JobQCRule reads and writes by pairing a command factory with an
 * entity factory and passing both to the inherited Find, FindOne, Add, Remove and Save. Each
 * public method creates its factories, calls the base method and catches only SqlException. That
 * exception goes to HandleSqlException together with the method's own factory as name mapper, and
 * other exceptions pass through untouched. The list reads all build entities with
 * GetAllFromJobQCRuleFactory, and the single read by ID uses GetJobQCRuleByJobQCRuleIDFactory.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// This class constructs JobQCRule business entities from records in the JobQCRule database table
	/// </summary>	
	public sealed class JobQCRuleRepository : Repository<JobQCRule> 
    {

        private string databaseName = null;

        public JobQCRuleRepository(string databaseName) : base (databaseName)
        {
            this.databaseName = databaseName;
        }

        public List <JobQCRule> GetAllFromJobQCRule()
        {
			ISelectionFactory<NullableIdentity> cmd = new GetAllFromJobQCRuleSelectionFactory();
            try
            {
			    // GetAllFromJobQCRuleSelectionFactory adds no parameters, so an empty
			    // NullableIdentity is enough to satisfy Find's argument.
			    NullableIdentity jobQCRuleNullableIdentity = new NullableIdentity { };

			    return Find(cmd, new GetAllFromJobQCRuleFactory(), jobQCRuleNullableIdentity);
            }
            catch (SqlException sqlEx)
            {
                HandleSqlException(sqlEx, cmd);
            }
            return new List<JobQCRule>();
        }

		public List <JobQCRule> GetJobQCRuleByJobID(long jobID)
        {
			ISelectionFactory<long> cmd = new GetJobQCRuleByJobIDSelectionFactory();
            try
            {

			    // Reusing the full-row factory means the by-job procedure must return the same
			    // thirteen columns as GetAllFromJobQCRule.
			    return Find(cmd, new GetAllFromJobQCRuleFactory(), jobID);
            }
            catch (SqlException sqlEx)
            {
                HandleSqlException(sqlEx, cmd);
            }
            return new List<JobQCRule>();
        }

        /// <summary>
        /// The insert runs through the base Remove because its factory implements IDeleteFactory. A
        /// validation error here is mapped by that factory's mapper, which ignores case.
        /// </summary>
        public void InsertIntoJobQCByQCRuleSetIDs(long jobID, string QCRuleSetIDs)
        {
            IDeleteFactory<InsertIntoJobQCByQCRuleSetIDsIdentity> cmd = new InsertIntoJobQCByQCRuleSetIDsSelectionFactory();
            InsertIntoJobQCByQCRuleSetIDsIdentity insertJobQCFromQCRuleSetIdentity = new InsertIntoJobQCByQCRuleSetIDsIdentity(jobID, QCRuleSetIDs);

            try
            {
                Remove(cmd, insertJobQCFromQCRuleSetIdentity);
            }
            catch (SqlException sqlEx)
            {
                HandleSqlException(sqlEx, cmd);
            }
        }

		public JobQCRule GetJobQCRuleByJobQCRuleID(int jobQCRuleIDField)
        {
			ISelectionFactory<int> cmd = new GetJobQCRuleByJobQCRuleIDSelectionFactory();
            try
            {
			    return FindOne(cmd, new GetJobQCRuleByJobQCRuleIDFactory(), jobQCRuleIDField);
            }
            catch (SqlException sqlEx)
            {
                HandleSqlException(sqlEx, cmd);
            }
            return new JobQCRule();
        }

        public void Add(JobQCRule jobQCRule)
        {
            JobQCRuleInsertFactory cmd = new JobQCRuleInsertFactory();
            try
            {
                // Calls the inherited Add with JobQCRuleInsertFactory, which also provides
                // SetNewID for copying the generated ID into the entity.
                Add(cmd, jobQCRule);
            }
            catch (SqlException sqlEx)
            {
                HandleSqlException(sqlEx, cmd);
            }
        }

        public void Remove(int jobQCRuleID)
        {
            IDeleteFactory<int> cmd = new JobQCRuleDeleteFactory();
            try
            {
                Remove(cmd, jobQCRuleID);
            }
            catch (SqlException sqlEx)
            {
                HandleSqlException(sqlEx, cmd);
            }
        }

        public void Save(JobQCRule jobQCRule)
        {
            JobQCRuleUpdateFactory cmd = new JobQCRuleUpdateFactory();
            try
            {
                Save(cmd, jobQCRule);
            }
            catch (SqlException sqlEx)
            {
                HandleSqlException(sqlEx, cmd);
            }
        }

        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Validation exception follow pattern: Database, 50000, 1
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // Example: during Save, a procedure that raises error 50000 in the validation
                // state with the message "jobID: must not be null" is split into "jobID" and "
                // must not be null". The update mapper turns "jobID" into "JobID", and the message
                // part keeps its leading space.
                if (ex.State == SQLServer.ErrorCodes.ValidationError)
                {
                    // String is in the form: "ParameterName: Message"
                    string[] exDetail = ex.Errors[0].Message.Split(new char[] { ':' });
                    // Only the text before the first colon and the text between the first and
                    // second colons are used. An unlisted name makes the mapper throw
                    // ArgumentException, which then leaves this method in place of the validation
                    // exception.
                    throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(exDetail[0]), exDetail[1], ex);
                }
                // Concurrency problem:  Database, 50000, 2
                if (ex.State == SQLServer.ErrorCodes.ConcurrencyViolationError)
                {
                    throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Every other SqlException, including error 50000 in any other state, is wrapped in
            // RepositoryFailureException, so this method never returns normally.
            throw new RepositoryFailureException(ex);
        }
        
		public List <JobQCRule> GetJobQCRuleSearch(long? jobID,
								 int? qcRuleSetID,
								 int? qcRuleSetDetailID,
								 int? departmentID,
								 int? sampleCategoryID,
								 string flagColour,
								 string equationPrefix,
								 string equation,
                                 int? currentPage,
                                 int? pageSize,
                                 string sortBy)

        {
			ISelectionFactory<GetJobQCRuleSearchIdentity> cmd = new GetJobQCRuleSearchSelectionFactory();
            try 
            {
			    GetJobQCRuleSearchIdentity identity = 
				    new GetJobQCRuleSearchIdentity(
			jobID,
			qcRuleSetID,
			qcRuleSetDetailID,
			departmentID,
			sampleCategoryID,
			flagColour,
			equationPrefix,
			equation,
			currentPage,
			pageSize,
			sortBy);
			
			    // Search results are built by the full-row factory, so the search procedure must
			    // also return all thirteen columns.
			    return Find(cmd, new GetAllFromJobQCRuleFactory(), identity);
            }
            catch (SqlException sqlEx)
            {
                HandleSqlException(sqlEx, cmd);
            }
            return new List<JobQCRule>();
        }
	}
}

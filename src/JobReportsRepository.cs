using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Sql;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Represents the interface to the database. Used to Add, Remove, Replace and Fetch JobReports instances.
	/// </summary> 
	public sealed class JobReportsRepository : Repository<JobReports>
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the JobReportsRepository class
		/// </summary>
		/// <param name="databaseName">The name used to fetch a database instance from Application Block</param>
		public JobReportsRepository(string databaseName) : base(databaseName) 
		{
		}		      		
		
		#endregion
		
		#region Find

		/// <summary>
		/// Fetches a list of all JobReports instances from the JobReports
		/// table.
		/// </summary>
		/// <returns>A list of JobReports instances or an empty list if no
		/// rows exists in the table.</returns>
		public List<JobReports> GetAllFromJobReports()
		{
			// The factory is created before the try block so the catch can use it as the name
			// mapper.
			ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromJobReportsSelectionFactory(); 			
			
			try
			{				
				NullableIdentity nullIdentity = new NullableIdentity(); 

				// NullableIdentity carries no criteria; it only satisfies the generic Find
				// signature.
				return Find<NullableIdentity>(selectionFactory, new GetAllFromJobReportsFactory(), nullIdentity);	
			} 
			catch (SqlException ex) 
			{				
                // HandleSqlException throws on every path, so control never passes from this catch
                // to the return below.
                HandleSqlException(ex, selectionFactory);
			}

			// Reached only if no exception is rethrown; it gives the method a return on every
			// path.
			return new List<JobReports>();
		}        		
        
		/// <summary>
		/// Fetches an instance of the JobReports from the JobReports
		/// table by using its Primary Key (jobReportsID). If no row exists 
		/// in the database with the provided Primary Key, 
		/// a null will be returned
		/// </summary>
		/// <returns>A null or an instance of JobReports that represents
		/// the row with the provided Primary Key.</returns>
		public JobReports GetJobReportsByJobReportsID(int jobReportsIDField)
		{				
			ISelectionFactory<int> selectionFactory = new GetJobReportsByJobReportsIDSelectionFactory();

			try
			{
				// Per the summary above, a missing row gives null from FindOne, not an exception.
				return FindOne<int>(selectionFactory, new GetJobReportsByJobReportsIDFactory(), jobReportsIDField);    			
			}
			catch (SqlException ex) 
			{							
                HandleSqlException(ex, selectionFactory);
			}

			// Like the list fallback, this is reached only if HandleSqlException returns, which it
			// never does.
			return new JobReports();
		}               
        
		/// <summary>
		/// Every criterion is optional; null leaves the choice of filter, paging and sort defaults
		/// to the stored procedure.
		/// </summary>
		public List<JobReports> GetJobReportsSearch(int? jobReportsID, int? locationID, long? jobID, int? clientID, int? reportType, bool? isSent, int? flags, bool? active, int? statusID, int? emailSentStatusID, int? currentPage, int? pageSize, string sortBy, string coaOutputPath, string coaFileName)
		{				
			ISelectionFactory<GetJobReportsSearchIdentity> selectionFactory = new GetJobReportsSearchSelectionFactory();
			
			try
			{
				GetJobReportsSearchIdentity getJobReportsSearchIdentity = new GetJobReportsSearchIdentity(jobReportsID, locationID, jobID, clientID, reportType, isSent, flags, active, statusID, emailSentStatusID, currentPage, pageSize, sortBy, coaOutputPath, coaFileName);

				// The selection factory builds the command and GetJobReportsSearchFactory turns
				// each returned row into a JobReports.
				return Find<GetJobReportsSearchIdentity>(selectionFactory, new GetJobReportsSearchFactory(), getJobReportsSearchIdentity);    			
			}
			catch (SqlException ex) 
			{							
                HandleSqlException(ex, selectionFactory);
			}

			return new List<JobReports>();
		}               

        #endregion
        
		#region Add
		/// <summary>
		/// Adds a new JobReports instance to the database.  
		/// </summary>			
		/// <param name="jobReports">A JobReports instance that will be added to
		/// the database.</param>
		///  <exception cref="ConcurrencyViolationException" />
		///  <exception cref="RepositoryValidationException" />	
		///  <exception cref="RepositoryFailureException" />
		///  <remarks>Only a one level deep copy of the object is perfomed before saving.<br />
		///  This means that the scalar properties will be copied and references to Business Entities will be copied.<br />
		///  Collections of Business Entities will NOT be copied.</remarks>
        public void Add(JobReports jobReports, DbTransaction dbTransaction = null)
        {
			JobReportsInsertFactory insertFactory = new JobReportsInsertFactory();
			
			try
			{
                // When dbTransaction is null the base Add runs the insert without a
                // caller-supplied transaction.
                Add(insertFactory, jobReports, dbTransaction);	
			}
			catch (SqlException ex) 
			{							
                // The insert factory is the mapper, so validation errors are named by JobReports
                // properties.
                HandleSqlException(ex, insertFactory);
			}            
        }        
		#endregion
		#region Remove
		/// <summary>
		/// Deletes that row in the database that represents the provided 
		/// JobReports primary key.
		/// </summary>		
		/// <param name="jobReportsID">The primary key of the row to delete.</param>
		///  <exception cref="ConcurrencyViolationException" />
		///  <exception cref="RepositoryValidationException" />	
		///  <exception cref="RepositoryFailureException" />
        public void Remove(int jobReportsID)
        {
		    JobReportsDeleteFactory deleteFactory = new JobReportsDeleteFactory();

			try
			{
				base.Remove<int>(deleteFactory, jobReportsID);
			}
			catch (SqlException ex) 
			{			
				HandleSqlException(ex, deleteFactory);
			}
		}

		#endregion       
        #region Save
        
		/// <summary>
		/// Replaces that row in the database that represents the provided 
		/// JobReports instance with the values of the provided instance.
		/// </summary>
		/// <param name="jobReports">A JobReports instance that will be used to 
		/// replace the existing row in the database.</param>
		///  <exception cref="ConcurrencyViolationException" />
		///  <exception cref="RepositoryValidationException" />
		///  <exception cref="RepositoryFailureException" />
		///   <remarks>Only a one level deep copy of the object is perfomed before saving.<br />
		///  This means that the scalar properties will be copied and references to Business Entities will be copied.<br />
		///  Collections of Business Entities will NOT be copied.</remarks>
        public void Save(JobReports jobReports)
        {
			JobReportsUpdateFactory updateFactory = new JobReportsUpdateFactory();
			
			try
			{
				// Save always passes null here, so updates through this method never join a
				// caller's transaction, unlike Add.
				Save(updateFactory, jobReports, null);
			}
			catch (SqlException ex) 
			{							
				HandleSqlException(ex, updateFactory);
			}			
		}
		#endregion

        #region Private Methods
        /// <summary>
        /// Turns a SqlException into one of the repository exceptions. It always throws and never
        /// returns normally.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            switch (ex.Number)
            {
                // 50000 is the number SQL Server gives errors raised with message text instead of
                // a message id, the form these procedures use to report validation and concurrency
                // failures.
                case SQLServer.ErrorCodes.SqlUserRaisedError: //Validation Exception (non-existing parent, primary key and etc)
                    switch (ex.State)
                    {
                        // State 1 means a validation failure; the text before the first colon is
                        // the parameter name and the next segment is the message, for example
                        // "jobID:Job does not exist" gives JobID and "Job does not exist".
                        case SQLServer.ErrorCodes.ValidationError:
                            //Errors[0].Message contains the error message prepended with parameter name and colon (for example: "dbParameterName:Error happened")
                            string[] errorMessageParts = ex.Errors[0].Message.Split(':');
                            throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorMessageParts[0]), errorMessageParts[1], ex);
                        // State 2 means a concurrency conflict; the full SQL message is kept.
                        case SQLServer.ErrorCodes.ConcurrencyViolationError:
                            throw new ConcurrencyViolationException(ex.Message, ex);
                    }
                    // Any other state under 50000 falls through to the general failure below.
                    break;
            }
            // Every other error number, and any unhandled state, is wrapped as a general failure
            // with the original exception as its inner exception.
            throw new RepositoryFailureException(ex);
        }
        #endregion
	}

}

namespace BraveNor.LIMS.DAL.DataAccess
{
    using BraveNor.LIMS.DAL.BusinessEntities;
    using System;
    using System.Data.SqlClient;
    using System.Collections.Generic;

    /// <summary>
    /// Repository specialization for working with JobWorkflowNodeAnalysis instances persistently.
    /// </summary>
    public sealed class JobWorkflowNodeAnalysisRepository : Repository<JobWorkflowNodeAnalysis>
    {
        #region Externally Callable Constructors
        
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        /// <param name="databaseName">
        /// Specific database name from configuration (can be null).
        /// </param>
        public JobWorkflowNodeAnalysisRepository(string databaseName) : base(databaseName)
   {
   }
   
        #endregion

        #region Externally Callable Methods

        /// <summary>
        /// Returns every row with no filter; the empty NullableIdentity only fills the generic
        /// identity slot.
        /// </summary>
        public List<JobWorkflowNodeAnalysis> GetAllFromJobWorkflowNodeAnalysis()
   {
      ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromJobWorkflowNodeAnalysisSelectionFactory();

      try
      {
         NullableIdentity identity = new NullableIdentity();
         
         return Find<NullableIdentity>(selectionFactory, new GetAllFromJobWorkflowNodeAnalysisFactory(), identity);
      }
      catch (SqlException ex)
      {
        // HandleSqlException always throws, so the empty list after the catch is returned only if
        // that rule changes.
        this.HandleSqlException(ex, selectionFactory);
      }

      return new List<JobWorkflowNodeAnalysis>();
   }

        /// <summary>
        /// Gets the JobWorkflowNodeAnalysis instance that matches the business criteria or null if an matching JobWorkflowNodeAnalysis instance cannot be found.
        /// </summary>
        /// <exception cref="RepositoryFailureException">
        /// An expected data access exception occurred.  See inner exception for details.
        /// </exception>

        public JobWorkflowNodeAnalysis GetJobWorkflowNodeAnalysisByJobWorkflowNodeAnalysisID(int JobWorkflowNodeAnalysisIDField)
   {
      ISelectionFactory<int> selectionFactory = new GetJobWorkflowNodeAnalysisByJobWorkflowNodeAnalysisIDSelectionFactory();
      try
      {
         // FindOne takes the key as it is; the entity factory decides how the returned row is
         // mapped.
         return FindOne<int>(selectionFactory, new GetJobWorkflowNodeAnalysisByJobWorkflowNodeAnalysisIDFactory(), JobWorkflowNodeAnalysisIDField);
      }
      catch (SqlException ex)
      {
        this.HandleSqlException(ex, selectionFactory);
      }
      
      // Reached only if HandleSqlException returns, which it never does as written.
      return new JobWorkflowNodeAnalysis();
   }

   /// <summary>
   /// Gets a generic container for all JobWorkflowNodeAnalysis instances that match the business criteria. The pagination, if specifed, should help minimize the amount of memory resources needed.
   /// </summary>
   /// <returns>
   /// A generic container with all matching JobWorkflowNodeAnalysis instances or empty container if none are found.
   /// </returns>
   /// <exception cref="RepositoryValidationException">
   /// Invalid value(s) supplied for business criteria.  See inner  exception for details.
   /// </exception>
   /// <exception cref="RepositoryFailureException">
   /// An expected data access exception occurred.  See inner exception for details.
   /// </exception>
   public List<JobWorkflowNodeAnalysis> GetJobWorkflowNodeAnalysisSearch(long? jobID, int? jobWorkflowNodeID, int? schemeID, int? locationID, int? currentPage, int? pageSize, string sortBy)
   {
      ISelectionFactory<GetJobWorkflowNodeAnalysisSearchIdentity> selectionFactory = new GetJobWorkflowNodeAnalysisSearchSelectionFactory();
      
      try
      {
        // Null filters and paging values are carried into the identity unchanged; how nulls are
        // treated is up to the selection factory and stored procedure.
        GetJobWorkflowNodeAnalysisSearchIdentity identity = new GetJobWorkflowNodeAnalysisSearchIdentity(jobID, jobWorkflowNodeID, schemeID, locationID, currentPage, pageSize, sortBy);
        
        return this.Find<GetJobWorkflowNodeAnalysisSearchIdentity>(selectionFactory, new GetJobWorkflowNodeAnalysisSearchFactory(), identity);
      }
      catch (SqlException ex)
      {
        this.HandleSqlException(ex, selectionFactory);
      }
      
      return new List<JobWorkflowNodeAnalysis>();
   }

   public void Add(JobWorkflowNodeAnalysis jobWorkflowNodeAnalysis)
   {
     // The insert factory is passed both as the command builder and as the name mapper, so
     // validation errors refer to its parameter names.
     JobWorkflowNodeAnalysisInsertFactory factory = new JobWorkflowNodeAnalysisInsertFactory();

      try
      {
         this.Add(factory, jobWorkflowNodeAnalysis);
      }
      catch (SqlException ex)
      {
        // Validation errors are mapped through the insert factory, so names unknown to it end in
        // an ArgumentException.
        HandleSqlException(ex, factory);
      }
   }
   
   public void Remove(int JobWorkflowNodeAnalysisID)
   {
     // The delete factory is also used as the name mapper, so it must implement
     // IDbToBusinessEntityNameMapper.
     IDeleteFactory<int> factory = new JobWorkflowNodeAnalysisDeleteFactory();
     
      try
      {
         this.Remove<int>(factory, JobWorkflowNodeAnalysisID);
      }
      catch (SqlException ex)
      {
        HandleSqlException(ex, factory);
      }
   }

   public void Save(JobWorkflowNodeAnalysis jobWorkflowNodeAnalysis)
   {

   JobWorkflowNodeAnalysisUpdateFactory factory = new JobWorkflowNodeAnalysisUpdateFactory();

      try
      {
         this.Save(factory, jobWorkflowNodeAnalysis);
      }
      catch (SqlException ex)
      {
        this.HandleSqlException(ex, factory);
      }
   }
   
   /// <summary>
   /// Always throws; callers rely on that and place unreachable fallbacks after it.
   /// </summary>
   private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
   {
     // Error number 50000 marks a user-raised error from the stored procedures; State then selects
     // which exception to throw.
     if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
     {
       switch (ex.State)
       {
         case SQLServer.ErrorCodes.ValidationError: // validation exception
             // The first error message is expected as "parameterName:message"; text without a
             // colon makes tokens[1] throw IndexOutOfRangeException, and any extra colons cut the
             // message at the second one.
             string[] tokens = ex.Errors[0].Message.Split(':');
             throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(tokens[0]), tokens[1], ex);
         // State 2 reports a concurrency conflict and is passed on with the database message
         // unchanged.
         case SQLServer.ErrorCodes.ConcurrencyViolationError: // concurrency issue
             throw new ConcurrencyViolationException(ex.Message, ex);
       }
     }
     
     // Any other number or state, including 50000 with an unknown state, becomes a general
     // repository failure.
     throw new RepositoryFailureException(ex);
   }
        #endregion
  }
}

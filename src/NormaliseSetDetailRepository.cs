using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{    
    /// <summary>		
    /// This is the class for NormaliseSetDetailRepository data access component . 
    /// This component handles the methods related to manipulation of data and call methods defined in the data factories.
    /// This component interacts with sql database via Enterprise Library Data.
    /// </summary>		
	
    public  sealed class NormaliseSetDetailRepository: Repository<NormaliseSetDetail>
	{           
        private string databaseName;
       /// <summary>		
       /// Constructor for  NormaliseSetDetailRepository data access component, with parameter as database name (of type string).
       /// This component interacts with sql database via Enterprise Library Data.
       /// </summary>
		public NormaliseSetDetailRepository(string databaseName) : base(databaseName)
		{
            this.databaseName = databaseName;
		}
		 /// <summary>
		 /// The GetAllFromNormaliseSetDetail method is to get the NormaliseSetDetail details from normalisesetdetail table.
		 /// </summary>
		 public List<NormaliseSetDetail> GetAllFromNormaliseSetDetail()
		 {
            // The factory is made outside the try so the catch can pass it to HandleSqlException
            // as the name mapper.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromNormaliseSetDetailSelectionFactory();
			try
			{
               var nullableIdentity = new NullableIdentity();
               return Find<NullableIdentity>(selectionFactory,new GetAllFromNormaliseSetDetailFactory(), nullableIdentity, null); 
			}
			catch (SqlException sqlException)
			{
                // HandleSqlException always throws, so the empty list below is only there to
                // satisfy the compiler.
                HandleSqlException(sqlException, selectionFactory);
			}
			return new List<NormaliseSetDetail>();
		 }
		 /// <summary>
		 /// The GetNormaliseSetDetailByNormaliseSetDetailID method is to get the NormaliseSetDetail details by passing unique ID NormaliseSetDetailID.
		 /// </summary>
		 public NormaliseSetDetail GetNormaliseSetDetailByNormaliseSetDetailID(int normaliseSetDetailIDField)
		 {
            ISelectionFactory<int> selectionFactory = new GetNormaliseSetDetailByNormaliseSetDetailIDSelectionFactory();
			try
			{
               return FindOne<int>(selectionFactory,new GetNormaliseSetDetailByNormaliseSetDetailIDFactory(), normaliseSetDetailIDField, null); 
			}
			catch (SqlException sqlException)
			{
                HandleSqlException(sqlException, selectionFactory);
			}
			// Reached only if the handler returns, which it never does; it is not a sign that
			// nothing was found.
			return new NormaliseSetDetail();
		 }
		 /// <summary>
		 /// The GetNormaliseSetDetailByNormaliseSetID method is to get the NormaliseSetDetail details by passing NormaliseSetID.
		 /// </summary>
		 public List<NormaliseSetDetail> GetNormaliseSetDetailByNormaliseSetID(int normaliseSetID)
		 {
            ISelectionFactory<int> selectionFactory = new GetNormaliseSetDetailByNormaliseSetIDSelectionFactory();
			try
			{
               // The all-rows factory is reused here, so this procedure must return the same
               // columns as GetAllFromNormaliseSetDetail.
               return Find<int>(selectionFactory,new GetAllFromNormaliseSetDetailFactory(), normaliseSetID, null); 
			}
			catch (SqlException sqlException)
			{
                HandleSqlException(sqlException, selectionFactory);
			}
			return new List<NormaliseSetDetail>();
		 }
		/// <summary>
		/// The Add method is to insert NormaliseSetDetail entity into the normalisesetdetail table.
		/// </summary>
		public void Add(NormaliseSetDetail normaliseSetDetail)
		{
		    var insertFactory = new NormaliseSetDetailInsertFactory();
			try
			{
                // The null passed on is the last argument of the base method, whose meaning is
                // defined in the base repository.
                this.Add(insertFactory, normaliseSetDetail, null);
			}
			catch (SqlException sqlException)
			{
                HandleSqlException(sqlException, insertFactory);
			}
		}
		/// <summary>
		/// Remove method is to delete the specific details based ON NormaliseSetDetailID.
		/// </summary>
		public void Remove(int normaliseSetDetailID)
		{
            IDeleteFactory<int> deleteFactory = new NormaliseSetDetailDeleteFactory();
			try
			{
               Remove<int>(deleteFactory, normaliseSetDetailID, null);
			}
			catch (SqlException sqlException)
			{
                HandleSqlException(sqlException, deleteFactory);
			}
		}
		/// <summary>
		/// Save method is to Update the specific NormaliseSetDetail entity into the normalisesetdetail table.
		/// </summary>	
		public void Save(NormaliseSetDetail normaliseSetDetail)
		{
            var updateFactory = new NormaliseSetDetailUpdateFactory();
			try
			{
                this.Save(updateFactory, normaliseSetDetail, null);
			}
			catch (SqlException sqlException)
			{
                HandleSqlException(sqlException, updateFactory);
			}
		}
		 /// <summary>
		 /// The GetNormaliseSetDetailSearch method is to Retrieve the normaliseSetDetails for the search criteria.
		 /// </summary>
		 public List<NormaliseSetDetail> GetNormaliseSetDetailSearch(System.Nullable<System.Boolean> include,System.Nullable<System.Int32> normaliseSetID,System.Nullable<System.Int32> flags,System.Nullable<System.Int32> flagsOperator,System.String elementSymbol,System.String equation,System.Nullable<System.Int32> currentPage,System.Nullable<System.Int32> pageSize,System.String sortBy)
		 {
            ISelectionFactory<GetNormaliseSetDetailSearchIdentity> selectionFactory = new GetNormaliseSetDetailSearchSelectionFactory();
			try
			{
               var identity = new GetNormaliseSetDetailSearchIdentity(include,
normaliseSetID,
flags,
flagsOperator,
elementSymbol,
equation,
currentPage,
pageSize,
sortBy);
               // The search factory reads RCount, which the other reads do not, so only the search
               // procedure's result set can be used here.
               return Find<GetNormaliseSetDetailSearchIdentity>(selectionFactory,new GetNormaliseSetDetailSearchFactory(), identity, null); 
			}
			catch (SqlException sqlException)
			{
                HandleSqlException(sqlException, selectionFactory);
			}
			return new List<NormaliseSetDetail>();
		 }
        /// <summary>
       /// Handles the exception.
       /// </summary>
		private void HandleSqlException (SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
            // 50000 is the number SQL Server gives errors raised with a message string, so only
            // those are treated as custom errors.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
                switch (ex.State)
                {
                    // State 1 means a validation error; the message must look like
                    // "parameterName:text", for example "flags:must be positive" gives property
                    // Flags and text "must be positive".
                    case SQLServer.ErrorCodes.ValidationError:
                        // A message with no colon leaves one element, so errorMessage[1] throws
                        // IndexOutOfRangeException; only the first colon splits the text, and
                        // anything after a second colon is lost.
                        var errorMessage = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorMessage[0]),errorMessage[1],ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // State 2 means a concurrency conflict, raised by the procedure when the
                        // row changed or is gone.
                        throw new ConcurrencyViolationException(ex.Message,ex);
                }
            // Every other number or state, including 50000 with another state, is wrapped as a
            // general failure.
            throw new RepositoryFailureException(ex);
		}
	}
}

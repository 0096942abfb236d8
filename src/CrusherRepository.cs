using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Each public operation builds its own factory and passes it to HandleSqlException, so errors
	/// are mapped to field names using the parameter names of the operation that failed.
	/// </summary>
	public sealed class CrusherRepository :
		Repository<Crusher>
	{
		private string databaseName;
		
		public CrusherRepository(string databaseName) : base(databaseName)
		{
            this.databaseName = databaseName;
		} // Constructor.

        /// <summary>
        /// Gets all Crusher entities.
        /// </summary>
        /// <returns>List of Crusher entities.</returns>
        public List<Crusher> GetAllFromCrusher()
        {
            // The factory is created outside the try so the catch block can use it as the name
            // mapper.
            ISelectionFactory<NullableIdentity> selectFactory = new GetAllFromCrusherSelectionFactory();
            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                return Find(selectFactory, new GetAllFromCrusherFactory(), nullableIdentity);
            }
            catch (SqlException ex)
            {
                // HandleSqlException always throws, so the empty list below is returned only if
                // that ever changes.
                HandleSqlException(ex, selectFactory);
            }
            return new List<Crusher>();
        }

        /// <summary>
        /// Gets the Crusher with the given Id.
        /// </summary>
        /// <returns>Crusher entity.</returns>
        public Crusher GetCrusherByCrusherID(int crusherIDField)
        {
            ISelectionFactory<int> selectFactory = new GetCrusherByCrusherIDSelectionFactory();
            try
            {
                // The identity is passed as given; nothing checks for zero or negative values
                // before the call.
                return FindOne(selectFactory, new GetCrusherByCrusherIDFactory(), crusherIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectFactory);
            }
            // This line is reached only if HandleSqlException returns, and it never does.
            return new Crusher();
        }

        public void Add(Crusher crusher)
		{
			CrusherInsertFactory insertFactory = new CrusherInsertFactory();
			try 
			{
			// The base Add is expected to run the insert and then call SetNewID, so the entity
			// carries its new CrusherID afterwards.
			base.Add(insertFactory, crusher);
			} // TRY.
			catch (SqlException e)
			{
				HandleSqlException(e, insertFactory);
			} // CATCH.
		} // Add().
		
		public void Remove(int crusherID)
		{
			IDeleteFactory<int> deleteFactory = new CrusherDeleteFactory();
			try 
			{
				base.Remove(deleteFactory, crusherID);
			} // TRY.
			catch (SqlException e)
			{
				HandleSqlException(e, deleteFactory);
			} // CATCH.
		} // Remove().
		
		public void Save(Crusher crusher)
		{
			CrusherUpdateFactory updateFactory = new CrusherUpdateFactory();
			try
			{
				base.Save(updateFactory, crusher);
			} // TRY.
			catch (SqlException e)
			{
				HandleSqlException(e, updateFactory);
			} // CATCH.
		} // Save().
        /// <summary>
        /// Searches Crusher entities by the given criteria.
        /// </summary>
        /// <returns>List of Crusher entities.</returns>
        public List<Crusher> GetCrusherSearch(bool? active, int? locationID, string crusherName, string crusherDescription, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetCrusherSearchIdentity> selectFactory = new GetCrusherSearchSelectionFactory();
            try
            {
                // Arguments are handed to the identity unchanged; null means whatever
                // GetCrusherSearch makes of a missing value.
                GetCrusherSearchIdentity autoNumberProcessIdentity =
                    new GetCrusherSearchIdentity(active, locationID, crusherName, crusherDescription, currentPage, pageSize, sortBy);
                return Find(selectFactory, new GetCrusherSearchFactory(), autoNumberProcessIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectFactory);
            }
            return new List<Crusher>();
        }
        ///<summary>
        /// Translates SQL exceptions into LIMS Repository Exceptions.
        ///</summary>
        ///<param name="ex">The exception to translate.</param>
        ///<param name="mapper">The factory instance that provides the V to O mapping.</param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // 50000 is the error number SQL Server assigns to RAISERROR with a custom message
            // string, which is how the stored procedures signal these cases.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // State 1 is a custom State we defined in our stored procs to be a validation error.
                if (ex.State == SQLServer.ErrorCodes.ValidationError)
                {
                    // The message must have the form "parameterName:text"; without a colon, index
                    // 1 is out of range and an IndexOutOfRangeException replaces the SQL error.
                    string[] dbParameterNameAndMessage = ex.Errors[0].Message.Split(':');
                    // Any colons in the text after the first are cut off, because only element 1
                    // of the split is kept.
                    throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(dbParameterNameAndMessage[0]), dbParameterNameAndMessage[1], ex);
                }
                // State 2 is a custom State we defined in our stored procs to be a view constraint violation.
                else if (ex.State == SQLServer.ErrorCodes.ConcurrencyViolationError)
                {
                    throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Every other number or state, including 50000 with an unknown state, becomes a
            // general repository failure wrapping the original exception.
            throw new RepositoryFailureException(ex);
        } // HandleSqlException()
    } // class
} // namespace

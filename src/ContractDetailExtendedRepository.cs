using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Represents a repository for data operations of ContractDetailExtended entity.This includes the standard CRUD operations
	/// </summary>
	public sealed class ContractDetailExtendedRepository : Repository<ContractDetailExtended>
	{
		/// <summary>
		/// Initialises the instance.
		/// </summary>
		/// <param name="databaseName">Name of the database to operate with.</param>
		public ContractDetailExtendedRepository(string databaseName)
			: base(databaseName)
		{
		}
		
		/// <summary>
		/// Retrieves All ContractDetailExtended of the ContractDetailExtended
		/// </summary>
		/// <returns>List containing the ContractDetailExtended object.</returns>
		public List<ContractDetailExtended> GetAllFromContractDetailExtended()
		{
			// The factory is declared outside the try block so that the catch can pass it to
			// HandleSqlException as the name mapper.
			ISelectionFactory <NullableIdentity>factory = new GetAllFromContractDetailExtendedSelectionFactory ();
			try
			{
				NullableIdentity nullableIdentity = new NullableIdentity();
				// NullableIdentity carries no criteria; it exists only to satisfy the generic Find
				// signature.
				return Find(factory,  new GetAllFromContractDetailExtendedFactory (), nullableIdentity);
			}
			catch (SqlException ex)
			{
				// HandleSqlException always throws, so the return after the catch is reached only
				// when Find returns normally, which means it is never actually reached.
				HandleSqlException(ex, factory);
			}
			return new List<ContractDetailExtended>();
		}
		/// <summary>
		/// Retrieves ContractDetailExtended of the ContractDetailExtended
		/// By Specifying the ContractDetailExtended Identity
		/// </summary>
		/// <param name="ContractDetailExtendedIDField">The ContractDetailExtendedID Identifier.</param>
		/// <returns>Instance of <see cref="ContractDetailExtended"/>.</returns>
		public ContractDetailExtended GetContractDetailExtendedByContractDetailExtendedID(int ContractDetailExtendedIDField)
		{
			ISelectionFactory<int> factory = new GetContractDetailExtendedByContractDetailExtendedIDSelectionFactory();
            try
            {
                // When no row matches, the result depends on FindOne in the base Repository, which
                // is not defined here.
                return FindOne(factory, new GetContractDetailExtendedByContractDetailExtendedIDFactory(), ContractDetailExtendedIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
            // Like the other fallbacks, this return exists only to satisfy the compiler;
            // HandleSqlException never returns.
            return new ContractDetailExtended();		}
		
		/// <summary>
		/// Retrieves ContractDetailExtended of the ContractDetailExtended
		/// By Specifying the ContractDetailExtended Identity
		/// </summary>
		/// <param name="contractDetailExtendedID">The contractDetailExtendedID Identifier.</param>
		/// <param name="contractID">The contractID Identifier.</param>
		/// <param name="belongsTo">The belongsTo Identifier.</param>
		/// <param name="recordID">The recordID Identifier.</param>
		/// <param name="sequenceNo">The sequenceNo Identifier.</param>
		/// <param name="active">The active Identifier.</param>
		/// <param name="currentPage">The value of the current page index to retrieve.</param>
		/// <param name="pageSize">The value of the total number of records to be retrieved per page.</param>
		/// <param name="sortBy">The order by expression of the ContractDetailExtended.</param>
		/// <returns>A List of ContractDetailExtended objects.</returns>
		public List<ContractDetailExtended> GetContractDetailExtendedSearch(int? contractDetailExtendedID, int? contractID, string belongsTo, string recordID, short? sequenceNo, bool? active, int? currentPage, int? pageSize, string sortBy)
		{
			ISelectionFactory <GetContractDetailExtendedSearchIdentity>factory = new GetContractDetailExtendedSearchSelectionFactory ();
			try
			{
				// Null filters are passed through unchanged; how a null criterion, page or sort is
				// treated is decided by the GetContractDetailExtendedSearch procedure.
				GetContractDetailExtendedSearchIdentity getContractDetailExtendedSearchIdentity = new GetContractDetailExtendedSearchIdentity (contractDetailExtendedID, contractID, belongsTo, recordID, sequenceNo, active, currentPage, pageSize, sortBy);
				return Find(factory,  new GetContractDetailExtendedSearchFactory (), getContractDetailExtendedSearchIdentity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
			return new List<ContractDetailExtended>();
		}
		
		/// <summary>
		/// Adds the specified ContractDetailExtended object.
		/// </summary>
		/// <param name="contractDetailExtended">The contractDetailExtended object to be added to the database.</param>
		public void Add(ContractDetailExtended contractDetailExtended)
		{
			ContractDetailExtendedInsertFactory factory = new ContractDetailExtendedInsertFactory();
			try
			{
				// On success the insert factory's SetNewID writes the generated identity back into
				// this same object.
				Add(factory, contractDetailExtended);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
		}
		
		/// <summary>
		/// Removes the specified ContractDetailExtended object.
		/// </summary>
		/// <param name="ContractDetailExtendedID">The contractDetailExtendedID of ContractDetailExtended object to be remove from the database.</param>
		public void  Remove(int ContractDetailExtendedID)
		{
			IDeleteFactory<int> factory = new ContractDetailExtendedDeleteFactory();
			try
			{
				// A SQL error is mapped through the delete factory, so validation messages must
				// use the parameter names that the delete factory knows.
				Remove(factory, ContractDetailExtendedID);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
		}
		
		/// <summary>
		/// Saves /Updates the specified ContractDetailExtended object.
		/// </summary>
		/// <param name="contractDetailExtended">The contractDetailExtended object to be saved to the database.</param>
		public void Save(ContractDetailExtended contractDetailExtended)
		{
			ContractDetailExtendedUpdateFactory factory = new ContractDetailExtendedUpdateFactory();
			try
			{
				Save(factory, contractDetailExtended);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
		}
		
		/// <summary>
		/// Process the ContractDetailExtended XMLs.
		/// </summary>
		/// <param name="itemXML">The XML string of ContractDetailExtended</param>
		/// <returns>List of the processed ContractDetailExtended objects with their ActionRequired</returns>
		public List<ContractDetailExtended> ProcessManyContractDetailExtendedXML(string itemXML)
		{
			ISelectionFactory <string>factory = new ProcessManyContractDetailExtendedXMLSelectionFactory ();
			try
			{
				// The result rows carry ActionRequired, which the XML factory reads for each
				// processed item.
				return Find(factory,  new ProcessManyContractDetailExtendedXMLFactory (), itemXML);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
			return new List<ContractDetailExtended>();
		}

		/// <summary>
		/// Error 50000 is the number SQL Server assigns to a RAISERROR that carries a custom
		/// message; the State value then picks the kind of exception. Every path ends in a throw.
		/// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
                // Any state other than 1 or 2 falls through to the generic
                // RepositoryFailureException.
                switch (ex.State)
				{
					//Throw data validation exception
					case SQLServer.ErrorCodes.ValidationError:
						// The message must look like "parameter:text"; without a colon,
						// errorAttributes[1] raises an IndexOutOfRangeException instead of the
						// intended validation error. Any text after a second colon is dropped.
						string[] errorAttributes = ex.Errors[0].Message.Split(':');
						// The first part goes through the factory's mapper, so it must match one
						// of that factory's parameter names, otherwise the mapper raises an
						// ArgumentException.
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorAttributes[0]), errorAttributes[1], ex);

					//Throw Concurrency Exception
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}
			throw new RepositoryFailureException(ex);
		}
	}
}

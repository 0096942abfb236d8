/*
 * Gives callers typed operations on MasterConfigType records: list all, fetch by ID, paged search,
 * add, remove, save, and a batch call that sends XML. Each public method creates the factory for
 * its stored procedure and hands it to the matching Repository base method. On SqlException it
 * passes that same factory to HandleSqlException as the name mapper. HandleSqlException always
 * throws, so a database failure reaches the caller as a repository exception.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
	 /// <summary>
	/// MasterConfigTypeRepository repository.
	/// </summary>
	public sealed class MasterConfigTypeRepository : Repository<MasterConfigType>
	{
		#region Constructors
		/// <summary>
		/// Creates an instance of MasterConfigTypeRepository with a connection string specification.
		/// </summary>
		/// <param name="databaseName">The repository's connection string specification block to use.</param>
		public MasterConfigTypeRepository(String databaseName)
			: base(databaseName)
		{
		}
		#endregion
		/// <summary>
		/// Passes a fresh NullableIdentity because the get-all selection factory takes no real key.
		/// </summary>
		public List<MasterConfigType> GetAllFromMasterConfigType()
		{
			ISelectionFactory<NullableIdentity> factory = new GetAllFromMasterConfigTypeSelectionFactory();
			try
			{
				NullableIdentity nullableIdentity   = new NullableIdentity();
				return Find(factory, new GetAllFromMasterConfigTypeFactory(), nullableIdentity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
			return new List<MasterConfigType>();

		}
		/// <summary>
		/// Uses FindOne, so the result is a single entity built by the by-ID factory.
		/// </summary>
		public MasterConfigType GetMasterConfigTypeByMasterConfigTypeID(int MasterConfigTypeIDField)
		{
			ISelectionFactory<int> factory = new GetMasterConfigTypeByMasterConfigTypeIDSelectionFactory();
			try
			{
				return FindOne(factory, new GetMasterConfigTypeByMasterConfigTypeIDFactory(), MasterConfigTypeIDField);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
			return new MasterConfigType();

		}
		public List<MasterConfigType> GetMasterConfigTypeSearch(Int32? masterConfigTypeID,String name,String description,Boolean? active,Int32? currentPage,Int32? pageSize,String sortBy)
		{
			ISelectionFactory<GetMasterConfigTypeSearchIdentity> factory = new GetMasterConfigTypeSearchSelectionFactory();
			try
			{
				// Arguments are packed in the identity constructor's order. Swapping two
				// same-typed arguments, such as name and description, would send each value to the
				// other's parameter without any error.
				GetMasterConfigTypeSearchIdentity getmasterconfigtypesearchIdentity   = new GetMasterConfigTypeSearchIdentity(masterConfigTypeID,name,description,active,currentPage,pageSize,sortBy);
				return Find(factory, new GetMasterConfigTypeSearchFactory(), getmasterconfigtypesearchIdentity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
			return new List<MasterConfigType>();

		}
		/// <summary>
		/// Add MasterConfigType to the database, using the provided MasterConfigType's state.
		/// </summary>
		/// <param name="masterConfigType">MasterConfigType providing state.</param>
		public void Add(MasterConfigType masterConfigType)
		{
			MasterConfigTypeInsertFactory factory = new MasterConfigTypeInsertFactory();

			try
			{
				// This two-argument call resolves to the base Repository Add that takes a factory,
				// not to this method.
				Add(factory, masterConfigType);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
		}
		/// <summary>
		/// Remove MasterConfigType from the database.
		/// </summary>
		/// <param name="MasterConfigTypeID">The ID of the MasterConfigType to remove.</param>
		public void Remove(int MasterConfigTypeID)
		{
			IDeleteFactory<int> factory = new MasterConfigTypeDeleteFactory();

			try
			{
				// this.Remove with two arguments calls the base overload, not this one.
				this.Remove(factory, MasterConfigTypeID);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
		}
		/// <summary>
		/// Save MasterConfigType to the database.
		/// </summary>
		/// <param name="masterConfigType">The MasterConfigType to save.</param>
		public void Save(MasterConfigType masterConfigType)
		{
			MasterConfigTypeUpdateFactory factory = new MasterConfigTypeUpdateFactory();

			try
			{
				Save(factory, masterConfigType);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
		}
		public List<MasterConfigType> ProcessManyMasterConfigTypeXML(String itemXML)
		{
			ISelectionFactory<String> factory = new ProcessManyMasterConfigTypeXMLSelectionFactory();
			try
			{
				
				// The XML string goes to the procedure as-is, and the rows it returns are mapped
				// by ProcessManyMasterConfigTypeXMLFactory.
				return Find(factory, new ProcessManyMasterConfigTypeXMLFactory(), itemXML);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
			return new List<MasterConfigType>();

		}
		/// <summary>
		/// Only user-raised errors are translated. A validation state needs a message shaped
		/// "parameter:text": "name:Name is required" becomes a RepositoryValidationException for
		/// property "Name" with text "Name is required". The message must contain a colon, and
		/// anything after a second colon is dropped. A parameter name the mapper does not know
		/// throws ArgumentException instead. A concurrency state becomes
		/// ConcurrencyViolationException, and every other state or error number falls through to
		/// RepositoryFailureException.
		/// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch (ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError:
						string[] errors = ex.Errors[0].Message.Split(':');
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errors[0]), errors[1], ex);
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}

			throw new RepositoryFailureException(ex);
		}
	}
}

using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	///		Summary description for AssetSubTypeRepository.
	/// </summary>
	public sealed class AssetSubTypeRepository : Repository<AssetSubType>
	{
		#region Constructor

		/// <summary>
		///		Initializes an Instance of AssetSubTypeRepository.
		/// </summary>
		public AssetSubTypeRepository(string databaseName) : base(databaseName)
		{
		}
		#endregion

		#region Find Queries

		#region Find All Queries

		/// <summary>
		/// Gets all AssetSubTypes in the data store
		/// </summary>
		/// <returns></returns>
		public List<AssetSubType> GetAllFromAssetSubType()
		{
			// The factory is created outside the try block so the catch can still pass it to
			// HandleSqlException as the error-name mapper.
			ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromAssetSubTypeSelectionFactory();
			try
			{
				NullableIdentity nullableIdentity = new NullableIdentity();
				return Find(selectionFactory, new GetAllFromAssetSubTypeFactory(), nullableIdentity);
			}
			catch (SqlException ex)
			{
				// HandleSqlException always throws, so the return below is reached only in theory
				// and is there to satisfy the compiler.
				HandleSqlException(ex, selectionFactory);
			}
			// This line cannot be reached at run time, because HandleSqlException throws on every
			// path.
			return new List<AssetSubType>();
		}

		#endregion

		#region Find By Queries
		/// <summary>
		/// Gets a AssetSubType in the data store by searching against <see name="AssetSubTypeIDField" />
		/// </summary>
		/// <param name="AssetSubTypeIDField">AssetSubTypeIDField</param>
		/// <returns></returns>
		public AssetSubType GetAssetSubTypeByAssetSubTypeID(int AssetSubTypeIDField)
		{
			ISelectionFactory<Int32> selectionFactory = new GetAssetSubTypeByAssetSubTypeIDSelectionFactory();
			try
			{
				// FindOne takes the ID as the selection identity. What it returns when no row
				// matches is decided by the base Repository.
				return FindOne(selectionFactory, new GetAssetSubTypeByAssetSubTypeIDFactory(), AssetSubTypeIDField);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			// This line is never reached, because HandleSqlException always throws. A failed
			// lookup raises an exception and never returns an empty entity.
			return new AssetSubType();
		}

		/// <summary>
		/// Gets all AssetSubTypes in the data store matching the criteria
		/// </summary>
		/// <param name="assetSubTypeID">Search Criteria for AssetSubTypeID</param>
		/// <param name="assetSubTypeName">Search Criteria for AssetSubTypeName</param>
		/// <param name="assetTypeID">Search Criteria for AssetTypeID</param>
		/// <param name="active">Search Criteria for Active</param>
		/// <param name="flags">Search Criteria for Flags</param>
		/// <param name="currentPage">Search Criteria for CurrentPage</param>
		/// <param name="pageSize">Search Criteria for PageSize</param>
		/// <param name="sortBy">Search Criteria for SortBy</param>
		/// <returns></returns>
		public List<AssetSubType> GetAssetSubTypeSearch(int? assetSubTypeID, 
			string assetSubTypeName, 
			int? assetTypeID, 
			bool? active, 
			int? flags, 
			int? currentPage, 
			int? pageSize, 
			string sortBy)
		{
			ISelectionFactory<GetAssetSubTypeSearchIdentity> selectionFactory = new GetAssetSubTypeSearchSelectionFactory();
			try
			{

				// The identity constructor takes flags before assetTypeID, which is not the order
				// of this method's parameters. Keep the positional arguments in step with that
				// signature, or the two int? values will be swapped.
				GetAssetSubTypeSearchIdentity getAssetSubTypeSearchIdentity =  new GetAssetSubTypeSearchIdentity(assetSubTypeID, assetSubTypeName, flags, assetTypeID, active, currentPage, pageSize, sortBy);

				// Null criteria are passed through unchanged, and the stored procedure decides how
				// a null filter, page or sort is treated.
				return Find(selectionFactory, new GetAssetSubTypeSearchFactory(), getAssetSubTypeSearchIdentity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			return new List<AssetSubType>();
		}
		/// <summary>
		/// Gets all AssetSubTypes in the data store matching the criteria
		/// </summary>
		/// <param name="itemXML">Search Criteria for XML</param>
		/// <returns></returns>
		public List<AssetSubType> ProcessManyAssetSubTypeXML(string itemXML)
		{
			ISelectionFactory<String> selectionFactory = new ProcessManyAssetSubTypeXMLSelectionFactory();
			try
			{
				// The XML string is handed to the procedure as is. Each row it returns becomes an
				// entity, including the ActionRequired column.
				return Find(selectionFactory, new ProcessManyAssetSubTypeXMLFactory(), itemXML);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			return new List<AssetSubType>();
		}
		#endregion
		#endregion
		#region Insert
		/// <summary>
		///		Inserts a new instance of AssetSubType into the database
		/// </summary>
		/// <param name="assetSubType">The instance of AssetSubType to add</param>
		/// <exception cref="RepositoryException">
		///		Thrown if the inserted instance does not pass the validation criteria.
		/// </exception>
		/// <exception cref="RepositoryFailureException">
		///		Thrown if there was general failure inserting the instance in the database
		/// </exception>
		public void Add(AssetSubType assetSubType)
		{

			AssetSubTypeInsertFactory factory = new AssetSubTypeInsertFactory();
			try
			{
				// Calls the base Add, which runs the insert command and then has the factory write
				// the new ID back into assetSubType.
				Add(factory, assetSubType);			
			}
			catch(SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
		}
		#endregion
		#region Delete
		#region Remove
		/// <summary>
		///		Removes a AssetSubType from the database
		/// </summary>
		/// <param name="AssetSubTypeID"></param>
		/// <exception cref="RepositoryValidationException">
		///		Thrown if the deleted instance does not pass the validation criteria.
		/// </exception>
		/// <exception cref="RepositoryFailureException">
		///		Thrown if there was general failure deleting the instance in the database
		/// </exception>
		public void Remove(int AssetSubTypeID)
		{
			IDeleteFactory<Int32> factory = new AssetSubTypeDeleteFactory();
			try
			{
				// Calls the base Remove with the delete factory, so delete failures go through the
				// same error mapping as the other operations.
				Remove(factory, AssetSubTypeID);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
		}
		#endregion
		#endregion
		#region Update

		/// <summary>
		///		Saves the updated instance of AssetSubType into the database
		/// </summary>
		/// <param name="assetSubType">The AssetSubType instance used as the filter criteria to update the corresponding row</param>
		/// <exception cref="RepositoryConcurrencyException">
		///		Thrown if the saved instance has been modified or deleted by another user since the instance was retrieved.
		///</exception>
		///<exception cref="RepositoryValidationException">
		///		Thrown if the saved instance does not pass the validation criteria.
		///		</exception>
		///<exception cref="RepositoryFailureException">
		///		Thrown if there was general failure exception the saving the AssetSubType instance in the database
		///		</exception>
		public void Save(AssetSubType assetSubType)
		{
			AssetSubTypeUpdateFactory factory = new AssetSubTypeUpdateFactory();
			try
			{
				// Calls the base Save. Concurrency conflicts are reported by the procedure as
				// error 50000 with state 2.
				Save(factory, assetSubType);
			}
			catch(SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
		}
		#endregion
		#region Exception Handling
		/// <summary>
		///		Handles the exception been thrown from the executing the command by analyzing the
		///		specific error number and raising the corresponding <seealso cref="RepositoryException" />
		/// </summary>
		/// <param name="ex"></param>
		/// <param name="mapper"></param>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			// Number 50000 is the one SQL Server gives to a RAISERROR that uses a message string.
			// The State value then tells validation failures apart from concurrency failures.
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				// Our User Defined Exception
				switch (ex.State)
				{
					// The message must take the form "parameterName:message", for example
					// "flags:must be positive". values[0] is then mapped to a property name, and
					// values[1] becomes the validation text. If the message has no colon,
					// values[1] throws IndexOutOfRangeException.
					case SQLServer.ErrorCodes.ValidationError:
						// Validation Exception
						string[] values = ex.Errors[0].Message.Split(new char[]{':'});
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(values[0]), values[1], ex);
					// Any other state with number 50000 falls through to the general failure
					// below.
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						// Concurrency Exception
						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}
			// General Error
			throw new RepositoryFailureException(ex);
		}
		#endregion
	}
}

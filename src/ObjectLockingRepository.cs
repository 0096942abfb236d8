/*
 * Exposes ObjectLocking reads and writes over the base Repository. Each public method creates the
 * matching command factory, hands it with a domain object factory or entity to a base Find,
 * FindOne, Add, Remove or Save, and catches SqlException. HandleSqlException turns a caught error
 * into a validation, concurrency or general repository exception. It uses the factory as an
 * IDbToBusinessEntityNameMapper to name the offending property.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using BraveNor.LIMS.DAL.BusinessEntities;
using Bravenor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
  /// <summary>
  /// Repository for commonly executed tasks.
  /// </summary>
	public sealed class ObjectLockingRepository : Repository<ObjectLocking>
	{
		#region Instance Methods

		/// <summary>
		/// The database name is passed unchanged to the base Repository constructor.
		/// </summary>
		public ObjectLockingRepository(string databaseName)
			: base(databaseName)
		{
		}

		public System.Collections.Generic.List<ObjectLocking> GetAllFromObjectLocking()
		{
			var selectionFactory = new GetAllFromObjectLockingSelectionFactory();

			try
			{
				var NullableIdentityField = new NullableIdentity();

				// The selection factory builds the command from the empty NullableIdentity, and
				// GetAllFromObjectLockingFactory turns result rows into entities.
				return Find(selectionFactory, new GetAllFromObjectLockingFactory(), NullableIdentityField);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

			// Every path in HandleSqlException throws, so a caught SqlException never reaches this
			// return.
			return new System.Collections.Generic.List<ObjectLocking>();
		}

		public List<ObjectLocking> GetManyObjectLockingsByField(string xmlFields, string searchField, string extraParameter = "")
		{
			var selectionFactory = new GetManyByIDSSelectionFactory();

			try
			{
				// The generic GetManyByIDSSelectionFactory gets the procedure name
				// "GetManyObjectLockingsByField" inside its identity. Rows are read with the
				// search factory, so that procedure's result set needs an RCount column.
				var getManyByIDSSearchIdentity = new GetManyByIDSSearchIdentity(xmlFields, searchField, "GetManyObjectLockingsByField", extraParameter);

				return Find(selectionFactory, new GetObjectLockingSearchFactory(), getManyByIDSSearchIdentity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

			return new System.Collections.Generic.List<ObjectLocking>();
		}

		public ObjectLocking GetObjectLockingByRecordID(long RecordIDField)
		{
			var selectionFactory = new GetObjectLockingByRecordIDSelectionFactory();

			try
			{

				// The record ID is the identity itself, because
				// GetObjectLockingByRecordIDSelectionFactory implements ISelectionFactory of long.
				return FindOne(selectionFactory, new GetObjectLockingByRecordIDFactory(), RecordIDField);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

			return new ObjectLocking();
		}

		public List<ObjectLocking> GetObjectLockingSearch(string belongsTo, long? recordID, string programName, bool? isLocked, string lockedBy, DateTime? lockedOn, int? currentPage, int? pageSize, string sortBy)
		{
			var selectionFactory = new GetObjectLockingSearchSelectionFactory();

			try
			{
				// All nine arguments go into the identity in constructor order. Null filters are
				// kept as null and sent to the procedure that way.
				var getObjectLockingSearchIdentity = new GetObjectLockingSearchIdentity(belongsTo, recordID, programName, isLocked, lockedBy, lockedOn, currentPage, pageSize, sortBy
				);

				return Find(selectionFactory, new GetObjectLockingSearchFactory(), getObjectLockingSearchIdentity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

			return new System.Collections.Generic.List<ObjectLocking>();
		}

		public void Add(ObjectLocking objectLocking)
		{
			var insertFactory = new ObjectLockingInsertFactory();

			try
			{
				// Calls the base Add overload with the insert factory. Overload resolution picks
				// the two-argument base method, not this one.
				Add(insertFactory, objectLocking);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, insertFactory);
			}
		}

		public void Remove(ObjectLocking domainObject)
		{
			var deleteFactory = new ObjectLockingDeleteFactory();
			// The delete identity is built outside the try block, so a null domainObject throws
			// NullReferenceException here instead of being handled as an SqlException.
			var objectLockingDeleteIdentity = new ObjectLockingDeleteIdentity(domainObject.BelongsTo, domainObject.RecordID);

			try
			{
				Remove(deleteFactory, objectLockingDeleteIdentity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, deleteFactory);
			}
		}

		public void Save(ObjectLocking objectLocking)
		{
			var updateFactory = new ObjectLockingUpdateFactory();

			try
			{
				// Save uses ObjectLockingUpdateFactory, which sends every field, with recordID
				// among them.
				Save(updateFactory, objectLocking);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, updateFactory);
			}
		}

		public List<ObjectLocking> ProcessManyObjectLockingXML(string itemXML)
		{
			var selectionFactory = new ProcessManyObjectLockingXMLSelectionFactory();

			try
			{
				// The XML string is the identity, sent to ProcessManyObjectLockingXML as a string
				// parameter. Rows come back through the factory that also reads ActionRequired.
				return Find(selectionFactory, new ProcessManyObjectLockingXMLFactory(), itemXML);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

			return new System.Collections.Generic.List<ObjectLocking>();
		}

		/// <summary>
		/// Always throws. A user-raised error with the validation state becomes a
		/// RepositoryValidationException, and one with the concurrency state becomes a
		/// ConcurrencyViolationException. Every other SqlException, including a user-raised error
		/// with any other state, becomes a RepositoryFailureException.
		/// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch (ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError:
						// The first error message has to be "parameter:text". For example,
						// "lockedBy:Required" splits into "lockedBy", which the mapper turns into
						// "LockedBy", and "Required", which becomes the validation message.
						var exceptionMessageArray = ex.Errors[0].Message.Split(':');
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(exceptionMessageArray[0]),exceptionMessageArray[1], ex);

					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}
			// Reached for errors that are not user-raised, and for user-raised states that match
			// neither case above.
			throw new RepositoryFailureException(ex);
		}
		#endregion
	}
}

/*
 * Reads and writes ObjectXML records through stored procedures by handing small factory objects to
 * the generic Repository base class. Each public method creates the factory that builds its
 * command and passes it, with a row-mapping factory and a key or search identity, to the base
 * Find, FindOne, Add, Remove or Save. It also catches SqlException. A caught error goes to
 * HandleSqlException along with the same factory, which serves there as a name mapper, and that
 * method turns the error into one of three repository exceptions. Methods that take a
 * DbTransaction pass it on to the base call, and the others pass none.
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
	/// ObjectXMLRepository data access implementation.
	/// </summary>
	public sealed class ObjectXMLRepository : Repository<ObjectXML>
	{
		#region Constructors

		private string databaseName;

		public ObjectXMLRepository(string databaseName) : base(databaseName)
		{
			this.databaseName = databaseName;
		}

		#endregion

		#region Methods


		#region GetAllFromObjectXML Methods

		/// <summary>
		/// Passes an empty NullableIdentity as the key argument the base Find requires, since this
		/// query has no filter.
		/// </summary>
		public List<ObjectXML> GetAllFromObjectXML()
		{
			ISelectionFactory<NullableIdentity> getAllFromObjectXMLSelectionFactory = new GetAllFromObjectXMLSelectionFactory();

			try
			{
				return Find(getAllFromObjectXMLSelectionFactory, new GetAllFromObjectXMLFactory(), new NullableIdentity{});
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, getAllFromObjectXMLSelectionFactory);
			}

			return new List<ObjectXML>();
		}

		#endregion // GetAllFromObjectXML Methods


		#region GetObjectXMLByLocationID Methods

		public ObjectXML GetObjectXMLByLocationID(int locationIDField)
		{
			ISelectionFactory<int> getObjectXMLByLocationIDSelectionFactory = new GetObjectXMLByLocationIDSelectionFactory();

			try
			{
				// FindOne asks the base class for a single record by location ID and maps it with
				// GetObjectXMLByLocationIDFactory.
				return FindOne(getObjectXMLByLocationIDSelectionFactory, new GetObjectXMLByLocationIDFactory(), locationIDField);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, getObjectXMLByLocationIDSelectionFactory);
			}

			return new ObjectXML();
		}

		#endregion // GetObjectXMLByLocationID Methods


		#region GetObjectXMLByObjectXMLID Methods

		public ObjectXML GetObjectXMLByObjectXMLID(long ObjectXMLIDField)
		{
			ISelectionFactory<long> getObjectXMLByObjectXMLIDSelectionFactory = new GetObjectXMLByObjectXMLIDSelectionFactory();

			try
			{
				// The ObjectXML key is a long, matching the Int64 ID that the update factory sends
				// and that ProcessManyObjectXMLXMLFactory reads.
				return FindOne(getObjectXMLByObjectXMLIDSelectionFactory, new GetObjectXMLByObjectXMLIDFactory(), ObjectXMLIDField);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, getObjectXMLByObjectXMLIDSelectionFactory);
			}

			return new ObjectXML();
		}

		#endregion // GetObjectXMLByObjectXMLID Methods


		#region GetManyObjectXMLsByBelongsToANDObjectXMLTypeID Methods

		public List<ObjectXML> GetManyObjectXMLsByBelongsToANDObjectXMLTypeID(string xmlFields, int objectXMLTypeID, DbTransaction dbTransaction = null)
		{
			ISelectionFactory<GetManyByIDSSearchIdentity> getManyObjectXMLsByBelongsToANDObjectXMLTypeIDSelectionFactory = new GetManyByIDSSelectionFactory();

			try
			{
				// The identity pairs the caller's xmlFields with the BelongsTo field name, the
				// procedure name and the type ID as a string. Rows are mapped with the same
				// factory GetAllFromObjectXML uses, and a supplied dbTransaction is passed on to
				// Find.
				return Find(getManyObjectXMLsByBelongsToANDObjectXMLTypeIDSelectionFactory, new GetAllFromObjectXMLFactory(), new GetManyByIDSSearchIdentity(xmlFields, "BelongsTo", "GetManyObjectXMLsByBelongsToANDObjectXMLTypeID", objectXMLTypeID.ToString()), dbTransaction);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, getManyObjectXMLsByBelongsToANDObjectXMLTypeIDSelectionFactory);
			}

			return new List<ObjectXML>();
		}

		#endregion // GetManyObjectXMLsByBelongsToANDObjectXMLTypeID Methods


		#region Add Methods

		public void Add(ObjectXML ObjectXML, DbTransaction dbTransaction = null)
		{
			ObjectXMLInsertFactory ObjectXMLInsertFactory = new ObjectXMLInsertFactory();

			try
			{
				// Resolves to the base class's factory-based Add, since its first argument is an
				// insert factory, and the optional transaction goes with it.
				Add(ObjectXMLInsertFactory, ObjectXML, dbTransaction);
			}
			catch(SqlException ex)
			{
				HandleSqlException(ex, ObjectXMLInsertFactory);
			}
		}

		#endregion // Add Methods


		#region Remove Methods

		/// <summary>
		/// Unlike Add, this method takes no transaction, so none reaches the base Remove.
		/// </summary>
		public void Remove(long ObjectXMLID)
		{
			IDeleteFactory<long> ObjectXMLDeleteFactory = new ObjectXMLDeleteFactory();

			try
			{
				Remove(ObjectXMLDeleteFactory, ObjectXMLID);
			}
			catch(SqlException ex)
			{
				HandleSqlException(ex, ObjectXMLDeleteFactory);
			}
		}

		#endregion // Remove Methods


		#region Save Methods

		public void Save(ObjectXML ObjectXML)
		{
			ObjectXMLUpdateFactory ObjectXMLUpdateFactory = new ObjectXMLUpdateFactory();

			try
			{
				// Save takes no transaction either. Validation errors from UpdateObjectXML come
				// back through the update factory's parameter-name mapping.
				Save(ObjectXMLUpdateFactory, ObjectXML);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, ObjectXMLUpdateFactory);
			}
		}

		#endregion // Save Methods


		#region Exception Handling

		/// <summary>
		/// Always throws. A user-raised SQL error is split by its State: a validation error becomes
		/// RepositoryValidationException and a concurrency error becomes
		/// ConcurrencyViolationException. Anything else, including a user-raised error with another
		/// State, becomes RepositoryFailureException.
		/// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch (ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError:
						// The first error's message is split as parameter:text. For example,
						// "belongsTo:Required" with the update factory as mapper yields property
						// BelongsTo and message Required; text after a second colon is dropped,
						// since only the first two pieces are used.
						string[] temp = ex.Errors[0].Message.Split(':');
						// If the mapper does not know the name, its ArgumentException is thrown in
						// place of the validation exception.
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(temp[0]), temp[1], ex);
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}

			throw new RepositoryFailureException(ex);
		}

		#endregion // Exception Handling

		#region GetObjectXMLSearch Methods

		public List<ObjectXML> GetObjectXMLSearch(int? locationID, int? ObjectXMLTypeID, int? ObjectXMLFlags, int? ObjectXMLFlagsOperator, string ObjectXMLText, string belongsTo, string createdBy, string lastUpdatedBy, DateTime? createdOnStart, DateTime? createdOnEnd, DateTime? lastUpdatedOnStart, DateTime? lastUpdatedOnEnd)
		{
			ISelectionFactory<GetObjectXMLSearchIdentity> getObjectXMLSearchSelectionFactory = new GetObjectXMLSearchSelectionFactory();

			try
			{
				// Each filter is nullable and goes unchanged into GetObjectXMLSearchIdentity, and
				// result rows reuse the all-rows mapping factory.
				return Find(getObjectXMLSearchSelectionFactory, new GetAllFromObjectXMLFactory(), new GetObjectXMLSearchIdentity(locationID, ObjectXMLTypeID, ObjectXMLFlags, ObjectXMLFlagsOperator, ObjectXMLText, belongsTo, createdBy, lastUpdatedBy, createdOnStart, createdOnEnd, lastUpdatedOnStart, lastUpdatedOnEnd));
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, getObjectXMLSearchSelectionFactory);
			}

			return new List<ObjectXML>();
		}

		#endregion // GetObjectXMLSearch Methods

		#region ProcessManyObjectXMLXML Methods

		public List<ObjectXML> ProcessManyObjectXMLXML(string itemXML, DbTransaction dbTransaction = null)
		{
			ISelectionFactory<string> processManyObjectXMLXMLSelectionFactory = new ProcessManyObjectXMLXMLSelectionFactory();

			try
			{
				// Sends the whole itemXML string as one input and maps the returned rows, which
				// carry an ActionRequired column, with ProcessManyObjectXMLXMLFactory. An optional
				// transaction is passed through.
				return Find(processManyObjectXMLXMLSelectionFactory, new ProcessManyObjectXMLXMLFactory(), itemXML, dbTransaction);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, processManyObjectXMLXMLSelectionFactory);
			}

			return new List<ObjectXML>();
		}

		#endregion // ProcessManyObjectXMLXML Methods



		#endregion // Methods
	}
}

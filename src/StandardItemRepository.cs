/*
 * Gives callers StandardItem lookups, inserts, updates and deletes on top of the generic
 * Repository base class. Each public method creates the selection, insert, update or delete
 * factory it needs and hands it to the matching base call. Every method catches SqlException and
 * passes it, together with that factory acting as a name mapper, to HandleSqlException. That
 * method throws on every path, so callers see validation, concurrency or general repository
 * exceptions rather than raw SQL errors.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using  BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <remarks>
	///     Provides a repository, that represents the idea of a collection of standardItem objects.
	/// </remarks>
	public sealed class StandardItemRepository:Repository<StandardItem>
	{
		private string databaseName;

		/// <summary>
		///     Constructs a new instance of <see cref="StandardItemRepository"/> class.
		/// </summary>
		/// <param name="databaseName">
		///     The name of the database instance in the configuration file.
		/// </param>
		public StandardItemRepository (string databaseName):base (databaseName)
		{
			this.databaseName = databaseName;
		}

		//
		// Finder methods.
		//

		public List<StandardItem> GetAllFromStandardItem ()
		{
			// A new, empty NullableIdentity is created only because Find requires an identity
			// argument, and this query has no criteria.
			ISelectionFactory<NullableIdentity> selectionFactory =  new GetAllFromStandardItemSelectionFactory();
			NullableIdentity nullableIdentity = new NullableIdentity();
            try
            {
                return Find(selectionFactory, new GetAllFromStandardItemFactory(), nullableIdentity);
			}
			catch (SqlException ex)
            {
                // HandleSqlException throws on every path, so an SQL error reaches the caller as a
                // repository exception rather than as an empty list.
                HandleSqlException(ex, selectionFactory);
            }
			return new  List < StandardItem >();
		}

		public StandardItem GetStandardItemByStandardItemID (int standardItemIDField)
		{
			ISelectionFactory<int> selectionFactory =  new GetStandardItemByStandardItemIDSelectionFactory();
			try
            {
                return FindOne(selectionFactory, new GetStandardItemByStandardItemIDFactory(), standardItemIDField);
			}
			catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
			return new  StandardItem();
		}

        /// <summary>
        /// The job key is a long, so this finder uses a selection factory typed on long rather than
        /// int.
        /// </summary>
        public List<StandardItem> GetStandardItemByJobID(long jobID)
        {
            ISelectionFactory<long> selectionFactory = new GetStandardItemByJobIDSelectionFactory();
            try
            {
                return Find(selectionFactory, new GetStandardItemByJobIDFactory(), jobID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<StandardItem>();
        }

        public List<StandardItem> GetAllFromStandardItemByElementbyDigestByStandardID(string elements, string digests, string StandardIDs)
        {
            ISelectionFactory<GetAllFromStandardItemByElementbyDigestByStandardIDIdentity> selectionFactory = new GetAllFromStandardItemByElementbyDigestByStandardIDSelectionFactory();
            try
            {
                // The three filter strings are passed on unchanged, and building the identity
                // inside the try keeps any SQL error raised by Find under the same handler.
                var getAllFromStandardItemByElementbyDigestIdentity = new GetAllFromStandardItemByElementbyDigestByStandardIDIdentity(elements, digests, StandardIDs);
                // Rows from this search are turned into entities by the same factory used for job
                // lookups, so the two procedures' result columns must agree.
                return Find(selectionFactory, new GetStandardItemByJobIDFactory(), getAllFromStandardItemByElementbyDigestIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<StandardItem>();
        }

        /// <summary>
        /// Runs one query per ID and appends the results in list order. An empty list returns an
        /// empty list without any database call, and a repeated ID adds its items twice. An SQL
        /// error on any ID discards the rows already gathered, because the handler throws.
        /// </summary>
        public List<StandardItem> GetStandardItemByStandradID(List<int> standradIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetStandardItemByStandradIDSelectionFactory();
            var takeStandardItem = new List<StandardItem>();
            try
            {
                foreach (var standardID in standradIDField)
                {
                    var itemsByStandardID = Find(selectionFactory, new GetStandardItemByStandardItemIDFactory(), standardID);
                    foreach (var iItemsByStandardID in itemsByStandardID)
                    {
                        takeStandardItem.Add(iItemsByStandardID);
                    }
                }
                return takeStandardItem;
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<StandardItem>();
        }

        /// <summary>
        /// Wraps the single FindOne result in a list so that both overloads return the same type.
        /// Without an SQL error, the list holds exactly one entry, whatever FindOne returns.
        /// </summary>
        public List<StandardItem> GetStandardItemByStandradID(int standradIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetStandardItemByStandradIDSelectionFactory();
            var takeStandardItem = new List<StandardItem>();
            try
            {
                takeStandardItem.Add(FindOne(selectionFactory, new GetStandardItemByStandardItemIDFactory(), standradIDField));
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return takeStandardItem;
        }

        public List<StandardItem> GetStandardItemSearch(int? standardOrder,int? standardValue,int? standardID,int? currentPage,int? pageSize,string sortBy,int? elementID,string digestCode,string elementName,string elementSymbol)
        {
            ISelectionFactory<GetStandardItemSearchIdentity> selectionFactory = new GetStandardItemSearchSelectionFactory();
            try
            {
                // Several arguments share a type, such as the int? criteria and the strings, so
                // the order here must match the identity constructor's parameter order exactly, or
                // values land in the wrong criteria without a compile error.
                var createIdentity = new GetStandardItemSearchIdentity(standardOrder,standardValue,standardID,currentPage,pageSize,sortBy, elementID, digestCode, elementName,elementSymbol);
                return Find(selectionFactory, new GetStandardItemSearchFactory(), createIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<StandardItem>();
        }

        /// <summary>
        /// Persists an instance of <see cref="StandardItem"/> to the data-store.
        /// </summary>
        /// <param name="standardItem">
        ///    The instance to be persisted.
        /// </param>
        public void Add(StandardItem standardItem)
        {
            // The insert factory also serves as the mapper passed to HandleSqlException, so
            // validation errors from the insert procedure are reported with StandardItem property
            // names.
            var insertFactory = new StandardItemInsertFactory ();

            try
            {
                Add (insertFactory, standardItem);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }

        /// <summary>
        /// Removes an instance of <see cref="StandardItem"/> from the data-store.
        /// </summary>
        /// <param name="standardItemID">
        ///    The identifier of the instance to be Removed.
        /// </param>
        public void Remove(int standardItemID)
        {
            // An IDeleteFactory<int> can be passed where a name mapper is expected because that
            // interface carries the mapper contract, just as ISelectionFactory does for the
            // finders.
            IDeleteFactory<int> deleteFactory = new StandardItemDeleteFactory();
            try
            {
                Remove(deleteFactory, standardItemID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }

        /// <summary>
        /// Persists an instance of <see cref="StandardItem"/> to the data-store.
        /// </summary>
        /// <param name="standardItem">
        ///    The instance to be persisted.
        /// </param>
        public void Save(StandardItem standardItem)
        {
            // When the update procedure raises a user error in the concurrency state,
            // HandleSqlException turns it into a ConcurrencyViolationException.
            var updateFactory = new StandardItemUpdateFactory();

            try
            {
                Save(updateFactory, standardItem);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }

        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only user-raised errors are inspected further, and any other error number, or a
            // user-raised error in an unhandled state, falls through to RepositoryFailureException
            // wrapping the original.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first error's message is expected in the form parameterName:text, so
                        // "digestCode:Digest code is required" splits into digestCode and its
                        // text. A message without a colon makes strings[1] throw, and any text
                        // after a second colon is dropped.
                        string[] strings = ex.Errors[0].Message.Split(':');
                        // The mapper turns the parameter name into a property name, but an unknown
                        // name makes it throw ArgumentException, which then escapes in place of
                        // the validation exception.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(strings[0]), strings[1], ex);

                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // For a concurrency violation, the whole SQL message is kept unsplit.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            throw new RepositoryFailureException(ex);
        }

    }
}

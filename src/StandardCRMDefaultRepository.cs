/*
 * Exposes typed read, search, insert, update and delete operations for StandardCRMDefault. Each
 * one pairs a command factory with a row factory, or uses a write factory alone, and hands them to
 * the inherited Find, FindOne, Add, Save or Remove. Every public method catches SqlException and
 * routes it through HandleSqlException, which rethrows it as a repository exception and uses the
 * command factory as the name mapper. Several read methods reuse
 * GetAllFromStandardCRMDefaultFactory for different queries, so each of those queries must return
 * the columns that factory reads.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class StandardCRMDefaultRepository : Repository<StandardCRMDefault>
    {
        private string databaseName;
        public StandardCRMDefaultRepository(string databaseName) : base(databaseName)
        {
            this.databaseName = databaseName;
        }
        /// <summary>
        /// Passes an empty NullableIdentity as the selection argument, because this query takes no
        /// filter values.
        /// </summary>
        public List<StandardCRMDefault> GetAllFromStandardCRMDefault()
        {
            ISelectionFactory<NullableIdentity> selectionFactory =
                       new GetAllFromStandardCRMDefaultSelectionFactory();
            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                return Find<NullableIdentity>(selectionFactory,
                    new GetAllFromStandardCRMDefaultFactory(), nullableIdentity, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<StandardCRMDefault>();
        }
        /// <summary>
        /// Looks up one record by its integer key, using the by-ID selection factory and the by-ID
        /// row factory.
        /// </summary>
        public StandardCRMDefault GetStandardCRMDefaultByStandardCRMDefaultID(int standardCRMDefaultIDField)
        {
            ISelectionFactory<int> selectionFactory =
                       new GetStandardCRMDefaultByStandardCRMDefaultIDSelectionFactory();
            try
            {
                return FindOne<int>(selectionFactory,
                    new GetStandardCRMDefaultByStandardCRMDefaultIDFactory(), standardCRMDefaultIDField, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new StandardCRMDefault();
        }
        public List<StandardCRMDefault> GetManyStandardCRMDefaultByIDs(string strXMLID, string strFieldName)
        {
            ISelectionFactory<GetManyByIDSSearchIdentity> selectionFactory =
                       new GetManyByIDSSelectionFactory();
            try
            {
                // The procedure name GetManyStandardCRMDefaultByIDs is supplied here, together
                // with the caller's XML ID list and field name, instead of being fixed in
                // GetManyByIDSSelectionFactory. Rows are built by the GetAll row factory.
                GetManyByIDSSearchIdentity getManyByIDSSearchIdentity =
                    new GetManyByIDSSearchIdentity(strXMLID, strFieldName, "GetManyStandardCRMDefaultByIDs", "");
                return Find<GetManyByIDSSearchIdentity>(selectionFactory,
                           new GetAllFromStandardCRMDefaultFactory(), getManyByIDSSearchIdentity, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<StandardCRMDefault>();
        }

        public List<StandardCRMDefault> StandardCRMDefaultByElementbyStandardID(string elements, string StandardIDs)
        {
            ISelectionFactory<GetStandardCRMDefaultByElementbyStandardIDIdentity> selectionFactory = new GetStandardCRMDefaultByElementbyStandardIDSelectionFactory();
            try
            {
                // elements and StandardIDs go in as the first and third constructor arguments,
                // with an empty string between them. Rows are built by the GetAll row factory.
                GetStandardCRMDefaultByElementbyStandardIDIdentity getManyByIDSSearchIdentity =
                    new GetStandardCRMDefaultByElementbyStandardIDIdentity(elements, "", StandardIDs);
                return Find<GetStandardCRMDefaultByElementbyStandardIDIdentity>(selectionFactory,
                           new GetAllFromStandardCRMDefaultFactory(), getManyByIDSSearchIdentity, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<StandardCRMDefault>();
        }
        /// <summary>
        /// Add, Remove and Save call the base overloads with the matching factory. Any SqlException
        /// they raise is translated, so callers never see a raw SqlException from these methods.
        /// </summary>
        public void Add(StandardCRMDefault standardCRMDefault)
        {
            StandardCRMDefaultInsertFactory insertFactory =
                new StandardCRMDefaultInsertFactory();
            try
            {
                Add(insertFactory, standardCRMDefault, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }
        public void Remove(int standardCRMDefaultID)
        {
            IDeleteFactory<int> deleteFactory =
                new StandardCRMDefaultDeleteFactory();
            try
            {
                Remove(deleteFactory, standardCRMDefaultID, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }
        public void Save(StandardCRMDefault standardCRMDefault)
        {
            StandardCRMDefaultUpdateFactory updateFactory =
                new StandardCRMDefaultUpdateFactory();
            try
            {
                Save(updateFactory, standardCRMDefault, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }
        /// <summary>
        /// Every filter may be null. This is the one reader here that uses the dedicated row
        /// factory GetStandardCRMDefaultSearchFactory instead of the GetAll one.
        /// </summary>
        public List<StandardCRMDefault> GetStandardCRMDefaultSearch(int? standardId, string digestCode, string elementSymbol, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetStandardCRMDefaultSearchIdentity> selectionFactory = new GetStandardCRMDefaultSearchSelectionFactory();
            try
            {
                GetStandardCRMDefaultSearchIdentity getStandardCRMDefaultSearchIdentity = new GetStandardCRMDefaultSearchIdentity(standardId, digestCode, elementSymbol, currentPage, pageSize, sortBy);
                return Find<GetStandardCRMDefaultSearchIdentity>(selectionFactory, new GetStandardCRMDefaultSearchFactory(), getStandardCRMDefaultSearchIdentity, null);
            }
            catch (SqlException sqlEx)
            {
                HandleSqlException(sqlEx, selectionFactory);
            }
            return null;
        }

        /// <summary>
        /// Every path through this method ends in a throw.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only errors that carry the user-raised error number are examined further, and their
            // State value picks the exception type. Any other SqlException, or a user-raised error
            // with another State, becomes RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // Only the first error in the collection is read, and its message is split
                        // on colons. For example, "lCL:value required" splits into "lCL" and
                        // "value required"; with the update factory as mapper, "lCL" becomes the
                        // property name LCL.
                        string[] messageInfo = ex.Errors[0].Message.Split(':');
                        // If the mapper does not recognise the name, its ArgumentException
                        // propagates instead of the validation exception.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(messageInfo[0]), messageInfo[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // A concurrency violation keeps the SQL message text and wraps the
                        // original exception.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            throw new RepositoryFailureException(ex);
        }
    }
}

/*
 * Exposes SpecElement reads and writes by pairing each operation with factories. Selection
 * factories build the query command, row factories turn result rows into SpecElement objects, and
 * insert, update and delete factories build the write commands. Every public method hands its
 * factories to the matching base Repository method. Any SqlException goes through
 * HandleSqlException, which rethrows on every path as a repository exception and uses the same
 * factory to name the failing property.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class SpecElementRepository : Repository<SpecElement>
    {
        public SpecElementRepository(string databaseName)
            : base(databaseName)
        {
        }

        public List<SpecElement> GetAllFromSpecElement()
        {
            ISelectionFactory<NullableIdentity> getAllFromSpecElementSelectionFactory = new GetAllFromSpecElementSelectionFactory();
            try
            {
                // There is no filter to supply, so an empty NullableIdentity fills the identity
                // argument.
                var searchIdentity = new NullableIdentity();

                return Find<NullableIdentity>(getAllFromSpecElementSelectionFactory, new GetAllFromSpecElementFactory(), searchIdentity);
            }
            catch (SqlException ex)
            {
                // HandleSqlException throws on every path, so a SQL error reaches the caller as a
                // repository exception rather than as the empty list below.
                HandleSqlException(ex, getAllFromSpecElementSelectionFactory);
            }

            return new List<SpecElement>();
        }

        public SpecElement GetSpecElementBySpecElementID(Int32	SpecElementIDField)
        {
            ISelectionFactory<Int32> getSpecElementBySpecElementIDSelectionFactory = new GetSpecElementBySpecElementIDSelectionFactory();
            try
            {
                // FindOne receives the ID directly as the identity, because this selection factory
                // is typed on Int32.
                return FindOne(getSpecElementBySpecElementIDSelectionFactory, new GetSpecElementBySpecElementIDFactory(), SpecElementIDField	);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, getSpecElementBySpecElementIDSelectionFactory);
            }
            return new SpecElement();
        }
		
        public List<SpecElement> GetManySpecElementByIDs(string strXMLID, string strFieldName)
        {
            // The procedure name is carried inside the search identity rather than being fixed in
            // a SpecElement-specific selection factory.
            const string GetManySpecElementByIDsStoredProcedureName = "GetManySpecElementByIDs";

            ISelectionFactory<GetManyByIDSSearchIdentity> getManySpecElementByIDsSelectionFactory = new GetManyByIDSSelectionFactory();
            try
            {
                var searchIdentity = new GetManyByIDSSearchIdentity(strXMLID, strFieldName, GetManySpecElementByIDsStoredProcedureName);

                return Find(getManySpecElementByIDsSelectionFactory, new GetManySpecElementByIDsFactory(), searchIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, getManySpecElementByIDsSelectionFactory);
            }

            return new List<SpecElement>();
        }
		
        public List<SpecElement> GetSpecElementSearch(Int32?	specElementID,Int64?	specID,String	specElementName,String	digestCode,String	elementSymbol,Int32?	schemeID,Int32?	elementID,Int32?	displayOrder, Int32? currentPage, Int32? pageSize, String sortBy)
        {
            ISelectionFactory<GetSpecElementSearchIdentity> getSpecElementSearchSelectionFactory = new GetSpecElementSearchSelectionFactory();
            try
            {
                // All filters and paging values are packed into one identity in parameter order,
                // and null values are passed along unchanged.
                var searchIdentity = new GetSpecElementSearchIdentity(specElementID,specID,specElementName,digestCode,elementSymbol,schemeID,elementID,displayOrder, currentPage, pageSize, sortBy);

                return Find(getSpecElementSearchSelectionFactory, new GetSpecElementSearchFactory(), searchIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, getSpecElementSearchSelectionFactory);
            }

            return new List<SpecElement>();
        }
		
        public void Add(SpecElement specElement)
        {
            SpecElementInsertFactory insertFactory = new SpecElementInsertFactory();

            try
            {
                // With two arguments this call resolves to the base class Add overload, not to
                // this method.
                Add(insertFactory, specElement);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }

        public void Remove(int SpecElementID)
        {
            // The delete factory is typed on int, so only the key is needed to build the command.
            IDeleteFactory<int> specElementDeleteFactory = new SpecElementDeleteFactory();

            try
            {
                Remove(specElementDeleteFactory, SpecElementID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, specElementDeleteFactory);
            }
        }

        public void Save(SpecElement specElement)
        {
            SpecElementUpdateFactory updateFactory = new SpecElementUpdateFactory();

            try
            {
                Save(updateFactory, specElement);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }

        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only user-raised SQL errors are examined. Within those, State selects a validation
            // or concurrency exception, and every other case, including other states, falls
            // through to RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        string[] messageParts;

                        // A validation message is split at the colon into a parameter name and
                        // text. For "specElementName:is required", the mapper gives
                        // "SpecElementName" and the text is "is required". Only the first error in
                        // the collection is read, and the shown mappers throw ArgumentException
                        // for a name they do not know.
                        messageParts = ex.Errors[0].Message.Split(new[] { ':' });
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(messageParts[0]), messageParts[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            throw new RepositoryFailureException(ex);
        }
    }
}

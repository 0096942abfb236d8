/*
 * Gives callers typed Element operations by pairing each one with a factory: a command factory
 * that builds the stored-procedure call and, for reads, a row factory that turns reader rows into
 * Element objects, both handed to the Repository<Element> base methods. Every public method
 * catches SqlException and passes it to HandleSqlException along with that same command factory,
 * which doubles as the name mapper for validation errors.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class ElementRepository : Repository<Element>
    {
        /// <summary>
        /// Keeps the constructor's database name; the base class receives the same value.
        /// </summary>
        private string databaseName;

        #region Constructors

        public ElementRepository(string databaseName) : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The NullableIdentity only fills the selection factory's criteria slot;
        /// GetAllFromElementSelectionFactory ignores it and adds no parameters.
        /// </summary>
        public List<Element> GetAllFromElement()
        {
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromElementSelectionFactory();
            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();

                return this.Find( selectionFactory, new GetAllFromElementFactory(), nullableIdentity);
            }
            catch (SqlException ex)
            {
                // HandleSqlException throws on every path, so a caught error always leaves this
                // method as an exception.
                HandleSqlException(ex, selectionFactory);
            }

            return new List<Element>();
        }

        public Element GetElementByElementID(Int32 elementIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetElementByElementIDSelectionFactory();
            try
            {
                // The selection factory binds elementIDField as the elementID parameter.
                return this.FindOne(selectionFactory, new GetElementByElementIDFactory(), elementIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new Element();
        }

        public List<Element> GetElementByDigestCode(String digestCodeField)
        {
            ISelectionFactory<string> selectionFactory = new GetElementByDigestCodeSelectionFactory();
            try
            {
                return this.Find(selectionFactory, new GetElementByDigestCodeFactory(), digestCodeField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<Element>();
        }

        public void Add(Element element)
        {
            ElementInsertFactory insertFactory = new ElementInsertFactory();
            try
            {
				base.Add(insertFactory, element);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }

        public void Remove(Int32 elementID)
        {
            IDeleteFactory<int> deleteFactory = new ElementDeleteFactory();
            try
            {
                // Two arguments select the inherited Remove(factory, id) overload, not this
                // one-argument method, so the call does not recurse.
                this.Remove(deleteFactory, elementID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }

        /// <summary>
        /// ElementUpdateFactory doubles as the mapper, so a validation error naming "elementName"
        /// reaches the caller as property "ElementName".
        /// </summary>
        public void Save(Element element)
        {
            ElementUpdateFactory updateFactory = new ElementUpdateFactory();
            try
            {
				base.Save(updateFactory, element);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }

        public List<Element> GetElementSearch(Boolean? active, Int32? locationID, Int32? elementID, Int32? flags, Int32? flagsOperator, String elementName, String elementSymbol, String analysisCode, String digestCode, String detectionLimit, Int16? divisionID, Int32? currentPage, Int32? pageSize, String sortBy)
        {
            ISelectionFactory<GetElementSearchIdentity> selectionFactory = new GetElementSearchSelectionFactory();
            try
            {
                // All fourteen criteria, paging and sort included, travel together in one identity
                // object to the search selection factory.
                GetElementSearchIdentity getElementSearchIdentity = new GetElementSearchIdentity(active , locationID , elementID , flags , flagsOperator , elementName , elementSymbol , analysisCode , digestCode , detectionLimit , divisionID , currentPage , pageSize , sortBy);

                return this.Find(selectionFactory, new GetElementSearchFactory(), getElementSearchIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<Element>();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Turns a SqlException into a repository exception and always throws. A user-raised error
        /// with the validation state becomes RepositoryValidationException, one with the
        /// concurrency state becomes ConcurrencyViolationException, and anything else, including a
        /// user-raised error with another state, becomes RepositoryFailureException.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        //Validation exception from the business-tier of the stored procedure
                        string[] parts = ex.Errors[0].Message.Split(':');
                        // The first error's message must read "parameter:text" with at least one
                        // colon, because parts[1] is read. For "elementName:Required" through the
                        // update factory, the property becomes "ElementName" and the message
                        // "Required"; a name the mapper does not know makes it throw
                        // ArgumentException instead.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(parts[0]), parts[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        //Concurrency exception from stored procedure (Optimistic concurrency mechanism)
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            //technical exception
            throw new RepositoryFailureException(ex);
        }

        #endregion
    }
}

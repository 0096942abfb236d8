/*
 * Exposes the SpecElementRuleExpression data operations: list all, fetch by ID, filtered search,
 * fetch many by an XML ID list, insert, delete, update and bulk XML processing. Each pairs a
 * command-building factory with a row factory or parameter object and hands them to the generic
 * Repository base. Every public method catches SqlException and passes it to HandleSqlException,
 * with its factory acting as name mapper. That handler turns it into a validation, concurrency or
 * general repository exception. Because the handler throws on every path, the fallback empty
 * results after each catch block are never returned once a SqlException is caught.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess 
{
    /// <summary>
    /// Repository for SpecElementRuleExpression domain object
    /// </summary>
    public sealed class SpecElementRuleExpressionRepository:
        Repository<SpecElementRuleExpression> 
    {

        /// <summary>
        /// Default constructor
        /// </summary>
        public SpecElementRuleExpressionRepository(string databaseName) : base(databaseName)
        {
            
        }
        
        /// <summary>
        /// Gets all SpecElementRuleExpression objects
        /// </summary>
        /// <returns>A List of SpecElementRuleExpression</returns>
        public List<SpecElementRuleExpression> GetAllFromSpecElementRuleExpression()
        {
			// The factory is created outside the try so the catch block can pass it to
			// HandleSqlException as the mapper.
			ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromSpecElementRuleExpressionSelectionFactory();
			try
			{
				// A new NullableIdentity fills the ISelectionFactory<NullableIdentity> parameter
				// slot for this all-rows query.
				NullableIdentity nullableIdentity = new NullableIdentity();
				return Find(selectionFactory,new GetAllFromSpecElementRuleExpressionFactory(),nullableIdentity, null);
			}
			catch (SqlException sqlException)
			{
				HandleSqlException(sqlException, selectionFactory);
			}
			
			return new List<SpecElementRuleExpression>();

        }
        
        /// <summary>
        /// Gets the given SpecElementRuleExpression object
        /// </summary>
        /// <returns>SpecElementRuleExpression</returns>
        public SpecElementRuleExpression GetSpecElementRuleExpressionBySpecElementRuleExpressionID(int SpecElementRuleExpressionIDField)
        {
			ISelectionFactory<int> selectionFactory = new GetSpecElementRuleExpressionBySpecElementRuleExpressionIDSelectionFactory();
			try
			{
				// FindOne is used instead of Find because a single object is expected for one ID.
				return FindOne(selectionFactory,new GetSpecElementRuleExpressionBySpecElementRuleExpressionIDFactory(),SpecElementRuleExpressionIDField, null);
			}
			catch (SqlException sqlException)
			{
				HandleSqlException(sqlException, selectionFactory);
			}
			return new SpecElementRuleExpression();

        }
        
        /// <summary>
        /// Searches SpecElementRuleExpression objects
        /// </summary>
        /// <returns>A List of SpecElementRuleExpression</returns>
        /// <param name="specElementRuleExpressionID">The specElementRuleExpressionID</param>
        /// <param name="specSubGroupRuleID">The specSubGroupRuleID</param>
        /// <param name="specGroupRuleID">The specGroupRuleID</param>
        /// <param name="specID">The specID</param>
        /// <param name="specElementRuleID">The specElementRuleID</param>
        /// <param name="displayOrder">The displayOrder</param>
        /// <param name="columnID">The columnID</param>
        /// <param name="_operator">The _operator</param>
        /// <param name="operand">The operand</param>
        /// <param name="operatorBitwise">The operatorBitwise</param>
        /// <param name="currentPage">The currentPage</param>
        /// <param name="pageSize">The pageSize</param>
        /// <param name="sortBy">The sortBy</param>
        public List<SpecElementRuleExpression> GetSpecElementRuleExpressionSearch(
             int? specElementRuleExpressionID,  int? specSubGroupRuleID,  int? specGroupRuleID,  int? specID,  int? specElementRuleID, short? displayOrder,  int? columnID,  string _operator,  string operand,  string operatorBitwise,  int? currentPage,  int? pageSize,  string sortBy)
        {
			ISelectionFactory<GetSpecElementRuleExpressionSearchIdentity> selectionFactory = new GetSpecElementRuleExpressionSearchSelectionFactory();
			try
			{
				// The thirteen arguments are wrapped in one identity object, in the order its
				// constructor takes them, and the search selection factory copies each onto a
				// procedure parameter. The argument _operator carries a leading underscore only
				// because operator is a C# keyword.
				GetSpecElementRuleExpressionSearchIdentity getSpecElementRuleExpressionSearchIdentity = new GetSpecElementRuleExpressionSearchIdentity(specElementRuleExpressionID, specSubGroupRuleID, specGroupRuleID, specID, specElementRuleID, displayOrder, columnID, _operator, operand, operatorBitwise, currentPage, pageSize, sortBy);
				return Find(selectionFactory,new GetSpecElementRuleExpressionSearchFactory(),getSpecElementRuleExpressionSearchIdentity, null);
			}
			catch (SqlException sqlException)
			{
				HandleSqlException(sqlException, selectionFactory);
			}
			
			return new List<SpecElementRuleExpression>();

        }
        
        /// <summary>
        /// Gets the SpecElementRuleExpression objects with the given IDs
        /// </summary>
        /// <returns>A List of SpecElementRuleExpression</returns>
        public List<SpecElementRuleExpression> GetManySpecElementRuleExpressionByIDs(string strXMLID, string strFieldName)
        {
			ISelectionFactory<GetManyByIDSSearchIdentity> selectionFactory = new GetManyByIDSSelectionFactory();
			try
			{
                // The XML ID list, the field name and the stored procedure name travel together in
                // one identity, so the procedure is named here rather than in the selection
                // factory.
                GetManyByIDSSearchIdentity getManyByIDSIdentity = new GetManyByIDSSearchIdentity(strXMLID, strFieldName, "GetManySpecElementRuleExpressionByIDs", "");
				return Find(selectionFactory,new GetManySpecElementRuleExpressionByIDsFactory(), getManyByIDSIdentity, null);
			}
			catch (SqlException sqlException)
			{
				HandleSqlException(sqlException, selectionFactory);
			}
			return new List<SpecElementRuleExpression>();
        }
        /// <summary>
        /// Adds a SpecElementRuleExpression
        /// </summary>
        /// <param name="specElementRuleExpression">A Domain Object</param>
        public void Add(SpecElementRuleExpression specElementRuleExpression)
        {
			SpecElementRuleExpressionInsertFactory insertFactory = new SpecElementRuleExpressionInsertFactory();
			try
			{
				// The base Add receives the insert factory, which builds the command and also
				// provides SetNewID for reading back the generated key.
				Add(insertFactory, specElementRuleExpression, null);
			}
			catch (SqlException sqlException)
			{
				HandleSqlException(sqlException, insertFactory);
			}

        }

        /// <summary>
        /// Removes the given SpecElementRuleExpression
        /// </summary>
        /// <param name="SpecElementRuleExpressionID">The SpecElementRuleExpressionID</param>
        public void Remove(int SpecElementRuleExpressionID)
        {

			IDeleteFactory<int> deleteFactory = new SpecElementRuleExpressionDeleteFactory();
			try
			{
				// Only the key is sent; SpecElementRuleExpressionDeleteFactory places it in the
				// single parameter of DeleteSpecElementRuleExpression.
				Remove(deleteFactory, SpecElementRuleExpressionID, null);
			}
			catch (SqlException sqlException)
			{
				HandleSqlException(sqlException, deleteFactory);
			}

        }
        
        /// <summary>
        /// Saves the given SpecElementRuleExpression
        /// </summary>
        /// <param name="specElementRuleExpression">A domain object</param>
        public void Save(SpecElementRuleExpression specElementRuleExpression)
        {

			SpecElementRuleExpressionUpdateFactory updateFactory = new SpecElementRuleExpressionUpdateFactory();
			try
			{
				// The update factory sends every field of the object, including
				// specElementRuleExpressionID. Null fields are sent through the value-less
				// parameter overload.
				Save(updateFactory, specElementRuleExpression, null);
			}
			catch (SqlException sqlException)
			{
				HandleSqlException(sqlException, updateFactory);
			}

        }

        /// <summary>
        /// Sends the caller's XML text as the procedure's single XML parameter and returns the rows
        /// it yields. Each row is built by ProcessManySpecElementRuleExpressionXMLFactory,
        /// including ActionRequired.
        /// </summary>
        public List<SpecElementRuleExpression> ProcessManySpecElementRuleExpressionXML(string itemXML)
        {
            ISelectionFactory<string> selectionFactory = new ProcessManySpecElementRuleExpressionXMLSelectionFactory();
            try
            {
                return Find(selectionFactory, new ProcessManySpecElementRuleExpressionXMLFactory(), itemXML, null);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, selectionFactory);
            }

            return new List<SpecElementRuleExpression>();
        }

        /// <summary>
        /// Handles errors according to state information associated to 
        /// <see cref="System.Data.SqlClient.SqlException"></see> 
        /// </summary>
        /// <param name="exception"><see cref="SqlException"></see>
        ///  generated when performing database operations</param>
        /// <param name="mapper"></param>
        private void HandleSqlException(SqlException exception, IDbToBusinessEntityNameMapper mapper)
        {
            // Only user-raised errors are interpreted; any other SQL error number falls through to
            // the general RepositoryFailureException.
            if (exception.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // State tells the kinds of raised error apart, and a state matching neither case
                // also falls through to the general exception.
                switch (exception.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first error's message is split on colons, with the first piece taken
                        // as a parameter name and the second as the text. For example,
                        // "specID:must be set" gives "specID", which the mapper turns into
                        // "SpecID", and "must be set". With "operand:bad:value", only "bad" is
                        // kept as text. A name the mapper does not know makes the mapper throw
                        // ArgumentException instead.
                        string[] message = exception.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(message[0]), message[1], exception);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(exception.Message, exception);
                }
            }

            // Reached for every exception not rethrown above, and it wraps the original
            // SqlException.
            throw new RepositoryFailureException(exception);
        }
    }


}

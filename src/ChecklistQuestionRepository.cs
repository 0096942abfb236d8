/*
 * Exposes ChecklistQuestion reads, search, insert, delete, update and a bulk XML operation on top
 * of the generic Repository base. Each public method creates the factory that builds the
 * stored-procedure command. It hands that factory, plus any row-to-entity factory and the key or
 * criteria, to a base-class method, and catches SqlException. The catch passes the error and that
 * same factory, acting as a name mapper, to HandleSqlException. That method rethrows it as a
 * validation, concurrency or general repository exception.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities; 
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;
using System.Data.Common;

 
namespace BraveNor.LIMS.DAL.DataAccess
{    
    public sealed class ChecklistQuestionRepository: Repository<ChecklistQuestion>
    {	
        /// <summary>
        /// The database name is handed unchanged to the base class.
        /// </summary>
        public ChecklistQuestionRepository(string databaseName): base(databaseName) { }
		
		public List<ChecklistQuestion> GetAllFromChecklistQuestion()
		{
			// The factory is created outside the try block so the catch can reuse it as the name
			// mapper for error translation.
			ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromChecklistQuestionSelectionFactory();
			try
			{
				// Built with no arguments and passed as the criteria object that Find takes.
				NullableIdentity identity = new NullableIdentity();
				return Find<NullableIdentity>(selectionFactory, new GetAllFromChecklistQuestionFactory(), identity);
			}
		    catch (SqlException sqlEx)
			{
				HandleSqlException(sqlEx, selectionFactory);
			}
			return new List<ChecklistQuestion>();
		}
		
		public ChecklistQuestion GetChecklistQuestionByChecklistQuestionID(int ChecklistQuestionIDField)
		{
			ISelectionFactory<int> selectionFactory = new GetChecklistQuestionByChecklistQuestionIDSelectionFactory();
			try
			{
				return FindOne<int>(selectionFactory, new GetChecklistQuestionByChecklistQuestionIDFactory(), ChecklistQuestionIDField);
			}
		    catch (SqlException sqlEx)
			{
				HandleSqlException(sqlEx, selectionFactory);
			}
			return new ChecklistQuestion();
		}
		
		public List<ChecklistQuestion> GetChecklistQuestionSearch(string question, bool? active, int? flags, short? divisionID, int? currentPage, int? pageSize, string sortBy) 
		{
			ISelectionFactory<GetChecklistQuestionSearchIdentity> selectionFactory = new GetChecklistQuestionSearchSelectionFactory();
			try
			{
				// All seven arguments, including page number, page size and sort order, are
				// bundled into one identity object passed to Find as the criteria.
				GetChecklistQuestionSearchIdentity identity = new GetChecklistQuestionSearchIdentity(question, active, flags, divisionID, currentPage, pageSize, sortBy);
				return Find<GetChecklistQuestionSearchIdentity>(selectionFactory, new GetChecklistQuestionSearchFactory(), identity);
			}
		    catch (SqlException sqlEx)
			{
				HandleSqlException(sqlEx, selectionFactory);
			}
			return new List<ChecklistQuestion>();
		}	
		
        /// <summary>
        /// Runs the insert through the base Add with the insert factory. On SqlException, the same
        /// factory maps any parameter name the procedure reports.
        /// </summary>
        public void Add(ChecklistQuestion checklistQuestion)
        {
            ChecklistQuestionInsertFactory insertFactory = new ChecklistQuestionInsertFactory();
            try
            {
                Add(insertFactory, checklistQuestion);
            }
            catch(SqlException sqlEx)
            {
                HandleSqlException(sqlEx, insertFactory);
            }
        }

        /// <summary>
        /// Deletes by key only, and a SqlException is translated using the delete factory's
        /// single-name mapping.
        /// </summary>
        public void Remove(int ChecklistQuestionID)
        {
			IDeleteFactory<int> deleteFactory = new ChecklistQuestionDeleteFactory();
            try
            {
                Remove<int>(deleteFactory, ChecklistQuestionID);
            }
            catch(SqlException sqlEx)
            {
                HandleSqlException(sqlEx, deleteFactory);
            }
        }

		
        /// <summary>
        /// Updates through ChecklistQuestionUpdateFactory. A concurrency state raised by the
        /// procedure surfaces as ConcurrencyViolationException through HandleSqlException.
        /// </summary>
        public void Save(ChecklistQuestion checklistQuestion)
        {
			ChecklistQuestionUpdateFactory updateFactory = new ChecklistQuestionUpdateFactory();
            try
            {
                Save(updateFactory, checklistQuestion);
            }
            catch(SqlException sqlEx)
            {
                HandleSqlException(sqlEx, updateFactory);
            }
        }

		
		/// <summary>
		/// Passes the whole XML string as the criteria and builds each returned row into a
		/// ChecklistQuestion.
		/// </summary>
		public List<ChecklistQuestion> ProcessManyChecklistQuestionXML(string itemXML)
		{
		    ISelectionFactory<string> selectionFactory = new ProcessManyChecklistQuestionXMLSelectionFactory();            
		    try
		    {
		        return Find<string>(selectionFactory, new ProcessManyChecklistQuestionXMLFactory(), itemXML);
		    }
		    catch (SqlException sqlEx)
		    {
		        HandleSqlException(sqlEx, selectionFactory);
		    }
			return new List<ChecklistQuestion>();
		}
		
        
        /// <summary>
        /// Every path ends in a throw, so callers never continue after calling this. Only the
        /// user-raised error number is examined further, where State selects validation or
        /// concurrency. Any other number or state becomes RepositoryFailureException wrapping the
        /// original.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if(ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch(ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first error message is split on colons, with the first part a
                        // parameter name and the second the text. Example: "question:too long"
                        // gives "question", mapped to the property Question, and "too long" as the
                        // message. If the text holds further colons, only the part before the
                        // second colon is kept.
                        string[] errorMessage = ex.Errors[0].Message.Split(new char[] {':'});
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorMessage[0]), errorMessage[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // Uses the exception's full message and keeps the SqlException as the
                        // inner exception.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            throw new RepositoryFailureException(ex);
        }
    }
}

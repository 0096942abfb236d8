using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Linq;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// The <see cref="ChecklistTemplateToQuestionRepository"/> is a specific implementation of a repository
    /// for the object <see name="ChecklistTemplateToQuestion"/>.  This repository  
    /// associates the business entity <see cref="ChecklistTemplateToQuestion"/> with the data 
    /// access strategies specific to the database.
    /// </summary>
    public sealed class ChecklistTemplateToQuestionRepository : 
        Repository<ChecklistTemplateToQuestion>
    {
        #region Constructors

        /// <summary>
        /// Constructs an instance of the ChecklistTemplateToQuestionRepository that uses the database provided.
        /// </summary>
        /// <param name="databaseName">
        /// The name of the Database that is to be used.
        /// </param>
        public ChecklistTemplateToQuestionRepository(string databaseName)
			:base(databaseName)
        {
        }
 
        #endregion

        #region Select Methods

        /// <summary>
        /// Retrieves all records from the ChecklistTemplateToQuestion table
        /// </summary>		
		/// <returns>Returns a list of type ChecklistTemplateToQuestion with the matching data.</returns>
        public List<ChecklistTemplateToQuestion> GetAllFromChecklistTemplateToQuestion()
        {
            // The factory is created outside the try so the catch block can use it as the name
            // mapper.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromChecklistTemplateToQuestionSelectionFactory();
			try
            {
				// The identity carries no values. The procedure takes no parameters.
				NullableIdentity nullableIdentity = new NullableIdentity();
				return Find<NullableIdentity>(selectionFactory, new GetAllFromChecklistTemplateToQuestionFactory(), nullableIdentity);
            }
            // Map the technical exceptions to something sensible.
            catch (SqlException ex)
            {
                // HandleSqlException always throws, so the return after the catch is only there to
                // satisfy the compiler.
                HandleSqlException(ex, selectionFactory);
			}	
			// Reached only if the handler returns, which it never does.
			return new List<ChecklistTemplateToQuestion>();
		}
 
        /// <summary>
        /// Retrieves the record with the given ID from the ChecklistTemplateToQuestion table
        /// </summary>		
		/// <returns>Returns a <see cref="ChecklistTemplateToQuestion" /> with the matching data.</returns>
        public ChecklistTemplateToQuestion GetChecklistTemplateToQuestionByChecklistTemplateToQuestionID(int ChecklistTemplateToQuestionIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetChecklistTemplateToQuestionByChecklistTemplateToQuestionIDSelectionFactory();
			try
            {
				// FindOne uses the by-ID factory to build the entity from the result.
				return FindOne<int>(selectionFactory, new GetChecklistTemplateToQuestionByChecklistTemplateToQuestionIDFactory(), ChecklistTemplateToQuestionIDField);
            }
            // Map the technical exceptions to something sensible.
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
			}	
			// Like the other methods, this fallback satisfies the compiler. HandleSqlException
			// always throws first.
			return new ChecklistTemplateToQuestion();
		}

        /// <summary>
        /// This procedure will search the ChecklistTemplateToQuestion table.
        /// </summary>
        /// <param name="currentPage">The page number of records to be showed.</param>
        /// <param name="pageSize">The number of records to be showed per page.</param>
        /// <param name="sortBy">Sorting the query according the following.</param>
		/// <returns>Returns a list of type ChecklistTemplateToQuestion with the matching data.</returns>
        public List<ChecklistTemplateToQuestion> GetChecklistTemplateToQuestionSearch(
            int? checklistQuestionID,
            int? checklistTemplateID,
            bool? active,
            int? flags,
            int? currentPage,
            int? pageSize,
            string sortBy)
        {
            ISelectionFactory<GetChecklistTemplateToQuestionSearchIdentity> selectionFactory = new GetChecklistTemplateToQuestionSearchSelectionFactory();
			try
            {
				// Arguments are passed in constructor order, so any reordering there must be
				// mirrored here.
				GetChecklistTemplateToQuestionSearchIdentity getChecklistTemplateToQuestionSearchIdentity = new GetChecklistTemplateToQuestionSearchIdentity(
                    checklistQuestionID,
                    checklistTemplateID,
                    active,
                    flags,
                currentPage,
                pageSize,
                sortBy
                );
				return Find<GetChecklistTemplateToQuestionSearchIdentity>(selectionFactory, new GetChecklistTemplateToQuestionSearchFactory(), getChecklistTemplateToQuestionSearchIdentity);
            }
            // Map the technical exceptions to something sensible.
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
			}	
			return new List<ChecklistTemplateToQuestion>();
		}

        #endregion

        #region Add Methods

        /// <summary>
        /// Insert a record in the ChecklistTemplateToQuestion table
        /// </summary>		
        public void Add(ChecklistTemplateToQuestion checklistTemplateToQuestion)
        {
            // The concrete type is used because it serves both as the insert factory and as the
            // mapper for error translation.
            ChecklistTemplateToQuestionInsertFactory factory = new ChecklistTemplateToQuestionInsertFactory();
			try
            {
			    // The key generated by the database is written back to the entity through the
			    // factory's SetNewID.
			    Add(factory, checklistTemplateToQuestion);
            }
            // Map the technical exceptions to something sensible.
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
			}	
        }

        #endregion

        #region Remove Methods

        /// <summary>
        /// Delete a specific record in the ChecklistTemplateToQuestion table 
        /// </summary>		
        public void Remove(int ChecklistTemplateToQuestionID)
        {
            // The delete factory maps only its key parameter, so a validation error on any other
            // name raises an ArgumentException instead.
            IDeleteFactory<int> factory = new ChecklistTemplateToQuestionDeleteFactory();
			try
            {
			    this.Remove<int>(factory, ChecklistTemplateToQuestionID);
            }
            // Map the technical exceptions to something sensible.
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
			}	
        }

        #endregion

        #region Save Methods

        /// <summary>
        /// Update a specific record in the ChecklistTemplateToQuestion table  
        /// </summary>		
        public void Save(ChecklistTemplateToQuestion checklistTemplateToQuestion)
        {
            // Errors from the update are mapped using the update factory's parameter names.
            ChecklistTemplateToQuestionUpdateFactory factory = new ChecklistTemplateToQuestionUpdateFactory();
			try
            {
                Save(factory, checklistTemplateToQuestion);
            }
            // Map the technical exceptions to something sensible.
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
			}	
        }

        #endregion

        #region XML based CUD Methods

        /// <summary>
        /// This procedure will save multiples records in the ChecklistTemplateToQuestion table
        /// </summary>	
        /// <param name="itemXML">An XML to modify the records.</param>				
		/// <returns>Returns a list of type ChecklistTemplateToQuestion with the matching data.</returns>
        public List<ChecklistTemplateToQuestion> ProcessManyChecklistTemplateToQuestionXML(string itemXML)
        {
            // Rows returned by the bulk procedure become the result list, built with the
            // XML-specific factory.
            ISelectionFactory<string> selectionFactory = new ProcessManyChecklistTemplateToQuestionXMLSelectionFactory();
            try
            {
                // The XML is sent unchanged. Parsing and any validation happen in the procedure.
                return Find<string>(selectionFactory, new ProcessManyChecklistTemplateToQuestionXMLFactory(), itemXML);
            }
            // Map the technical exceptions to something sensible.

            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            // Never reached in practice, because HandleSqlException always throws.
            return new List<ChecklistTemplateToQuestion>();
        }

        #endregion

        #region Private Methods

		/// <summary>
		/// Encapsulates the exception handling for remotable methods of this class.
		/// </summary>
		/// <param name="ex">The SQL Exception thrown in the repository.</param>
		/// <param name="mapper">The factory to use to lookup a friendly version of the database name.</param>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
            // Error number 50000 is the number SQL Server assigns to messages raised as ad hoc
            // text. The State value then selects the kind of failure.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    // State 1 is a validation error. Its message is expected in the form
                    // "parameterName:message", for example "flags:out of range", which maps to the
                    // property Flags with the text "out of range".
                    case SQLServer.ErrorCodes.ValidationError:
                        // Only the first error in the collection is parsed, and it is split at
                        // every colon. A message containing no colon leaves valueList with a
                        // single element, so the index [1] access throws.
                        string[] valueList = ex.Errors[ 0 ].Message.Split( new char[]{':'});
                        // If the parameter name is unknown to the mapper, an ArgumentException is
                        // thrown instead of a validation exception.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(valueList[0]), valueList[1 ], ex);
                    // State 2 signals that the row was changed by someone else.
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }	
            // Every other SQL error, including number 50000 with any other state, becomes a
            // general repository failure that wraps the original exception.
            throw new RepositoryFailureException(ex);
		}

        #endregion
    }
}

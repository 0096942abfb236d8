#region Using Directives

using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

#endregion // Using Directives

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region ReportBatchEventRepository class
    /// <summary>
    /// The ReportBatchEventRepository provides a simple abstraction for quering the database
    /// to retrieve and manipulate <see cref="ReportBatchEvent"/> objects.
    /// This generated class was created on 25/01/2012 10:04:52
    /// </summary>
    public sealed class ReportBatchEventRepository : Repository<ReportBatchEvent>
	{
		#region Construction
		/// <summary>
        /// Initializes a new instance of the <see cref="ReportBatchEventRepository"/> class.
        /// </summary>
		/// <history>
		/// [Created Generated] 19/09/2006
		/// </history>
		public ReportBatchEventRepository(string databaseName)
            : base(databaseName)
		{            		
		}

		#endregion // Construction

		#region GetAllFromReportBatchEvent

		/// <summary>
		/// Find a <see cref="List"/> of type <see cref="ReportBatchEvent"/>.
		/// </summary>
		/// <returns>A strongly typed <see cref="List"/> containing <see cref="ReportBatchEvent"/> objects.</returns>
		/// <history>
		/// [Created Generated] 19/09/2006
		/// </history>
		/// <exception cref="ArgumentNullException">This exception can be raised if an attempt
		/// of passing null object in argument</exception>
		/// <exception cref="ArgumentOutOfRangeException">This exception raised when Page Size is below zero or
		/// Address is -1</exception>
		/// <exception cref="ConcurrencyViolationException">This exception will be raised if the database values
		/// conflict with the values attempting to be updated or deleted.</exception>
		/// <exception cref="DuplicateKeyException">This exception will be raised if and attempt is made to add 
		/// a record with duplicate data.</exception>
		/// <exception cref="RepositoryValidationException">This exception will be raised if there is an out of range violation
		/// or if the ExceptionNumber on the SqlException is 54321 (ValidationExceptionNumber).</exception>
		/// <exception cref="RepositoryForeignKeyConstraintException">This exception will be raised if the ExceptionNumber on the 
		/// SqlException is 2627 (ForeignKeyViolationExceptionNumber).</exception>
		/// <exception cref="RepositoryException">This exception will be raised for any other SqlException. Or
		/// if any other non SqlException's are raised by the methods the base this repository extends for
		/// DataFactory.Create and IDomainObjectFactory.Construct.</exception>				
		public List<ReportBatchEvent> GetAllFromReportBatchEvent()
		{
			// The factory is created outside the try so that the catch can pass it to
			// HandleSqlException as the name mapper.
			ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromReportBatchEventSelectionFactory();

			try
			{
				return Find<NullableIdentity>(selectionFactory, new GetAllFromReportBatchEventFactory(), 
				    new NullableIdentity(), null);
			}
			catch (SqlException e)
			{
				// HandleSqlException always throws, so the empty list returned below is never
				// reached through this path.
				HandleSqlException(e, selectionFactory);
			}
			
			// This line is needed only so that every path through the method returns a value.
			return new List<ReportBatchEvent>();
		}

		#endregion // GetAllFromReportBatchEvent

		#region GetReportBatchEventByReportBatchEventID

		/// <summary>
		/// Return a <see cref="ReportBatchEvent"/> from the specified datasource that matches the gievn identity.
		/// </summary>
		/// <returns>A <see cref="ReportBatchEvent"/> or null if one could not be found.</returns>
		/// <history>
		/// [Created Generated] 19/09/2006
		/// </history>
		/// <exception cref="ArgumentNullException">This exception can be raised if an attempt
		/// of passing null object in argument</exception>
		/// <exception cref="ArgumentOutOfRangeException">This exception raised when Page Size is below zero or
		/// Address is -1</exception>
		/// <exception cref="ConcurrencyViolationException">This exception will be raised if the database values
		/// conflict with the values attempting to be updated or deleted.</exception>
		/// <exception cref="DuplicateKeyException">This exception will be raised if and attempt is made to add 
		/// a record with duplicate data.</exception>
		/// <exception cref="RepositoryValidationException">This exception will be raised if there is an out of range violation
		/// or if the ExceptionNumber on the SqlException is 54321 (ValidationExceptionNumber).</exception>
		/// <exception cref="RepositoryForeignKeyConstraintException">This exception will be raised if the ExceptionNumber on the 
		/// SqlException is 2627 (ForeignKeyViolationExceptionNumber).</exception>
		/// <exception cref="RepositoryException">This exception will be raised for any other SqlException. Or
		/// if any other non SqlException's are raised by the methods the base this repository extends for
		/// DataFactory.Create and IDomainObjectFactory.Construct.</exception>				
		public ReportBatchEvent GetReportBatchEventByReportBatchEventID(int ReportBatchEventIDField)
		{
			ISelectionFactory<int> selectionFactory = new GetReportBatchEventByReportBatchEventIDSelectionFactory();

			try
			{
				// FindOne gets null as its last argument, the same as every other call in this
				// repository.
				return FindOne<int>(selectionFactory, new GetReportBatchEventByReportBatchEventIDFactory(), 
				    ReportBatchEventIDField, null);
			}
			catch (SqlException e)
			{
				HandleSqlException(e, selectionFactory);
			}
			
			// This line cannot be reached, because HandleSqlException always throws; it is needed
			// only so that every path returns a value.
			return new ReportBatchEvent();
		}

		#endregion // GetReportBatchEventByReportBatchEventID

		#region GetReportBatchEventSearch 
        /// <summary>
		/// Find a <see cref="List"/> of type <see cref="ReportBatchEvent"/>.
		/// </summary>
        /// <returns>A strongly typed <see cref="List"/> containing <see cref="ReportBatchEvent"/> objects.</returns>
		/// <history>
		/// [Created Generated] 19/09/2006
		/// </history>
		/// <exception cref="ArgumentNullException">This exception can be raised if an attempt
		/// of passing null object in argument</exception>
		/// <exception cref="ArgumentOutOfRangeException">This exception raised when Page Size is below zero or
		/// Address is -1</exception>
		/// <exception cref="ConcurrencyViolationException">This exception will be raised if the database values
		/// conflict with the values attempting to be updated or deleted.</exception>
		/// <exception cref="DuplicateKeyException">This exception will be raised if and attempt is made to add 
		/// a record with duplicate data.</exception>
		/// <exception cref="RepositoryValidationException">This exception will be raised if there is an out of range violation
		/// or if the ExceptionNumber on the SqlException is 54321 (ValidationExceptionNumber).</exception>
		/// <exception cref="RepositoryForeignKeyConstraintException">This exception will be raised if the ExceptionNumber on the 
		/// SqlException is 2627 (ForeignKeyViolationExceptionNumber).</exception>
		/// <exception cref="RepositoryException">This exception will be raised for any other SqlException. Or
		/// if any other non SqlException's are raised by the methods the base this repository extends for
		/// DataFactory.Create and IDomainObjectFactory.Construct.</exception>				
		public List<ReportBatchEvent> GetReportBatchEventSearch(
			int? reportBatchEventID, 
			string title, 
			string reportType, 
			int? reportingTemplateID, 
			int? emailTemplateID, 
			bool? showDetail, 
			int? locationID, 
			short? divisionID, 
			bool? active, 
            string belongsTo, 
			long? recordID, 
			int? flags, 
			int? currentPage, 
			int? pageSize, 
			string sortBy
			)
		{
			// The selection factory also serves as the mapper, so a validation error on a search
			// parameter such as "pageSize" is reported under "PageSize".
			ISelectionFactory<GetReportBatchEventSearchIdentity> selectionFactory = new GetReportBatchEventSearchSelectionFactory();

			try
			{
                // The arguments are passed in the constructor's order; swapping two of the same
                // type, such as the int? IDs, would compile and silently search on the wrong
                // fields.
                GetReportBatchEventSearchIdentity domainObject = new GetReportBatchEventSearchIdentity(reportBatchEventID,title,reportType,reportingTemplateID,emailTemplateID,showDetail,locationID,divisionID,active,belongsTo,recordID,flags,currentPage,pageSize,sortBy);

				return Find<GetReportBatchEventSearchIdentity>(selectionFactory, new GetReportBatchEventSearchFactory(), domainObject, null);
			}
			catch (SqlException e)
			{
				HandleSqlException(e, selectionFactory);
			}
			
			return new List<ReportBatchEvent>();
		}
		#endregion // GetReportBatchEventSearch  
		
		#region Add

		/// <summary>
		/// Add the object passed in as a parameter to database.
        /// </summary>
        /// <param name="reportBatchEvent">reportBatchEvent object.</param> 
		/// <history>
		/// [Created Generated] 19/09/2006
		/// </history>
		/// <exception cref="ArgumentNullException">This exception can be raised if an attempt
		/// of passing null object in argument</exception>
		/// <exception cref="ArgumentOutOfRangeException">This exception raised when Page Size is below zero or
		/// Address is -1</exception>
		/// <exception cref="ConcurrencyViolationException">This exception will be raised if the database values
		/// conflict with the values attempting to be updated or deleted.</exception>
		/// <exception cref="DuplicateKeyException">This exception will be raised if and attempt is made to add 
		/// a record with duplicate data.</exception>
		/// <exception cref="RepositoryValidationException">This exception will be raised if there is an out of range violation
		/// or if the ExceptionNumber on the SqlException is 54321 (ValidationExceptionNumber).</exception>
		/// <exception cref="RepositoryForeignKeyConstraintException">This exception will be raised if the ExceptionNumber on the 
		/// SqlException is 2627 (ForeignKeyViolationExceptionNumber).</exception>
		/// <exception cref="RepositoryException">This exception will be raised for any other SqlException. Or
		/// if any other non SqlException's are raised by the methods the base this repository extends for
		/// DataFactory.Create and IDomainObjectFactory.Construct.</exception>				
		public void Add(ReportBatchEvent reportBatchEvent)
		{
            // The concrete type is kept because the same object serves as both the insert factory
            // and the name mapper.
            ReportBatchEventInsertFactory insertFactory = new ReportBatchEventInsertFactory();
			try
			{
				// The base Add is expected to call SetNewID after execution, so reportBatchEvent
				// gets its new ID filled in on success.
				Add(insertFactory, reportBatchEvent, null);
			}
			catch (SqlException e)
			{
				HandleSqlException(e, insertFactory);
			}
		}
		#endregion // Add

		#region Remove
		/// <summary>
		/// remove the object passed in as a parameter from database.
		/// </summary>
		/// <param name="ReportBatchEventID">ReportBatchEventID Field</param>
		/// <history>
		/// [Created Generated] 19/09/2006
		/// </history>
		/// <exception cref="ArgumentNullException">This exception can be raised if an attempt
		/// of passing null object in argument</exception>
		/// <exception cref="ArgumentOutOfRangeException">This exception raised when Page Size is below zero or
		/// Address is -1</exception>
		/// <exception cref="ConcurrencyViolationException">This exception will be raised if the database values
		/// conflict with the values attempting to be updated or deleted.</exception>
		/// <exception cref="DuplicateKeyException">This exception will be raised if and attempt is made to add 
		/// a record with duplicate data.</exception>
		/// <exception cref="RepositoryValidationException">This exception will be raised if there is an out of range violation
		/// or if the ExceptionNumber on the SqlException is 54321 (ValidationExceptionNumber).</exception>
		/// <exception cref="RepositoryForeignKeyConstraintException">This exception will be raised if the ExceptionNumber on the 
		/// SqlException is 2627 (ForeignKeyViolationExceptionNumber).</exception>
		/// <exception cref="RepositoryException">This exception will be raised for any other SqlException. Or
		/// if any other non SqlException's are raised by the methods the base this repository extends for
		/// DataFactory.Create and IDomainObjectFactory.Construct.</exception>				
		public void Remove(int ReportBatchEventID)
		{
			// If the delete fails, the error's parameter name is looked up through the delete
			// factory, and only "ReportBatchEventID" maps.
			IDeleteFactory<int> deleteFactory = new ReportBatchEventDeleteFactory();			

			try
			{
				Remove<int>(deleteFactory, ReportBatchEventID, null);
			}
			catch (SqlException e)
			{
				HandleSqlException(e, deleteFactory);
			}
		}

		#endregion // Remove

		#region UpdateReportBatchEventsXML
		
		/// <summary>
		/// Find a <see cref="List"/> of type <see cref="ReportBatchEvent"/>.
		/// </summary>
		/// <param name="strXML">XML containing the Report Batch Events to update.</param>
		/// <returns>A strongly typed <see cref="List"/> containing <see cref="ReportBatchEvent"/> objects.</returns>
		/// <history>
		/// [Created Generated] 23/01/2012
		/// </history>
		/// <exception cref="ArgumentNullException">This exception can be raised if an attempt
		/// of passing null object in argument</exception>
		/// <exception cref="RepositoryValidationException">This exception will be raised if there is an out of range violation
		/// or if the ExceptionNumber on the SqlException is 54321 (ValidationExceptionNumber).</exception>
		/// <exception cref="RepositoryForeignKeyConstraintException">This exception will be raised if the ExceptionNumber on the 
		/// SqlException is 2627 (ForeignKeyViolationExceptionNumber).</exception>
		/// <exception cref="RepositoryException">This exception will be raised for any other SqlException. Or
		/// if any other non SqlException's are raised by the methods the base this repository extends for
		/// DataFactory.Create and IDomainObjectFactory.Construct.</exception>				
		public List<ReportBatchEvent> UpdateReportBatchEventsXML(string strXML)
		{
			// This path uses ReportBatchEventUpdateXMLFactory and
			// UpdateManyReportBatchEventsFactory, not the ProcessMany factories in this group.
			ISelectionFactory<string> selectionFactory = new ReportBatchEventUpdateXMLFactory();
			try
			{
				return Find(selectionFactory, new UpdateManyReportBatchEventsFactory(), strXML, null);
			}
			catch (SqlException e)
			{
				HandleSqlException(e, selectionFactory);
			}
			
			return new List<ReportBatchEvent>();
		}
		#endregion // UpdateReportBatchEventsXML

		#region Save(add/update)

		/// <summary>
		/// Save the object passed in as a parameter to database.
		/// </summary>
		/// <param name="reportBatchEvent">reportBatchEvent object.</param> 
		/// <history>
		/// [Created Generated] 19/09/2006
		/// </history>
		/// <exception cref="ArgumentNullException">This exception can be raised if an attempt
		/// of passing null object in argument</exception>
		/// <exception cref="ArgumentOutOfRangeException">This exception raised when Page Size is below zero or
		/// Address is -1</exception>
		/// <exception cref="ConcurrencyViolationException">This exception will be raised if the database values
		/// conflict with the values attempting to be updated or deleted.</exception>
		/// <exception cref="DuplicateKeyException">This exception will be raised if and attempt is made to add 
		/// a record with duplicate data.</exception>
		/// <exception cref="RepositoryValidationException">This exception will be raised if there is an out of range violation
		/// or if the ExceptionNumber on the SqlException is 54321 (ValidationExceptionNumber).</exception>
		/// <exception cref="RepositoryForeignKeyConstraintException">This exception will be raised if the ExceptionNumber on the 
		/// SqlException is 2627 (ForeignKeyViolationExceptionNumber).</exception>
		/// <exception cref="RepositoryException">This exception will be raised for any other SqlException. Or
		/// if any other non SqlException's are raised by the methods the base this repository extends for
		/// DataFactory.Create and IDomainObjectFactory.Construct.</exception>				
		public void Save(ReportBatchEvent reportBatchEvent)
		{
			// Save passes the entity to the update factory unchanged; any split between adding and
			// updating is made outside this method.
			ReportBatchEventUpdateFactory updateFactory = new ReportBatchEventUpdateFactory();
			
			try
			{
				Save(updateFactory, reportBatchEvent, null);
			}
			catch (SqlException e)
			{
                HandleSqlException(e, updateFactory);
			}			
		}
		#endregion // Save(add/update)  

        #region ProcessManyReportBatchEventXML

        /// <summary>
        /// Find a <see cref="List"/> of type <see cref="ReportBatchEvent"/>.
        /// </summary>
        /// <returns>A strongly typed <see cref="List"/> containing <see cref="ReportBatchEvent"/> objects.</returns>
        /// <history>
        /// [Created Generated] 19/09/2006
        /// </history>
        /// <exception cref="ArgumentNullException">This exception can be raised if an attempt
        /// of passing null object in argument</exception>
        /// <exception cref="ArgumentOutOfRangeException">This exception raised when Page Size is below zero or
        /// Address is -1</exception>
        /// <exception cref="ConcurrencyViolationException">This exception will be raised if the database values
        /// conflict with the values attempting to be updated or deleted.</exception>
        /// <exception cref="DuplicateKeyException">This exception will be raised if and attempt is made to add 
        /// a record with duplicate data.</exception>
        /// <exception cref="RepositoryValidationException">This exception will be raised if there is an out of range violation
        /// or if the ExceptionNumber on the SqlException is 54321 (ValidationExceptionNumber).</exception>
        /// <exception cref="RepositoryForeignKeyConstraintException">This exception will be raised if the ExceptionNumber on the 
        /// SqlException is 2627 (ForeignKeyViolationExceptionNumber).</exception>
        /// <exception cref="RepositoryException">This exception will be raised for any other SqlException. Or
        /// if any other non SqlException's are raised by the methods the base this repository extends for
        /// DataFactory.Create and IDomainObjectFactory.Construct.</exception>				
        public List<ReportBatchEvent> ProcessManyReportBatchEventXML(string itemXML)
        {
            ISelectionFactory<string> selectionFactory = new ProcessManyReportBatchEventXMLSelectionFactory();

            try
            {
                // The result list is built by ProcessManyReportBatchEventXMLFactory, so each
                // returned entity also carries ActionRequired.
                return Find(selectionFactory, new ProcessManyReportBatchEventXMLFactory(), itemXML, null);
            }
            catch (SqlException e)
            {
                HandleSqlException(e, selectionFactory);
            }

            return new List<ReportBatchEvent>();
        }
        #endregion // ProcessManyReportBatchEventXML

        /// <summary>
        /// Cette méthode traite les exceptions SQL en les classifiant par état
        /// et en lançant les exceptions personnalisées appropriées pour les scénarios
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only error number 50000 is sorted further by its State; every other SQL error
            // becomes a RepositoryFailureException. This method always throws and never returns.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError) // Notre erreur personnalisée
            {
                switch (ex.State)
                {
                    // State 1 expects the first error message to read "parameter:message". Text
                    // with no ':' makes parts[1] throw IndexOutOfRangeException, and an unmapped
                    // name throws ArgumentException. For example "title:Required" becomes a
                    // validation error on Title with the message "Required".
                    case SQLServer.ErrorCodes.ValidationError:
                        // Error de validation (paramètre invalide)
                        var parts = ex.Errors[0].Message.Split(':');
                        // Only the part after the first ':' is used as the message, so any text
                        // after a second ':' is dropped.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(parts[0]), parts[1], ex);

                    // State 2 is the stored procedures' signal for a concurrency conflict.
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // Concurrency violation
                        throw new ConcurrencyViolationException(ex.Message, ex);

                    // Any other State of error 50000 is treated the same as a non-custom SQL
                    // error.
                    default:
                        throw new RepositoryFailureException(ex);
                }
            }
            else
            {
                throw new RepositoryFailureException(ex);
            }
        }
    }
	#endregion // ReportBatchEventRepository class
}

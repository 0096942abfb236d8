namespace BraveNor.LIMS.DAL.DataAccess
{
    using BraveNor.LIMS.DAL.BusinessEntities;
    using System;
    using System.Collections.Generic;
    using System.Data.Common;
    using System.Data.SqlClient;

    /// <summary>
    /// Description: Note Repository
    /// </summary>
    public sealed class NoteRepository : Repository<Note>
    {
        #region Fields
        private string databaseName;
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="NoteRepository"/> class.
        /// </summary>
        /// <param name="databaseName">Database Name.</param>
        public NoteRepository(string databaseName) : base(databaseName)
        {
            this.databaseName = databaseName;
        }
        #endregion
        #region Methods
        /// <summary>
        /// Finds all instances of the Note Domain Object.
        /// </summary>
        /// <returns>Collection of Note Domain Objects.</returns>
        public List<Note> GetAllFromNote()
        {
            // The factory is made outside the try block so that the catch block can pass it to
            // HandleSqlException for parameter-name mapping.
            ISelectionFactory<NullableIdentity> getAllFromNoteSelectionFactory = new GetAllFromNoteSelectionFactory();
            try
            {
                // The stored procedure takes no parameters. NullableIdentity only fills the
                // generic identity slot that Find needs.
                NullableIdentity identity = new NullableIdentity();
                return Find(getAllFromNoteSelectionFactory, new GetAllFromNoteFactory(), identity);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, getAllFromNoteSelectionFactory);
            }
            // Reached only if HandleSqlException returns without throwing, which the method shown
            // never does. On success, Find returns the list directly.
            return new List<Note>();
        }
        /// <summary>
        /// Finds instance (row) of the Note Domain Object.
        /// </summary>
        /// <param name="locationIDField">locationID Domain Object identifier.</param>
        /// <returns>A Note Domain Object.</returns>
        public Note GetNoteByLocationID(int locationIDField)
        {
            ISelectionFactory<int> getNoteByLocationIDSelectionFactory = new GetNoteByLocationIDSelectionFactory();

            try
            {
                // FindOne returns whatever the base class gives when no row matches; this method
                // does not swap that result for an empty Note.
                return FindOne(getNoteByLocationIDSelectionFactory, new GetNoteByLocationIDFactory(), locationIDField);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, getNoteByLocationIDSelectionFactory);
            }
            // As with the list methods, this line is reached only if error handling returns. A
            // caller must not read an empty Note as "not found".
            return new Note();
        }
        /// <summary>
        /// Finds instance (row) of the Note Domain Object.
        /// </summary>
        /// <param name="noteIDField">noteID Domain Object identifier.</param>
        /// <returns>A Note Domain Object.</returns>
        public Note GetNoteByNoteID(Int64 noteIDField)
        {
            ISelectionFactory<Int64> getNoteByNoteIDSelectionFactory = new GetNoteByNoteIDSelectionFactory();

            try
            {
                return FindOne(getNoteByNoteIDSelectionFactory, new GetNoteByNoteIDFactory(), noteIDField);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, getNoteByNoteIDSelectionFactory);
            }
            return new Note();
        }
        /// <summary>
        /// Adds the domain object to the underlying data source.
        /// </summary>
        /// <param name="note"><see cref="Note"/> to add.</param>
        /// <param name="dbTransaction">dbTransaction</param>
        public void Add(Note note, DbTransaction dbTransaction = null)
        {
            NoteInsertFactory insertFactory = new NoteInsertFactory();

            try
            {
                // A null transaction uses the base overload, which opens its own connection. A
                // transaction that is passed in enlists the insert so the caller controls commit
                // and rollback.
                if (dbTransaction == null) //if no transaction passed in
                {
                    Add(insertFactory, note);
                }
                else
                {
                    Add(insertFactory, note, dbTransaction);
                }
            }

            catch (SqlException ex)
            {
                this.HandleSqlException(ex, insertFactory);
            }
        }
        /// <summary>
        /// Removes a note from the underlying data store.
        /// </summary>
        /// <param name="noteID">noteID of note.</param>
        public void Remove(Int64 noteID)
        {
            IDeleteFactory<Int64> noteFactory = new NoteDeleteFactory();

            try
            {
                // The delete runs outside any caller transaction, because this overload accepts
                // none.
                Remove(noteFactory, noteID);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, noteFactory);
            }
        }
        /// <summary>
        /// Removes notes by belongsTo + noteTypeID
        /// </summary>
        /// <param name="belongsTo">belongsTo</param>
        /// <param name="noteTypeId">noteTypeId</param>
        /// <param name="dbTransaction">dbTransaction</param>
        public void RemoveByBelongsToAndNoteType(string belongsTo, int noteTypeId, DbTransaction dbTransaction = null)
        {
            NoteDeleteByBelongsToAndNoteTypeFactory noteFactory = new NoteDeleteByBelongsToAndNoteTypeFactory();

            try
            {
                // The two keys travel as one Tuple because IDeleteFactory takes a single identity
                // value. The transaction is passed straight through, even when it is null, so the
                // base overload has to accept null.
                Remove(noteFactory, new Tuple<string, int>(belongsTo, noteTypeId), dbTransaction);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, noteFactory);
            }
        }
        /// <summary>
        /// Saves Note.
        /// </summary>
        /// <param name="note"><see cref="Note"/> to save.</param>
        public void Save(Note note)
        {
            NoteUpdateFactory updateFactory = new NoteUpdateFactory();

            try
            {
                // Save has no transaction parameter, so the update always runs as its own
                // operation.
                Save(updateFactory, note);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, updateFactory);
            }
        }

        /// <summary>
        /// Turns a SqlException into a repository exception and always throws, so the fallback
        /// return after each caller's catch block is never reached. The mapper is the factory that
        /// built the failing command, so a validation error names the business property that
        /// matches that command's parameter.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only number 50000 is treated as a deliberate error from the stored procedure. Any
            // other number, such as a timeout or a constraint error, goes to the general failure
            // wrapper below.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError) // SQL Server Error 50000 indicates that the exception was raised by the RAISEERROR command
            {
                switch (ex.State) // each call to RAISEERROR has a state to facilitate identifying where in a set of SQL commands the exception was thrown
                {
                    case SQLServer.ErrorCodes.ValidationError: // RAISEERROR(50000, 1, -1, 'InvalidPropertyName', ExceptionMessage) for example when the SP raised RIAISEERROR to indicate a validation rule was violated a ValidationException is thrown
                        // State 1 expects the first error's message in the form
                        // "parameterName:message". If it has no colon, parameters[1] throws
                        // IndexOutOfRangeException rather than a repository exception.
                        var parameters = ex.Errors[0].Message.Split(':');

                        // The parameter name has to be one the mapper knows. Otherwise
                        // MapDbParameterToBusinessEntityProperty throws ArgumentException, and
                        // that exception replaces the validation exception.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(parameters[0]), parameters[1], ex);
                    // State 2 is the stored procedure's signal that the row changed since it was
                    // read. Callers can catch ConcurrencyViolationException on its own and reload
                    // the row.
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // all other SqlExceptions are pased back to the client by wrapping them in a RepositoryFailureException
            throw new RepositoryFailureException(ex);
        }
        /// <summary>
        /// Finds all instances of the Note Domain Object matching the search criteria.
        /// </summary>
        /// <param name="locationID">locationID.</param>
        /// <param name="noteTypeID">noteTypeID.</param>
        /// <param name="noteFlags">noteFlags.</param>
        /// <param name="noteFlagsOperator">noteFlagsOperator.</param>
        /// <param name="noteText">noteText.</param>
        /// <param name="belongsTo">belongsTo.</param>
        /// <param name="createdBy">createdBy.</param>
        /// <param name="lastUpdatedBy">lastUpdatedBy.</param>
        /// <param name="createdOnStart">createdOnStart.</param>
        /// <param name="createdOnEnd">createdOnEnd.</param>
        /// <param name="lastUpdatedOnStart">lastUpdatedOnStart.</param>
        /// <param name="lastUpdatedOnEnd">lastUpdatedOnEnd.</param>
        /// <returns>Collection of Note Domain Objects.</returns>
        public List<Note> GetNoteSearch(Int32? locationID, Int32? noteTypeID, Int32? noteFlags, Int32? noteFlagsOperator, String noteText, String belongsTo, String createdBy, String lastUpdatedBy, DateTime? createdOnStart, DateTime? createdOnEnd, DateTime? lastUpdatedOnStart, DateTime? lastUpdatedOnEnd)
        {
            ISelectionFactory<GetNoteSearchIdentity> getNoteSearchSelectionFactory = new GetNoteSearchSelectionFactory();
            try
            {
                // Every search filter is nullable. The null handling happens in the stored
                // procedure, not here, so a null usually means the filter is not applied.
                GetNoteSearchIdentity identity = new GetNoteSearchIdentity(locationID, noteTypeID, noteFlags, noteFlagsOperator, noteText, belongsTo, createdBy, lastUpdatedBy, createdOnStart, createdOnEnd, lastUpdatedOnStart, lastUpdatedOnEnd);
                // Reuses the GetAllFromNote row mapper, so the search procedure has to return the
                // same column set as GetAllFromNote.
                return Find(getNoteSearchSelectionFactory, new GetAllFromNoteFactory(), identity);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, getNoteSearchSelectionFactory);
            }
            return new List<Note>();
        }
        /// <summary>
        /// Finds all instances of the Note Domain Object by belongsTo list and note type.
        /// </summary>
        /// <param name="belongsToList">belongsToList</param>
        /// <param name="noteTypeId">noteTypeId</param>
        /// <returns>Collection of Note Domain Objects.</returns>
        public List<Note> GetSearchByBelongsToListAndNoteType(string belongsToList, int? noteTypeId)
        {
            GetSearchByBelongsToListAndNoteTypeSelectionFactory getSearchByBelongsToListAndNoteTypeFactory = new GetSearchByBelongsToListAndNoteTypeSelectionFactory();
            try
            {
                // belongsToList is one string handed to the procedure unchanged. Its list format
                // is whatever the procedure parses.
                return Find(getSearchByBelongsToListAndNoteTypeFactory, new GetAllFromNoteFactory(), new Tuple<string, int?>(belongsToList, noteTypeId));
            }

            catch (SqlException ex)
            {
                this.HandleSqlException(ex, getSearchByBelongsToListAndNoteTypeFactory);
            }
            return new List<Note>();
        }
        /// <summary>
        /// Process a note xml update
        /// </summary>
        /// <param name="noteXML">note xml</param>
        /// <param name="dbTransaction">dbTransaction</param>
        /// <returns>Collection of Note Domain Objects.</returns>
        public List<Note> ProcessManyNoteXML(string noteXML, DbTransaction dbTransaction = null)
        {
            ISelectionFactory<String> processManyNoteXMLSelectionFactory = new ProcessManyNoteXMLSelectionFactory();
            try
            {
                // The same choice as in Add: without a transaction the XML batch runs by itself,
                // and with one it joins the caller's unit of work.
                if (dbTransaction == null) //if no transaction passed in
                {
                    return Find(processManyNoteXMLSelectionFactory, new ProcessManyNoteXMLFactory(), noteXML);
                }
                else // if there is a transaction passed in
                {
                    return Find(processManyNoteXMLSelectionFactory, new ProcessManyNoteXMLFactory(), noteXML, dbTransaction);
                }

            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, processManyNoteXMLSelectionFactory);
            }
            return new List<Note>();
        }
        /// <summary>
        /// Finds an instance (row) of the Note Domain Object.
        /// </summary>
        /// <param name="xmlFields">Modified Fields Xml contract from Client (NoteModifiedFieldsByIDXml)</param>
        /// <param name="searchField">Search Field</param>
        /// <param name="extraParameter">Extra search parameter</param>
        /// <param name="dbTransaction">IN - Transaction object to handle data consistency</param>
        /// <returns>List of Transactional Note Domain Object.</returns>
        public List<Note> GetManyNotesByField(string xmlFields, string searchField, string extraParameter = "", DbTransaction dbTransaction = null)
        {
            // The literal "GetManyNotesByField" is passed into the identity for the shared
            // GetManyByIDS selection factory. It is presumably what picks the procedure, so
            // renaming it breaks the lookup.
            GetManyByIDSSearchIdentity identity = new GetManyByIDSSearchIdentity(xmlFields, searchField
                , "GetManyNotesByField", extraParameter);

            ISelectionFactory<GetManyByIDSSearchIdentity> noteLIMSContentFactory = new GetManyByIDSSelectionFactory();

            try
            {
                // Unlike ProcessManyNoteXML, this always uses the overload that takes a
                // transaction, even with null, so that overload has to accept a null transaction.
                return Find(noteLIMSContentFactory, new GetAllFromNoteFactory(), identity, dbTransaction);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, noteLIMSContentFactory);
            }

            return new List<Note>();
        }
        #endregion
    }
}

/*
 * Reads, searches, inserts, updates and deletes InstrumentImportTemplate records by pairing an
 * operation-specific factory with the matching inherited Repository method. Each public method
 * creates its factory, calls the base operation inside a try block, and passes any SqlException to
 * HandleSqlException along with that factory. HandleSqlException uses the factory to map parameter
 * names to property names, and it converts the SQL error into a repository exception that it
 * always throws.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Each operation builds its factory inside the method, so the repository keeps no state of its
    /// own beyond what the base class holds.
    /// </summary>
    public sealed class InstrumentImportTemplateRepository : Repository<InstrumentImportTemplate>
    {
        #region Constructors

        /// <summary>
        /// InstrumentImportTemplateRepository constructor
        /// </summary>
        /// <param name="databaseName"></param>
        public InstrumentImportTemplateRepository(string databaseName) : base(databaseName) { }
        #endregion

        /// <summary>
        /// Runs the get-all selection. Its key type is NullableIdentity, so an instance built with
        /// no arguments is passed as the key.
        /// </summary>
        public List<InstrumentImportTemplate> GetAllFromInstrumentImportTemplate()
        {
            ISelectionFactory<NullableIdentity> selection = new GetAllFromInstrumentImportTemplateSelectionFactory();
            try
            {
                NullableIdentity id = new NullableIdentity();

                return Find(selection, new GetAllFromInstrumentImportTemplateFactory(), id, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selection);
            }
            // HandleSqlException throws on every path, but the compiler cannot see that, so a
            // return is still required after the catch.
            return new List<InstrumentImportTemplate>();
        }

        /// <summary>
        /// Fetches a single template by passing the integer key directly to FindOne.
        /// </summary>
        public InstrumentImportTemplate GetInstrumentImportTemplateByInstrumentImportTemplateID(int InstrumentImportTemplateIDField)
        {
            ISelectionFactory<int> selection = new GetInstrumentImportTemplateByInstrumentImportTemplateIDSelectionFactory();
            try
            {
                return FindOne(selection, new GetInstrumentImportTemplateByInstrumentImportTemplateIDFactory(), InstrumentImportTemplateIDField, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selection);
            }
            return new InstrumentImportTemplate();
        }


        /// <summary>
        /// Null arguments are passed unchanged into the search identity. How the filters, paging
        /// values and sortBy text are applied is left to the selection factory and the procedure.
        /// </summary>
        public List<InstrumentImportTemplate> GetInstrumentImportTemplateSearch(int? instrumentImportTemplateID, int? locationID, string templateName, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetInstrumentImportTemplateSearchIdentity> selection = new GetInstrumentImportTemplateSearchSelectionFactory();
            try
            {
                GetInstrumentImportTemplateSearchIdentity id = new GetInstrumentImportTemplateSearchIdentity(instrumentImportTemplateID, locationID, templateName, currentPage, pageSize, sortBy);

                return Find(selection, new GetInstrumentImportTemplateSearchFactory(), id, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selection);
            }
            return new List<InstrumentImportTemplate>();
        }
        /// <summary>
        /// Adds a InstrumentImportTemplate business entity to the persistence store
        /// </summary>
        /// <param name="instrumentImportTemplate">InstrumentImportTemplate business entity to be persisted</param>
        public void Add(InstrumentImportTemplate instrumentImportTemplate) 
        {
            InstrumentImportTemplateInsertFactory factory = new InstrumentImportTemplateInsertFactory();
            try
            {
                // This three-argument call resolves to the inherited Add, not to this method, so
                // it does not recurse; the same holds for the Remove and Save calls below.
                Add(factory, instrumentImportTemplate, null);
            }
            catch (SqlException ex)
            {
                // The insert factory also serves as the name mapper, so a validation error raised
                // by the insert procedure is reported against an entity property name.
                HandleSqlException(ex, factory);
            }
        }

        /// <summary>
        /// Removes a InstrumentImportTemplate business entity from the persistence store
        /// </summary>
        /// <param name="InstrumentImportTemplateID"></param>
        public void Remove(int InstrumentImportTemplateID)
        {
            IDeleteFactory<int> factory = new InstrumentImportTemplateDeleteFactory();
            try
            {
                Remove(factory, InstrumentImportTemplateID, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        /// <summary>
        /// Persists the changed instrumentImportTemplate business entity to the persistence store
        /// </summary>
        /// <param name="instrumentImportTemplate">InstrumentImportTemplate business entity to be persisted</param>
        public void Save(InstrumentImportTemplate instrumentImportTemplate) {
            InstrumentImportTemplateUpdateFactory factory = new InstrumentImportTemplateUpdateFactory();
            try
            {
                Save(factory, instrumentImportTemplate, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        #region Private Methods

        /// <summary>
        /// Handles a SQL exception by converting it to an appropriate persistence exception
        /// </summary>
        /// <param name="ex">SQL exception to be handled</param>
        /// <param name="mapper">DB column to Business entity proprty name mapper</param>
        /// <exception cref="RepositoryValidationException" />
        /// <exception cref="ConcurrencyViolationException" />
        /// <exception cref="RepositoryFailureException" />
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only user-raised errors are inspected by their State. Any other error number skips
            // the switch and becomes a RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first error's message must have the form "parameter:text". For
                        // "templateName:Required", split[0] is "templateName" and split[1] is
                        // "Required". A message with no colon makes split[1] throw
                        // IndexOutOfRangeException, and for "a:b:c" only "b" is used as the text.
                        string[] split = ex.Errors[0].Message.Split(new char[] { ':' });
                        // The parameter part is mapped to a property name, so "templateName"
                        // becomes "TemplateName". A name the mapper does not know raises
                        // ArgumentException from the mapper instead of this exception.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(split[0]), split[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            // This line is reached when the error number is not a user-raised error, or when its
            // State matches neither case above. As a result, the method never returns normally.
            throw new RepositoryFailureException(ex);
        }

        #endregion
    }
}

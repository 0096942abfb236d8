/*
 * Exposes the data operations for FormSourceSetting. Each public method creates the matching
 * factory, hands it to a base Repository method that runs the stored procedure, and routes any
 * SqlException to HandleSqlException. That handler reuses the same factory as a name mapper to
 * turn a database validation error naming a procedure parameter into an exception naming the
 * entity property. The read methods have an empty-list or new-entity fallback after the catch, but
 * the handler throws on every path, so callers see exceptions instead.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	public sealed class FormSourceSettingRepository : Repository<FormSourceSetting>
    {
        #region Public Constructors

        /// <summary>
        /// The database name is passed unchanged to the base constructor.
        /// </summary>
        public FormSourceSettingRepository(string databaseName)
			: base( databaseName )
        {
        }

        #endregion Public Constructors

        #region Public Methods

        public List<FormSourceSetting> GetAllFromFormSourceSetting()
        {
            // The factory is created before the try so the catch block can still pass it to
            // HandleSqlException as the mapper.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromFormSourceSettingSelectionFactory();

            try
            {
                // The procedure takes no parameters and its selection factory ignores this
                // argument; an empty NullableIdentity only fills the type argument.
                NullableIdentity nullableIdentity = new NullableIdentity();
                return Find(selectionFactory, new GetAllFromFormSourceSettingFactory(), nullableIdentity);
            }
            catch (SqlException exception)
            {
                HandleSqlException(exception, selectionFactory);
            }
     
            // The compiler needs this return because it does not treat the HandleSqlException call
            // as ending the method.
            return new List<FormSourceSetting>();
        }

        public FormSourceSetting GetFormSourceSettingByFormSourceSettingID(int FormSourceSettingIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetFormSourceSettingByFormSourceSettingIDSelectionFactory();

            try
            {
                // FindOne gets the key and the row factory that turns the returned row into an
                // entity.
                return FindOne(selectionFactory, new GetFormSourceSettingByFormSourceSettingIDFactory(), FormSourceSettingIDField);
            }
            catch (SqlException exception)
            {
                HandleSqlException(exception, selectionFactory);
            }
     
            return new FormSourceSetting();
        }

        public List<FormSourceSetting> GetFormSourceSettingSearch(int? formSourceSettingID, int? formSettingTypeID, int? flags, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetFormSourceSettingSearchIdentity> selectionFactory = new GetFormSourceSettingSearchSelectionFactory();

            try
            {
                // Null arguments are kept as null in the identity, which the selection factory
                // copies into the procedure's parameters.
                GetFormSourceSettingSearchIdentity getFormSourceSettingSearchIdentity = new GetFormSourceSettingSearchIdentity(formSourceSettingID, formSettingTypeID, flags, currentPage, pageSize, sortBy);
                return Find(selectionFactory, new GetFormSourceSettingSearchFactory(), getFormSourceSettingSearchIdentity);
            }
            catch (SqlException exception)
            {
                HandleSqlException(exception, selectionFactory);
            }
     
            return new List<FormSourceSetting>();
        }

        public void Add(FormSourceSetting formSourceSetting)
        {
            FormSourceSettingInsertFactory insertFactory = new FormSourceSettingInsertFactory();
            
            try
            {
                // The insert factory both builds the command and supplies SetNewID for the
                // generated key; the third argument is passed as null.
                Add(insertFactory, formSourceSetting, null);
            }
            catch (SqlException exception)
            {
                HandleSqlException(exception, insertFactory);
            }
        }

        public void Remove(int FormSourceSettingID)
        {
            IDeleteFactory<int> deleteFactory = new FormSourceSettingDeleteFactory();

            try
            {
                Remove(deleteFactory, FormSourceSettingID);
            }
            catch (SqlException exception)
            {
                HandleSqlException(exception, deleteFactory);
            }
        }

        public void Save(FormSourceSetting formSourceSetting)
        {
            FormSourceSettingUpdateFactory updateFactory = new FormSourceSettingUpdateFactory();

            try
            {
                Save(updateFactory, formSourceSetting);
            }
            catch (SqlException exception)
            {
                HandleSqlException(exception, updateFactory);
            }
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Every path ends in a throw. Only errors whose Number equals
        /// SQLServer.ErrorCodes.SqlUserRaisedError are inspected further, and their State chooses
        /// the exception type.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // Only the first error's message is read. Index 0 is the text before the
                        // first colon, taken as the procedure parameter name, and index 1 is the
                        // text up to any second colon. For "flags:must be set", the mapper gives
                        // "Flags" and the message is "must be set". An unknown name makes the
                        // mapper throw ArgumentException, which escapes instead of the validation
                        // exception.
                        string[] errorDetails = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorDetails[0]), errorDetails[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // Concurrency violations keep the full SQL message and the original
                        // exception.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // Reached for errors that were not user-raised and for user-raised errors whose State
            // matches neither case.
            throw new RepositoryFailureException(ex);
        }

        #endregion Private Methods
    }
}

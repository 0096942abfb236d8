/*
 * Gives callers typed read, insert, update and delete operations for form setting types. Each
 * operation pairs a command factory with a base Repository call: Find, FindOne, Add, Remove or
 * Save. Each public method turns a SqlException into a repository exception through
 * HandleSqlException. That method reuses the same factory as a name mapper to translate procedure
 * parameter names into entity property names. Exceptions other than SqlException pass through
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
#region Using Directives
using BraveNor.LIMS.DAL.DataAccess.Generic;
#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class FormSettingTypeRepository : Repository<FormSettingType>
    {

        public FormSettingTypeRepository(string databaseName)
            : base(databaseName)
        {
        }

        /// <summary>
        /// The selection factory ignores the NullableIdentity argument, which only satisfies Find's
        /// generic signature.
        /// </summary>
        public List<FormSettingType> GetAllFromFormSettingType()
        {
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromFormSettingTypeSelectionFactory();
            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                return Find(selectionFactory, new GetAllFromFormSettingTypeFactory(), nullableIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            // Present for the compiler, which cannot see that HandleSqlException throws on every
            // path.
            return new List<FormSettingType>();
        }

        public FormSettingType GetFormSettingTypeByFormSettingTypeID(int FormSettingTypeIDField)
        {
            ISelectionFactory<int> selectionFactory =
                new GetFormSettingTypeByFormSettingTypeIDSelectionFactory();
            try
            {
                return FindOne(selectionFactory, new GetFormSettingTypeByFormSettingTypeIDFactory(), FormSettingTypeIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new FormSettingType();
        }

        /// <summary>
        /// The optional filters, paging values and sort text go into one identity object because
        /// the selection factory takes a single argument; nulls are kept as nulls.
        /// </summary>
        public List<FormSettingType> GetFormSettingTypeSearch(int? formSettingTypeID, string formSettingTypeName, int? flags, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetFormSettingTypeSearchIdentity> selectionFactory =
                new GetFormSettingTypeSearchSelectionFactory();
            try
            {
                GetFormSettingTypeSearchIdentity getFormSettingTypeSearchIdentity =
                    new GetFormSettingTypeSearchIdentity(formSettingTypeID, formSettingTypeName, flags, currentPage, pageSize, sortBy);
                return Find(selectionFactory, new GetFormSettingTypeSearchFactory(), getFormSettingTypeSearchIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<FormSettingType>();
        }

        /// <summary>
        /// The one factory instance serves as the command builder and, on failure, as the name
        /// mapper.
        /// </summary>
        public void Add(FormSettingType formSettingType)
        {
            FormSettingTypeInsertFactory formSettingTypeInsertFactory = new FormSettingTypeInsertFactory();
            try
            {
                Add(formSettingTypeInsertFactory, formSettingType);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, formSettingTypeInsertFactory);
            }
        }

        public void Remove(int FormSettingTypeID)
        {
            IDeleteFactory<int> formSettingTypeDeleteFactory = new FormSettingTypeDeleteFactory();
            try
            {
                Remove(formSettingTypeDeleteFactory, FormSettingTypeID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, formSettingTypeDeleteFactory);
            }
        }

        public void Save(FormSettingType formSettingType)
        {
            FormSettingTypeUpdateFactory formSettingTypeUpdateFactory =
                new FormSettingTypeUpdateFactory();
            try
            {
                Save(formSettingTypeUpdateFactory, formSettingType);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, formSettingTypeUpdateFactory);
            }
        }

        /// <summary>
        /// Converts a SqlException into a domain exception and never returns normally. Only
        /// user-raised errors are inspected further, and their State picks the case. For a
        /// validation error the first error's message is split on colons: 'formSettingTypeName:Name
        /// is required' maps to the property FormSettingTypeName and the message 'Name is
        /// required'. A concurrency violation keeps the SQL message. Any other number or state
        /// becomes RepositoryFailureException.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // Only the first two pieces are used, so any text after a second colon is
                        // dropped.
                        string[] parameterNameAndMessage = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(
                            mapper.MapDbParameterToBusinessEntityProperty(parameterNameAndMessage[0]),
                            parameterNameAndMessage[1],
                            ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            throw new RepositoryFailureException(ex);
        }
    }
}

/*
 * Exposes the Form reads and writes, each built from command and reader factories handed to the
 * generic Repository base class. Every public method creates its factories, calls the matching
 * base operation and catches only SqlException, so other exceptions pass through unchanged. A
 * caught SqlException goes to HandleSqlException together with the factory that built the command.
 * That way a validation error raised by a stored procedure is reported against the Form property
 * named by the failing parameter.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{

    // This repository class defines the persistence-related operations 
    // which can be performed on Form instances
    public sealed class FormRepository : Repository<Form>
    {

        /// <summary>
        /// The database name is handed unchanged to the base class.
        /// </summary>
        public FormRepository(string databaseName)
            : base(databaseName)
        {
        }

        public List<Form> GetAllFromForm()
        {
            // This factory's name mapper throws ArgumentException for every name, so a validation
            // error raised during this read reaches the caller as that ArgumentException.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromFormSelectionFactory();
            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                return Find(selectionFactory, new GetAllFromFormFactory(), nullableIdentity, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<Form>();
        }

        public Form GetFormByFormID(int FormIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetFormByFormIDSelectionFactory();
            try
            {
                return FindOne(selectionFactory, new GetFormByFormIDFactory(), FormIDField, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new Form();
        }

        public List<Form> GetFormSearch(int? formID, string formName, string desc, int? formTypeID, int? formSubTypeID, int? version, int? statusID, string extractor, int? flags, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetFormSearchIdentity> selectionFactory = new GetFormSearchSelectionFactory();
            try
            {
                // All filter, paging and sort values travel in one identity object because the
                // selection factory takes a single argument. GetFormSearchSelectionFactory turns
                // each value into a GetFormSearch parameter.
                GetFormSearchIdentity getFormSearchIdentity = new GetFormSearchIdentity(formID, formName, desc, formTypeID, formSubTypeID, version, statusID, extractor, flags, currentPage, pageSize, sortBy);
                return Find(selectionFactory, new GetFormSearchFactory(), getFormSearchIdentity, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<Form>();
        }

        public void Add(Form form)
        {
            // The insert factory also serves as the name mapper, so validation errors are resolved
            // against the same parameter names the insert command declares.
            FormInsertFactory myDomainObjectInsertFactory = new FormInsertFactory();

            try
            {
                Add(myDomainObjectInsertFactory, form, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, myDomainObjectInsertFactory);
            }
        }

        public void Remove(int FormID)
        {
            // The delete factory maps only "FormID", so any other parameter name in a validation
            // error from DeleteForm becomes an ArgumentException.
            IDeleteFactory<int> domainObjectDeleteFactory = new FormDeleteFactory();

            try
            {
                Remove(domainObjectDeleteFactory, FormID, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, domainObjectDeleteFactory);
            }
        }

        public void Save(Form form)
        {

            FormUpdateFactory myDomainObjectUpdateFactory = new FormUpdateFactory();

            try
            {
                Save(myDomainObjectUpdateFactory, form, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, myDomainObjectUpdateFactory);
            }
        }
        /// <summary>
        /// Every path through this method throws. User-raised errors with a state other than the
        /// two handled below, and all other error numbers, end as RepositoryFailureException
        /// wrapping the original exception.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // ErrorNumber 50000 is explicitly mapped from and to the
            // values indicated in the stored procedures themselves.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first error's message is split on ':' into a parameter name and its
                        // text; for example "formName:Required" becomes property "FormName" with
                        // message "Required". A name the mapper doesn't list raises the mapper's
                        // ArgumentException instead.
                        string[] parmNames = (ex.Errors[0].Message.Split(new char[] { ':' }));
                        // throw new domain object validation failure exception
                        throw new RepositoryValidationException(
                            mapper.MapDbParameterToBusinessEntityProperty(parmNames[0]),
                            parmNames[1], ex);
                    // The original SQL message and exception are kept on the concurrency
                    // exception.
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // throw new concurrency exception
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // throw new database operation errors exception
            throw new RepositoryFailureException(ex);
        }
    }
}

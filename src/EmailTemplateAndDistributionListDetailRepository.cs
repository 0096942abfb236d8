/*
 * Provides reading, searching, inserting, updating and deleting of
 * EmailTemplateAndDistributionListDetail rows. Each operation pairs a command factory with the
 * generic base Repository. Every public method has the same shape: create the factory, call the
 * base method, and on SqlException pass the exception and that factory to HandleSqlException. The
 * factory also serves as the name mapper, so a validation error from a stored procedure is
 * reported under the business property of the parameter it names.
 */
#region Using Directives
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class EmailTemplateAndDistributionListDetailRepository : Repository<EmailTemplateAndDistributionListDetail>
    {
        public EmailTemplateAndDistributionListDetailRepository(String databaseName)
            : base(databaseName)
        {
        
        }
        

        public List<EmailTemplateAndDistributionListDetail> GetAllFromEmailTemplateAndDistributionListDetail()
        {
            var selectFactory = new GetAllFromEmailTemplateAndDistributionListDetailSelectionFactory();
            
            try
            {
                // The all-rows query takes no criteria, so a new NullableIdentity is passed as the
                // required selection argument.
                var nullableIdentity = new NullableIdentity();
                
                return this.Find(selectFactory, new GetAllFromEmailTemplateAndDistributionListDetailFactory(), nullableIdentity);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectFactory);
            }
            
            return new List<EmailTemplateAndDistributionListDetail>();
        }

        public EmailTemplateAndDistributionListDetail GetEmailTemplateAndDistributionListDetailByEmailTemplateAndDistributionListDetailID(Int32 EmailTemplateAndDistributionListDetailIDField)
        {
            var selectFactory = new GetEmailTemplateAndDistributionListDetailByEmailTemplateAndDistributionListDetailIDSelectionFactory();
            
            try
            {
                return this.FindOne(selectFactory, new GetEmailTemplateAndDistributionListDetailByEmailTemplateAndDistributionListDetailIDFactory(), EmailTemplateAndDistributionListDetailIDField);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectFactory);
            }
            
            // This line runs only if the catch block completes. HandleSqlException throws on every
            // path, so a SQL failure reaches the caller as an exception, not as this empty entity.
            return new EmailTemplateAndDistributionListDetail();
        }

        public List<EmailTemplateAndDistributionListDetail> GetEmailTemplateAndDistributionListDetailSearch(
            Int32? emailTemplateAndDistributionListDetailID,
            String belongsTo,
            String recordID,
            String detailType,
            String value,
            Int32? flags,
            Int32? currentPage,
            Int32? pageSize,
            String sortBy)
        {
            var selectFactory = new GetEmailTemplateAndDistributionListDetailSearchSelectionFactory();
            
            try
            {
                // All nine arguments, including paging and sortBy, are packed into one identity
                // object, which is the single criteria value passed to the base Find.
                var domainObject = new GetEmailTemplateAndDistributionListDetailSearchIdentity(emailTemplateAndDistributionListDetailID,  belongsTo,  recordID,  detailType,  value,  flags,  currentPage,  pageSize,  sortBy);
                
                return this.Find(selectFactory, new GetEmailTemplateAndDistributionListDetailSearchFactory(), domainObject);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectFactory);
            }
            
            return new List<EmailTemplateAndDistributionListDetail>();
        }

        public void Add(EmailTemplateAndDistributionListDetail emailTemplateAndDistributionListDetail)
        {
            var insertFactory =  new EmailTemplateAndDistributionListDetailInsertFactory();
            
            try
            {
                // The two-argument call resolves to the base class overload, not to this method,
                // so there is no recursion; Remove and Save below work the same way.
                this.Add(insertFactory, emailTemplateAndDistributionListDetail);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, insertFactory);
            }
        }

        public void Remove(Int32 EmailTemplateAndDistributionListDetailID)
        {
            var deleteFactory = new EmailTemplateAndDistributionListDetailDeleteFactory();
            
            try
            {
                this.Remove(deleteFactory, EmailTemplateAndDistributionListDetailID);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, deleteFactory);
            }
        }

        public void RemoveByBelongToAndRecordID(string belongsTo, string recordId)
        {
            var deleteFactory = new EmailTemplateAndDistributionListDetailDeleteByBelongsToAndRecordIDFactory(); 

            try
            {
                // The tuple order (belongsTo, recordId) is the order the delete factory reads as
                // Item1 and Item2.
                Remove(deleteFactory, Tuple.Create(belongsTo, recordId));
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }

        public void Save(EmailTemplateAndDistributionListDetail emailTemplateAndDistributionListDetail)
        {
            var updateFactory = new EmailTemplateAndDistributionListDetailUpdateFactory();
            
            try
            {
                this.Save(updateFactory, emailTemplateAndDistributionListDetail);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, updateFactory);
            }
        }

        public List<EmailTemplateAndDistributionListDetail> ProcessManyEmailTemplateAndDistributionListDetailXML(string itemXML)
        {
            var selectFactory = new ProcessManyEmailTemplateAndDistributionListDetailXMLSelectionFactory();

            try
            {
                // The XML string is the whole criteria, and the rows the procedure returns become
                // the result list.
                return this.Find(selectFactory, new ProcessManyEmailTemplateAndDistributionListDetailXMLFactory(), itemXML);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectFactory);
            }

            return new List<EmailTemplateAndDistributionListDetail>();
        }

        /// <summary>
        /// Translates a SqlException into a repository exception and always throws, so nothing
        /// after a call to it runs on that path.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Raiserror may be 50000, User-defined error
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // State separates the procedure's raised errors: one state marks a validation
                // failure and another a concurrency conflict. Any other state falls through to the
                // general failure below.
                if (ex.State == SQLServer.ErrorCodes.ValidationError)
                {
                    // The first error's message is read as name:text. For example, with the insert
                    // factory as mapper, belongsTo:Value required gives the property BelongsTo and
                    // the message Value required. Only the text up to the next colon becomes the
                    // message. A message with no colon makes components[1] throw
                    // IndexOutOfRangeException, and an unmapped name makes the mapper throw
                    // ArgumentException.
                    string[] components = ex.Errors[0].Message.Split(':');

                    throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(components[0]), components[1], ex);
                }
                else if (ex.State == SQLServer.ErrorCodes.ConcurrencyViolationError)
                {
                    throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            
            // Errors with any other number, and user-raised errors with any other state, are
            // wrapped here with the original exception kept inside.
            throw new RepositoryFailureException(ex);
        }
    }
}

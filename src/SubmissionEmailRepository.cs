using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Repository class for SubmissionEmail business entity [class]
    /// </summary>
    public sealed class SubmissionEmailRepository:Repository<SubmissionEmail>
    {
        /// <summary>
        /// databaseName is passed to the base repository, which uses it to pick the database
        /// connection.
        /// </summary>
        public SubmissionEmailRepository(string databaseName) : base(databaseName)
        {
        }


        /// <summary>
        /// Method to get the list of all SubmissionEmails
        /// </summary>
        public List<SubmissionEmail> GetAllFromSubmissionEmail()
        {
            // The factory is created outside the try block so the catch can still use it as the
            // name mapper.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromSubmissionEmailSelectionFactory();
            try
            {
                // The get-all procedure takes no arguments; NullableIdentity only satisfies the
                // generic selection factory.
                NullableIdentity nullableIdentity =new NullableIdentity();
                return Find<NullableIdentity>(selectionFactory, new GetAllFromSubmissionEmailFactory(),
                    nullableIdentity,null);
            }
            catch (SqlException ex)
            {
                // HandleSqlException always throws, so the return after the catch is reached only
                // if that changes.
                HandleSqlException(ex, selectionFactory);
            }
            // Reached only if the handler returns; an empty list then stands for a failed read.
            return new List<SubmissionEmail>();
        }

        /// <summary>
        /// Method to get the SubmissionEmail matching the supplied identity
        /// </summary>
        /// <param name="SubmissionEmailIDField">SubmissionEmailIDField of the SubmissionEmail</param>
        public SubmissionEmail GetSubmissionEmailBySubmissionEmailID(int  SubmissionEmailIDField)
       {
            ISelectionFactory<int> selectionFactory = new GetSubmissionEmailBySubmissionEmailIDSelectionFactory();
            try
            {
                // If no row matches, the result is whatever FindOne returns for no rows.
                return FindOne<int>(selectionFactory, new GetSubmissionEmailBySubmissionEmailIDFactory(),
                    SubmissionEmailIDField,null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex,selectionFactory);
            }
            // Reached only if the handler returns; a new blank entity, not null, would then come
            // back.
            return  new SubmissionEmail();
        }

        /// <summary>
        /// Method to get the list of SubmissionEmails that matches the supplied parameters
        /// </summary>
        /// <param name="submissionEmailID">submissionEmailID parameter</param>
        /// <param name="submissionEmailName">submissionEmailName parameter</param>
        /// <param name="subject">subject parameter</param>
        /// <param name="sender">sender parameter</param>
        /// <param name="toAddress">toAddress parameter</param>
        /// <param name="cCAddresses">cCAddresses parameter</param>
        /// <param name="attachmentCount">attachmentCount parameter</param>
        /// <param name="pDFAttachmentCount">pDFAttachmentCount parameter</param>
        /// <param name="statusID">statusID parameter</param>
        /// <param name="flags">flags parameter</param>
        /// <param name="createdOnFrom">createdOnFrom parameter</param>
        /// <param name="createdOnTo">createdOnTo parameter</param>
        /// <param name="currentPage">currentPage parameter</param>
        /// <param name="pageSize">pageSize parameter</param>
        /// <param name="sortBy">sortBy parameter</param>
        public List<SubmissionEmail> GetSubmissionEmailSearch(System.Nullable<int>  submissionEmailID, string  submissionEmailName, string  subject, string  sender, string  toAddress, string  cCAddresses, System.Nullable<int>  attachmentCount, System.Nullable<int>  pDFAttachmentCount, System.Nullable<int>  statusID, System.Nullable<int>  flags, System.Nullable<DateTime>  createdOnFrom, System.Nullable<DateTime>  createdOnTo, System.Nullable<int>  currentPage, System.Nullable<int>  pageSize, string  sortBy)
        {
            ISelectionFactory<GetSubmissionEmailSearchIdentity> selectionFactory = new GetSubmissionEmailSearchSelectionFactory();
            try
            {
                // All filters go to the procedure as they are; a null filter is passed on, and the
                // procedure decides whether null means "match anything".
                GetSubmissionEmailSearchIdentity getSubmissionEmailSearchIdentity =new GetSubmissionEmailSearchIdentity( submissionEmailID, submissionEmailName, subject, sender, toAddress, cCAddresses, attachmentCount, pDFAttachmentCount, statusID, flags, createdOnFrom, createdOnTo, currentPage, pageSize, sortBy);
                return Find<GetSubmissionEmailSearchIdentity>(selectionFactory, new GetSubmissionEmailSearchFactory(),
                    getSubmissionEmailSearchIdentity,null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex,selectionFactory);
            }
            return new List<SubmissionEmail>();
        }

        /// <summary>
        /// Method to insert the supplied SubmissionEmail
        /// </summary>
        /// <param name="submissionEmail">Business entity to be inserted</param>
        public void Add(SubmissionEmail submissionEmail)
        {
            SubmissionEmailInsertFactory insertFactory=new SubmissionEmailInsertFactory();
            try
            {
                // After a successful insert the base class is expected to call SetNewID, so
                // submissionEmail then carries its database key.
                Add(insertFactory, submissionEmail,null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory );
            }
        }

        /// <summary>
        /// Method to delete the SubmissionEmail with the supplied identity
        /// </summary>
        /// <param name="SubmissionEmailID">SubmissionEmailID of the SubmissionEmail</param>
        public void Remove(int SubmissionEmailID)
        {
            IDeleteFactory<int> deleteFactory=new SubmissionEmailDeleteFactory();
            try
            {
                // Deleting an ID that does not exist gives no error here unless the procedure
                // raises one.
                Remove(deleteFactory, SubmissionEmailID,null );
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex,deleteFactory );
            }
        }

        /// <summary>
        /// Method to save the supplied SubmissionEmail
        /// </summary>
        /// <param name="submissionEmail">Business entity to be saved</param>
        public void Save(SubmissionEmail submissionEmail)
        {
            SubmissionEmailUpdateFactory updateFactory=new SubmissionEmailUpdateFactory();
            try
            {
                // A concurrency conflict reported by the update procedure surfaces as
                // ConcurrencyViolationException through the handler.
                Save(updateFactory, submissionEmail,null );
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex,updateFactory );
            }
        }

        /// <summary>
        /// Always throws. Error number 50000 with state 1 becomes a validation error, state 2
        /// becomes a concurrency error, and anything else, including other states, becomes
        /// RepositoryFailureException.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first message is expected to read "parameterName:message"; with no
                        // colon, index 1 fails with IndexOutOfRangeException. A message holding
                        // more colons keeps only the text before the second colon, so
                        // "subject:bad:value" gives "bad".
                        string[] errorMessageParts = ex.Errors[0].Message.Split(new[] {':'});
                        // The parameter name is turned into the entity property name, so an
                        // unmapped name throws ArgumentException here instead.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorMessageParts[0]), errorMessageParts[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // Only the message is kept; the inner exception carries the full SQL
                        // error.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            throw new RepositoryFailureException(ex);
        }
    }
}

/*
 * Gives callers typed methods for reading, adding, removing and saving SubmissionEmailEvent rows
 * on top of the generic Repository base. Each method creates the factory that builds its database
 * command and passes it to a base method such as Find, FindOne, Add, Remove or Save. It hands over
 * a row reader or the entity along with the factory and catches SqlException. Caught exceptions go
 * to HandleSqlException with the factory, which doubles as the parameter-name mapper. That method
 * always throws, so a SQL failure never returns quietly.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class SubmissionEmailEventRepository : Repository<SubmissionEmailEvent>
    {
        /// <summary>
        /// Constructs a SubmissionEmailEvent repository instance
        /// </summary>
        /// <param name="databaseName">Database Name</param>
        public SubmissionEmailEventRepository(string databaseName) : base(databaseName) { }
                
        public List<SubmissionEmailEvent> GetAllFromSubmissionEmailEvent()
        {
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromSubmissionEmailEventSelectionFactory();

            try 
            {
                NullableIdentity nullIdentity = new NullableIdentity();
                return Find(selectionFactory, new GetAllFromSubmissionEmailEventFactory(), nullIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            // HandleSqlException throws on every path, so this fallback is never reached at run
            // time; it is needed because the compiler cannot see that the catch block always exits
            // by throwing.
            return new List<SubmissionEmailEvent>();
        }
            
        /// <summary>
        /// GetSubmissionEmailEventBySubmissionEmailEventID is used to fetch detail of the perticular submission email event
        /// </summary>
        public SubmissionEmailEvent GetSubmissionEmailEventBySubmissionEmailEventID(int SubmissionEmailEventIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetSubmissionEmailEventBySubmissionEmailEventIDSelectionFactory();
            try
            {
                return FindOne(selectionFactory, new GetSubmissionEmailEventBySubmissionEmailEventIDFactory(), SubmissionEmailEventIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            // As with the list fallback, this empty entity is never returned, since every
            // SqlException is rethrown as a repository exception first.
            return new SubmissionEmailEvent();
        }

        public List<SubmissionEmailEvent> SearchBySubmissionEmailID(int submissionEmailId)
        {
            GetSubmissionEmailEventsBySubmissionEmailIDSelectionFactory selectionFactory = new GetSubmissionEmailEventsBySubmissionEmailIDSelectionFactory();
            try
            {
                return Find(selectionFactory, new GetSubmissionEmailEventsBySubmissionEmailIDFactory(), submissionEmailId);

            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<SubmissionEmailEvent>();
        }


        public List<SubmissionEmailEvent> GetSubmissionEmailEventSearch(Nullable<int> submissionEmailEventID,string eventName,string eventNameDetail, Nullable<bool> outcome, Nullable<int> submissionEmailEventAttachmentID, Nullable<int> currentPage, Nullable<int> pageSize, string sortBy)
        {
            ISelectionFactory<GetSubmissionEmailEventSearchIdentity> selectionFactory = new GetSubmissionEmailEventSearchSelectionFactory();
            
            try 
            {
                // The search arguments are packed in constructor order into an identity object,
                // which the search selection factory turns into stored procedure parameters.
                GetSubmissionEmailEventSearchIdentity nullIdentity  = new GetSubmissionEmailEventSearchIdentity(submissionEmailEventID,eventName,eventNameDetail, outcome, submissionEmailEventAttachmentID, currentPage, pageSize, sortBy);
                return Find(selectionFactory, new GetSubmissionEmailEventSearchFactory(), nullIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<SubmissionEmailEvent>();
        }
        		
        public void Add(SubmissionEmailEvent submissionEmailEvent)
        {
            SubmissionEmailEventInsertFactory insertFactory = new SubmissionEmailEventInsertFactory();
            try
            {
                // Calls the base Add overload that takes the insert factory; the public Add shares
                // the name but takes only the entity, so overload resolution picks the base
                // method.
                Add(insertFactory, submissionEmailEvent);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }
        		
        public void Remove(int SubmissionEmailEventID)
        {
            IDeleteFactory <int> DeleteFactory = new SubmissionEmailEventDeleteFactory();
            try
            {
                Remove(DeleteFactory, SubmissionEmailEventID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, DeleteFactory);
            }
        }
        
        public void Save(SubmissionEmailEvent submissionEmailEvent)
        {
            SubmissionEmailEventUpdateFactory updateFactory = new SubmissionEmailEventUpdateFactory();

            try
            {
                Save(updateFactory, submissionEmailEvent);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }
        
		
        /// <summary>
        /// Only user-raised errors get special treatment, chosen by the error's State. A validation
        /// error becomes RepositoryValidationException and a concurrency violation becomes
        /// ConcurrencyViolationException. Everything else ends in RepositoryFailureException.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first error's message must read "parameter:text"; for
                        // "eventName:Required" the parameter part maps to "EventName" and the text
                        // is "Required". Text after a second colon is dropped, and a message
                        // without a colon fails on msg[1].
                        string[] msg = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(msg[0]), msg[1], ex);

                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                    default: break;
                }
            }

            // Reached for other SQL error numbers and for user-raised errors whose State is
            // neither validation nor concurrency.
            throw new RepositoryFailureException(ex);
        }		
    }
}

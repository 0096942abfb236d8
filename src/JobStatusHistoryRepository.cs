/*
 * Provides typed operations for JobStatusHistory on top of the generic Repository base. Each
 * public method creates the selection, insert, update or delete factory for its stored procedure.
 * It then passes that factory, with its argument, to an inherited Find, FindOne, Add, Remove or
 * Save. Any SqlException from that call goes to HandleSqlException, which throws on every path,
 * using the same factory as the name mapper.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class JobStatusHistoryRepository : Repository<JobStatusHistory>
    {
        /// <summary>
        /// Holds the same name that was already passed to the base constructor.
        /// </summary>
        private string databaseName;
        public JobStatusHistoryRepository(string databaseName): base(databaseName)
        {
            this.databaseName = databaseName;
        }



        public List<JobStatusHistory> GetAllFromJobStatusHistory()
        {
            // The factory is created before the try block so that the catch block can hand it to
            // HandleSqlException as the mapper.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromJobStatusHistorySelectionFactory();
            try
            {
                return Find(selectionFactory, new GetAllFromJobStatusHistoryFactory(), new NullableIdentity());
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }
            // HandleSqlException throws on every path, so this return is never reached after an
            // exception. It only gives the method a return value on all paths.
            return new List<JobStatusHistory>();
        }

        public JobStatusHistory GetJobStatusHistoryByJobStatusHistoryID(Int64 jobStatusHistoryIDField)
        {
            ISelectionFactory<Int64> selectionFactory = new GetJobStatusHistoryByJobStatusHistoryIDSelectionFactory();
            try
            {
                // FindOne is given the selection and row factories together with the key. What it
                // returns when no row matches is decided by the base class.
                return FindOne(selectionFactory, new GetJobStatusHistoryByJobStatusHistoryIDFactory(), jobStatusHistoryIDField);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }
            return new JobStatusHistory();
        }

        public JobStatusHistory GetJobStatusHistoryByJobID(Int64 jobIDField)
        {
            ISelectionFactory<Int64> selectionFactory = new GetJobStatusHistoryByJobIDSelectionFactory();
            try
            {
                return FindOne(selectionFactory, new GetJobStatusHistoryByJobIDFactory(), jobIDField);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }
            return new JobStatusHistory();
        }




        public void Add(JobStatusHistory jobStatusHistory)
        {
            JobStatusHistoryInsertFactory insertFactory = new JobStatusHistoryInsertFactory();
            try
            {
                // Calls the inherited Add overload that takes an insert factory along with the
                // entity.
                this.Add(insertFactory, jobStatusHistory);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, insertFactory);
            }
        }

        public void Remove(Int64 jobStatusHistoryID)
        {
            IDeleteFactory<Int64> deleteFactory = new JobStatusHistoryDeleteFactory();
            try
            {
                this.Remove(deleteFactory, jobStatusHistoryID);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, deleteFactory);
            }
        }

        public void Save(JobStatusHistory jobStatusHistory)
        {
            JobStatusHistoryUpdateFactory updateFactory = new JobStatusHistoryUpdateFactory();
            try
            {
                this.Save(updateFactory, jobStatusHistory);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, updateFactory);
            }
        }


        /// <summary>
        /// Helper method to handle SQL Exceptions
        /// </summary>
        /// <param name="ex">The exeption to handle</param>
        /// <param name="mapper">The mapper factory of the converting the exception</param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only errors raised by user code in the procedure get specific handling, with State
            // deciding the kind of error. Any other error number, or an unlisted state, becomes a
            // RepositoryFailureException that wraps the original exception.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // A validation message is split on colons and only the first entry in
                        // ex.Errors is read. For example, with "UserName:Required", errorDetail[0]
                        // is "UserName", which the mapper turns into a property name, and
                        // errorDetail[1], "Required", becomes the detail text.
                        string[] errorDetail = ex.Errors[0].Message.Split(":".ToCharArray());
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorDetail[0]), errorDetail[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // A concurrency violation keeps the SQL message text and wraps the
                        // original exception.
                        throw new ConcurrencyViolationException(ex.Message, ex);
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
}

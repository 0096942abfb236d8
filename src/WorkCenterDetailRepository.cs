/*
 * Exposes WorkCenterDetail data operations. Each public method creates the matching factory, hands
 * it to a Repository base method (Find, FindOne, Add, Remove or Save), and routes any SqlException
 * through HandleSqlException. The same factory instance that built the command is passed as the
 * name mapper, so a validation error is reported under the property name that factory knows. A
 * SqlException always surfaces as another exception, never as an empty result, because
 * HandleSqlException throws on every path.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class WorkCenterDetailRepository : Repository<WorkCenterDetail>
    {
        /// <summary>
        /// The database name goes straight to the base constructor; no other state is kept here.
        /// </summary>
        public WorkCenterDetailRepository(string databaseName)
            : base(databaseName)
        { 
        }

        #region Custom Methods


        public List<WorkCenterDetail> GetAllFromWorkCenterDetail()
        {
            var selectionFactory = new GetAllFromWorkCenterDetailSelectionFactory();
            try
            {
                var identity = new NullableIdentity();

                return this.Find(selectionFactory, new GetAllFromWorkCenterDetailFactory(), identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            // HandleSqlException throws on every path, so a SqlException never produces this empty
            // list. C# still requires a return after the catch, because it cannot see that the
            // helper always throws.
            return new List<WorkCenterDetail>();
        }

        public WorkCenterDetail GetWorkCenterDetailByWorkCenterDetailID(long WorkCenterDetailIDField)
        {
            var selectionFactory = new GetWorkCenterDetailByWorkCenterDetailIDSelectionFactory();
            try
            {
                return this.FindOne(selectionFactory, new GetWorkCenterDetailByWorkCenterDetailIDFactory(), WorkCenterDetailIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new WorkCenterDetail();
        }


        public List<WorkCenterDetail> GetWorkCenterDetailSearch(long? workCenterDetailID, string workCenterDetailName, int? workCenterID, string digestCode, string analysisCode, int? capacity, int? currentPage, int? pageSize, string sortBy)
        {
            var selectionFactory = new GetWorkCenterDetailSearchSelectionFactory();
            try
            {
                var identity = new GetWorkCenterDetailSearchIdentity(workCenterDetailID, workCenterDetailName, workCenterID, digestCode, analysisCode, capacity, currentPage, pageSize, sortBy);

                return this.Find(selectionFactory, new GetWorkCenterDetailSearchFactory(), identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<WorkCenterDetail>();
        }
        #endregion

        public void Add(WorkCenterDetail workCenterDetail)
        {
            var factory = new WorkCenterDetailInsertFactory();
            try
            {
                // This call resolves to the two-argument base overload, not to this method, so it
                // does not recurse.
                this.Add(factory, workCenterDetail);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        public void Remove(long WorkCenterDetailID)
        {
            // The factory is typed as IDeleteFactory<long> yet is passed below as
            // IDbToBusinessEntityNameMapper. That works because WorkCenterDetailDeleteFactory
            // implements both interfaces.
            IDeleteFactory<long> factory = new WorkCenterDetailDeleteFactory();
            try
            {
                this.Remove(factory, WorkCenterDetailID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        public void Save(WorkCenterDetail workCenterDetail)
        {
            var factory = new WorkCenterDetailUpdateFactory();
            try
            {
                this.Save(factory, workCenterDetail);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        public List<WorkCenterDetail> ProcessManyWorkCenterDetailXML(string itemXML)
        {
            var selectionFactory = new ProcessManyWorkCenterDetailXMLSelectionFactory();
            try
            {

                return this.Find(selectionFactory, new ProcessManyWorkCenterDetailXMLFactory(), itemXML);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<WorkCenterDetail>();
        }

        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only errors with the user-raised number are inspected further. Their State value
            // then chooses between a validation failure and a concurrency violation.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        {
                            // The first error's message is split on colons. For "capacity:Must be
                            // positive", the mapper turns "capacity" into Capacity, and "Must be
                            // positive" becomes the validation message. With "a:b:c", only "b" is
                            // kept as the message.
                            string[] messageParts = ex.Errors[0].Message.Split(new char[] { ':' });
                            throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(messageParts[0]), messageParts[1], ex);
                        }
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // Any other SqlException ends here as RepositoryFailureException, including a
            // user-raised one whose state matches neither case.
            throw new RepositoryFailureException(ex);
        }
    }
}

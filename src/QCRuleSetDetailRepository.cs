using System;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Implements repository pattern for QCRuleSetDetail objects.
    /// </summary>
    public sealed class QCRuleSetDetailRepository : Repository<QCRuleSetDetail>
    {
        private string databaseName;
        /// <summary>
        /// Returns repository instance configured with connection string.
        /// </summary>
        /// <param name="databaseName">Database connection string</param>
        public QCRuleSetDetailRepository(string databaseName)
            : base(databaseName)
        {
            this.databaseName = databaseName;
        }
        /// <summary>
        /// Returns a all DataBase entries of QCRuleSetDetail
        /// </summary>
        public List<QCRuleSetDetail> GetAllFromQCRuleSetDetail()
        {
            // The factory is created outside the try block so the catch can pass it to
            // HandleSqlException as the name mapper.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromQCRuleSetDetailSelectionFactory();
            try
            {
                // The all-rows procedure takes no arguments. An empty NullableIdentity only fills
                // the key argument that Find requires.
                NullableIdentity nullableIdentity = new NullableIdentity();
                return Find(selectionFactory, new GetAllFromQCRuleSetDetailFactory(), nullableIdentity);
            }
            catch (SqlException sq)
            {
                // HandleSqlException throws on every path, so the return below runs only after a
                // successful try. It is there because the compiler cannot see that the helper
                // always throws.
                HandleSqlException(sq, selectionFactory);
            }
            return new List<QCRuleSetDetail>();
        }

        /// <summary>
        /// Returns the QCRuleSetDetail instances that belong to the given QCRuleSet.
        /// </summary>
        /// <param name="QCRuleSetID">QCRuleSetID</param>
        public List<QCRuleSetDetail> GetQCRuleSetDetailByQCRuleSetID(int QCRuleSetID)
        {
            ISelectionFactory<int> selectionFactory = new GetQCRuleSetDetailByQCRuleSetIDSelectionFactory();
            try
            {
                // This reuses the all-rows row factory, so the by-set procedure must return the
                // same column names, or GetOrdinal fails.
                return Find(selectionFactory, new GetAllFromQCRuleSetDetailFactory(), QCRuleSetID);
            }
            catch (SqlException sq)
            {
                HandleSqlException(sq, selectionFactory);
            }

            return new List<QCRuleSetDetail>();
        }

        /// <summary>
        /// Returns the matching QCRuleSetDetail instance.
        /// </summary>
        /// <param name="qcRuleSetDetailIDField">QCRuleSetDetailID</param>
        public QCRuleSetDetail GetQCRuleSetDetailByQCRuleSetDetailID(int qcRuleSetDetailIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetQCRuleSetDetailByQCRuleSetDetailIDSelectionFactory();
            try
            {
                // FindOne maps a single row with the by-ID factory. Its result for a missing row
                // depends on the base class.
                return FindOne(selectionFactory, new GetQCRuleSetDetailByQCRuleSetDetailIDFactory(), qcRuleSetDetailIDField);
            }
            catch (SqlException sq)
            {
                HandleSqlException(sq, selectionFactory);
            }
            // This is reached only if HandleSqlException returns, which the shown helper never
            // does.
            return new QCRuleSetDetail();
        }
        /// <summary>
        /// Validates, inserts and commits a new QCRuleSetDetail instance to the database; updating the Identity field along the way.
        /// </summary>
        /// <param name="qcRuleSetDetail">The instance of QCRuleSetDetail to add.</param>
        public void Add(QCRuleSetDetail qcRuleSetDetail)
        {
            QCRuleSetDetailInsertFactory insertFactory = new QCRuleSetDetailInsertFactory();
            try
            {
                // The insert factory builds the command. The base Add receives the entity it fills
                // in.
                Add(insertFactory, qcRuleSetDetail);
            }
            catch (SqlException sq)
            {
                HandleSqlException(sq, insertFactory);
            }
        }
        /// <summary>
        ///  Deletes the matching QCRuleSetDetail instance from the Database
        /// </summary>
        /// <param name="qcRuleSetDetailID">The identity of the QCRuleSetDetail to remove.</param>
        public void Remove(int qcRuleSetDetailID)
        {
            IDeleteFactory<int> deleteFactory = new QCRuleSetDetailDeleteFactory();
            try
            {
                // Deletion is by key only, so no entity needs to be loaded first.
                Remove(deleteFactory, qcRuleSetDetailID);
            }
            catch (SqlException sq)
            {
                HandleSqlException(sq, deleteFactory);
            }
        }
        /// <summary>
        /// Validates and persists a new or modified QCRuleSetDetail instance to the database.
        /// </summary>
        /// <param name="qcRuleSetDetail">The QCRuleSetDetail instance to save.</param>
        public void Save(QCRuleSetDetail qcRuleSetDetail)
        {
            QCRuleSetDetailUpdateFactory updateFactory = new QCRuleSetDetailUpdateFactory();
            try
            {
                // Save sends every column through the update factory, so a null property is
                // written as NULL rather than left unchanged.
                Save(updateFactory, qcRuleSetDetail);
            }
            catch (SqlException sq)
            {
                HandleSqlException(sq, updateFactory);
            }
        }
        /// <summary>
        /// sql error handling
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // 50000 is the error number SQL Server gives to RAISERROR with a message string. State
            // 1 means a validation error, state 2 a concurrency error. Any other state or number
            // falls through to RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // State 1 is business validation exceptions
                if (ex.State == SQLServer.ErrorCodes.ValidationError)
                {
                    // Business validation error

                    string[] dataArr = ex.Errors[0].Message.Split(':');
                    // The message is expected as "parameter:text", for example "flags:Must be
                    // positive". The part before the colon is mapped to a property name by the
                    // factory. If the mapper does not know the name, its ArgumentException is
                    // thrown in place of the validation error.
                    throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(dataArr[0]), dataArr[1], ex);
                }
                else
                    // State 2 is record concurrency exceptions
                    if (ex.State == SQLServer.ErrorCodes.ConcurrencyViolationError)
                    {
                        // Concurrency error
                        throw new ConcurrencyViolationException(ex.Message, ex);
                    }
            }

            // Unknown database error
            throw new RepositoryFailureException(ex);
        }
        /// <summary>
        /// Collection of object type Collection of QCRuleSetDetail
        /// </summary>
        public List<QCRuleSetDetail> GetQCRuleSetDetailSearch(int? qcRuleSetID, int? qCRuleMethodID, string flagColour, string equationPrefix,
                                                            string equation, int? flags, int? flagsOperator, bool? active,
                                                            int? currentPage, int? pageSize, string sortBy)
        {
            // The factory is declared before the try so a SqlException can be mapped with it.
            ISelectionFactory<GetQCRuleSetDetailSearchIdentity> selectionFactory = new GetQCRuleSetDetailSearchSelectionFactory();
            try
            {
                // Every filter is optional. The Identity carries them unchanged, including paging
                // and sort, to the search procedure.
                GetQCRuleSetDetailSearchIdentity GetQCRuleSetDetailSearchIdentity = new GetQCRuleSetDetailSearchIdentity(qcRuleSetID, qCRuleMethodID, flagColour, equationPrefix,
                                                            equation, flags, flagsOperator, active,
                                                            currentPage, pageSize, sortBy);
                // Rows are built by the all-rows factory, so the search procedure must return the
                // same columns.
                return Find(selectionFactory, new GetAllFromQCRuleSetDetailFactory(), GetQCRuleSetDetailSearchIdentity);
            }
            catch (SqlException sq)
            {
                HandleSqlException(sq, selectionFactory);
            }

            return new List<QCRuleSetDetail>();
        }
    }
}

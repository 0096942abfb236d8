/*
 * Gives callers list, single-row, search, insert, update and delete access to QC template details.
 * Each operation is built from a dedicated command factory plus, for reads, a row-to-entity
 * factory, and is executed through the generic Repository base. Any SqlException from the base is
 * passed with the active factory to HandleSqlException, which always throws a repository exception
 * in its place.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class QCTemplateDetailRepository : Repository<QCTemplateDetail>
    {
        public QCTemplateDetailRepository(string databaseName)
            : base(databaseName)
        {
        }

        /// <summary>
        /// Every row returned by GetAllFromQCTemplateDetail is built by
        /// GetAllFromQCTemplateDetailFactory; the empty NullableIdentity is there only because the
        /// selection factory's signature needs an argument.
        /// </summary>
        public List<QCTemplateDetail> GetAllFromQCTemplateDetail()
        {
            ISelectionFactory<NullableIdentity> selectionFactory = new
                GetAllFromQCTemplateDetailSelectionFactory();

            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();

                return Find<NullableIdentity>(selectionFactory, 
                    new GetAllFromQCTemplateDetailFactory(), nullableIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<QCTemplateDetail>();
        }

        /// <summary>
        /// The key goes into the command as the Int32 parameter qCTemplateDetailID, and matching
        /// rows are built by the lookup factory.
        /// </summary>
        public QCTemplateDetail GetQCTemplateDetailByQCTemplateDetailID(int qCTemplateDetailIDField)
        {
            ISelectionFactory<int> selectionFactory = new
                GetQCTemplateDetailByQCTemplateDetailIDSelectionFactory();

            try
            {
                return FindOne<int>(selectionFactory, 
                    new GetQCTemplateDetailByQCTemplateDetailIDFactory(), qCTemplateDetailIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new QCTemplateDetail();
        }

        /// <summary>
        /// A validation error from the insert is reported under the property name the insert
        /// factory maps, e.g. "sequence" becomes "Sequence".
        /// </summary>
        public void Add(QCTemplateDetail qCTemplateDetail)
        {
            QCTemplateDetailInsertFactory insertFactory = new QCTemplateDetailInsertFactory ();

            try
            {
                Add(insertFactory, qCTemplateDetail);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }

        /// <summary>
        /// All seven arguments are bundled into one identity; the selection factory turns its four
        /// filter values into Int32 procedure parameters.
        /// </summary>
        public List<QCTemplateDetail> GetQCTemplateDetailSearch(int? qCTemplateDetailID, int? 
            qCTemplateID, int? qCTemplateCalculationID, int? sequence, int? currentPage, 
            int? pageSize, string sortBy)
        {
            ISelectionFactory<GetQCTemplateDetailSearchIdentity> selectionFactory = new
                GetQCTemplateDetailSearchSelectionFactory();

            try
            {
                GetQCTemplateDetailSearchIdentity identity = new 
                    GetQCTemplateDetailSearchIdentity(qCTemplateDetailID, qCTemplateID, 
                    qCTemplateCalculationID, sequence, currentPage, pageSize, sortBy);

                return Find<GetQCTemplateDetailSearchIdentity>(selectionFactory, 
                    new GetQCTemplateDetailSearchFactory(), identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<QCTemplateDetail>();
        }

        public void Remove(int qCTemplateDetailID)
        {
            IDeleteFactory<int> deleteFactory = new QCTemplateDetailDeleteFactory();

            try
            {
                Remove(deleteFactory, qCTemplateDetailID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }

        public void Save(QCTemplateDetail qCTemplateDetail)
        {
            QCTemplateDetailUpdateFactory updateFactory = new QCTemplateDetailUpdateFactory();

            try
            {
                Save(updateFactory, qCTemplateDetail);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }

        #region Private methods

        /// <summary>
        /// Always ends in a throw. For a user-raised error whose State marks a validation failure,
        /// the first error's message is split on ':' into parameter name and text. For example,
        /// "qCTemplateID:not found" gives a RepositoryValidationException for property QCTemplateID
        /// with message "not found" when the insert mapper is used, while with the delete mapper
        /// the same message fails in the mapper with ArgumentException. A concurrency state maps to
        /// ConcurrencyViolationException, and any other number or state maps to
        /// RepositoryFailureException with the SqlException as its cause.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        string[] messageParts = ex.Errors[0].Message.Split
                            (new char[] { ':' });

                        throw new RepositoryValidationException
                            (mapper.MapDbParameterToBusinessEntityProperty(messageParts[0]), 
                            messageParts[1], ex);

                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            throw new RepositoryFailureException(ex);
        }

        #endregion
    }
}

/*
 * Exposes read, search, insert, update and delete operations for QC template calculations by
 * pairing each with its command factory and handing both to the generic Repository base. Every
 * public method catches SqlException and passes it, together with the factory in use, to
 * HandleSqlException, which always rethrows it as one of the repository exception types;
 * exceptions of other types pass through unchanged. Because the factory doubles as the name
 * mapper, a validation error is reported against the entity property that matches the procedure
 * parameter it names.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class QCTemplateCalculationRepository : Repository<QCTemplateCalculation>
    {
        public QCTemplateCalculationRepository(string databaseName)
            : base(databaseName)
        {
        }

        /// <summary>
        /// The empty NullableIdentity only satisfies the selection factory's signature; the get-all
        /// command takes no arguments.
        /// </summary>
        public List<QCTemplateCalculation> GetAllFromQCTemplateCalculation()
        {
            ISelectionFactory<NullableIdentity> selectionFactory = new
                GetAllFromQCTemplateCalculationSelectionFactory();

            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();

                return Find<NullableIdentity>(selectionFactory, 
                    new GetAllFromQCTemplateCalculationFactory(), nullableIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<QCTemplateCalculation>();
        }

        public QCTemplateCalculation GetQCTemplateCalculationByQCTemplateCalculationID(int 
            qCTemplateCalculationIDField)
        {
            ISelectionFactory<int> selectionFactory = new
                GetQCTemplateCalculationByQCTemplateCalculationIDSelectionFactory();

            try
            {
                return FindOne<int>(selectionFactory, 
                    new GetQCTemplateCalculationByQCTemplateCalculationIDFactory(), qCTemplateCalculationIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new QCTemplateCalculation();
        }

        public void Add(QCTemplateCalculation qCTemplateCalculation)
        {
            QCTemplateCalculationInsertFactory insertFactory = new QCTemplateCalculationInsertFactory ();

            try
            {
                Add(insertFactory, qCTemplateCalculation);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }

        /// <summary>
        /// Arguments are packed into one search identity, in the same order as this signature,
        /// which the selection factory turns into the command.
        /// </summary>
        public List<QCTemplateCalculation> GetQCTemplateCalculationSearch(int? 
            qCTemplateCalculationID, int? locationID, int? clientID, string qCTemplateCalculationName, string 
            qCTemplateCalculationDescription, string type, int? flags, bool? active, int? currentPage, int? 
            pageSize, string sortBy)
        {
            ISelectionFactory<GetQCTemplateCalculationSearchIdentity> selectionFactory = new
                GetQCTemplateCalculationSearchSelectionFactory();

            try
            {
                GetQCTemplateCalculationSearchIdentity identity = new 
                    GetQCTemplateCalculationSearchIdentity(qCTemplateCalculationID, locationID, 
                    clientID, qCTemplateCalculationName, qCTemplateCalculationDescription, 
                    type, flags, active, currentPage, pageSize, sortBy);

                return Find<GetQCTemplateCalculationSearchIdentity>(selectionFactory, 
                    new GetQCTemplateCalculationSearchFactory(), identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<QCTemplateCalculation>();
        }

        /// <summary>
        /// Deletes by key alone; the delete factory's mapper is what names the property in any
        /// validation error.
        /// </summary>
        public void Remove(int qCTemplateCalculationID)
        {
            IDeleteFactory<int> deleteFactory = new QCTemplateCalculationDeleteFactory();

            try
            {
                Remove(deleteFactory, qCTemplateCalculationID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }

        public void Save(QCTemplateCalculation qCTemplateCalculation)
        {
            QCTemplateCalculationUpdateFactory updateFactory = new QCTemplateCalculationUpdateFactory();

            try
            {
                Save(updateFactory, qCTemplateCalculation);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }

        #region Private methods

        /// <summary>
        /// Always throws. Only user-raised SQL errors are sorted by their State: a validation error
        /// carries a message of the form "parameter:text", which is split on ':' so that, e.g.,
        /// "clientID:required" becomes a RepositoryValidationException for property ClientID with
        /// message "required". A message without ':' makes the index into the split parts fail,
        /// text after a second ':' is dropped, and an unknown parameter name makes the mapper throw
        /// ArgumentException instead. A concurrency state becomes ConcurrencyViolationException;
        /// every other error number or state falls through to RepositoryFailureException.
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

namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Collections.Generic;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System.Data.SqlClient;

    /// <summary>
    /// Provides a strong-typed repository to manage QCTemplate business entity objects.
    /// </summary>
    public sealed class QCTemplateRepository : Repository<QCTemplate>
    {
        #region Constructors
        
        /// <summary>
        /// databaseName selects the configured connection that the base Repository uses.
        /// </summary>
        public QCTemplateRepository(string databaseName)
            : base(databaseName)
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Turns a SqlException into a repository exception. Error number 50000 marks a user-raised
        /// error, and its State picks the kind: 1 is a validation failure and 2 is a concurrency
        /// conflict. Every other case becomes a RepositoryFailureException. This method never
        /// returns normally.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // A validation message has the form "parameterName:message". For example,
                        // "locationID:Required" becomes property LocationID with the message
                        // "Required". The parameter name is mapped through the factory that built
                        // the failing command.
                        string[] pair = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(pair[0]), pair[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                    // Other states of error 50000 fall through to the general failure below.
                    default:
                        break;
                }
            }

            // Reached for any other error number and for unhandled states. The original exception
            // is kept as the cause.
            throw new RepositoryFailureException(ex);
        }
        
        /// <summary>
        /// Uses GetAllFromQCTemplate stored procedure in the database to get objects in the repository.
        /// </summary>
        /// <returns>
        /// A generic list of QCTemplate objects.
        /// </returns>
        public List<QCTemplate> GetAllFromQCTemplate()
        {
            // The factory is created outside the try block so that the catch block can pass it to
            // HandleSqlException as the name mapper.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromQCTemplateSelectionFactory();
            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                
                return this.Find(selectionFactory, new GetAllFromQCTemplateFactory(),
                    nullableIdentity, null);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }

            // HandleSqlException always throws, so this return only satisfies the compiler.
            return new List<QCTemplate>();
        }

        /// <summary>
        /// Uses GetQCTemplateByQCTemplateID stored procedure in the database to get an object in the repository.
        /// </summary>
        /// <returns>
        /// A QCTemplate object.
        /// </returns>
        public QCTemplate GetQCTemplateByQCTemplateID(int qCTemplateIDField)
        {
            // Declared before the try block so that the catch block can use it for mapping
            // parameter names.
            ISelectionFactory<int> selectionFactory = new GetQCTemplateByQCTemplateIDSelectionFactory();
            try
            {
                return this.FindOne(selectionFactory, new GetQCTemplateByQCTemplateIDFactory(),
                    qCTemplateIDField, null);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }

            // HandleSqlException always throws, so this empty QCTemplate is never returned.
            return new QCTemplate();
        }
        
        /// <summary>
        /// Inserts a QCTemplate object into the database by using InsertQCTemplate stored procedure to the database.
        /// </summary>
        public void Add(QCTemplate qCTemplate)
        {
            QCTemplateInsertFactory insertFactory = new QCTemplateInsertFactory();
            try
            {
                // The base Add runs the insert command and uses the factory's SetNewID, which sets
                // QCTemplateID on this same object.
                this.Add(insertFactory, qCTemplate, null);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, insertFactory);
            }
        }
        
        /// <summary>
        /// Uses GetQCTemplateSearch stored procedure in the database to get objects in the repository.
        /// </summary>
        /// <returns>
        /// A generic list of QCTemplate objects.
        /// </returns>
        public List<QCTemplate> GetQCTemplateSearch(Nullable<int> qCTemplateID, Nullable<int> locationID, 
            string qCTemplateName, string qCTemplateDescription, string digestCodes, 
            string analysisCodes, string blank1STDCode, Nullable<bool> active, 
            Nullable<int> flags, Nullable<int> currentPage, Nullable<int> pageSize, string sortBy)
        {
            ISelectionFactory<GetQCTemplateSearchIdentity> selectionFactory = new GetQCTemplateSearchSelectionFactory();
            try
            {
                // Paging and sort values are carried on the identity object, but the command built
                // from it uses only the filter members.
                GetQCTemplateSearchIdentity getQCTemplateSearchIdentity = new GetQCTemplateSearchIdentity(qCTemplateID,
                    locationID, qCTemplateName, qCTemplateDescription, digestCodes, analysisCodes, blank1STDCode,
                    active, flags, currentPage, pageSize, sortBy);

                return this.Find(selectionFactory, new GetQCTemplateSearchFactory(),
                    getQCTemplateSearchIdentity, null);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }

            // Only reached if HandleSqlException returns, which the code above never does.
            return new List<QCTemplate>();
        }

        /// <summary>
        /// Deletes a QCTemplate object from the database by using DeleteQCTemplate stored procedure to the database.
        /// </summary>
        public void Remove(int qCTemplateID)
        {
            // The delete factory doubles as the mapper for validation errors that the procedure
            // raises.
            IDeleteFactory<int> deleteFactory = new QCTemplateDeleteFactory();
            try
            {
                this.Remove(deleteFactory, qCTemplateID, null);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, deleteFactory);
            }
        }
        
        /// <summary>
        /// Updates a QCTemplate object in the database by using UpdateQCTemplate stored procedure.
        /// </summary>
        public void Save(QCTemplate qCTemplate)
        {
            QCTemplateUpdateFactory updateFactory = new QCTemplateUpdateFactory();
            try
            {
                // Concurrency conflicts raised by the procedure with state 2 surface as
                // ConcurrencyViolationException.
                this.Save(updateFactory, qCTemplate, null);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, updateFactory);
            }
        }
        
        #endregion
    }
}

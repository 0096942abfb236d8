/*
 * Exposes the Audit operations (listing, lookup by ID, paged search, insert, delete, recover and
 * update) over the generic Repository<Audit>. Each public method creates the factory that builds
 * one stored-procedure command and hands it to the matching base operation. If a SqlException
 * escapes, the method passes that same factory to HandleSqlException, so database parameter names
 * in the error can become Audit property names. HandleSqlException throws on every path, turning
 * each caught SqlException into a repository exception or whatever the mapper throws.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This AuditRepository class is used to represent the Repository for Audit Entity
    /// </summary>
    public sealed class AuditRepository : Repository<Audit>
    {
        #region Definitions
        /// <summary>
        /// Copy of the name given to the constructor; the same name is passed to the base
        /// Repository&lt;Audit&gt;.
        /// </summary>
        private string databaseName;
        #endregion Definitions

        #region Constructor
        ///<summary>
        /// This is a AuditRepository constructor
        ///</summary>
        public AuditRepository(string databaseName):base(databaseName) 
        {
            this.databaseName = databaseName;
        }
        #endregion Constructor

        #region Method to Load Audit Details
        /// <summary>
        /// Method to GetAllFromAudit.
        /// </summary>
        public List<Audit> GetAllFromAudit()
        {
            // The factory is created before the try block so the catch can hand it to
            // HandleSqlException as the name mapper.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromAuditSelectionFactory();
            try
            {
                // GetAllFromAudit takes no criteria; a fresh NullableIdentity fills the identity
                // argument that Find requires.
                NullableIdentity nullableIdentity = new NullableIdentity();
                return Find(selectionFactory, new GetAllFromAuditFactory(), nullableIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<Audit>();
        }
        /// <summary>
        /// Method to GetAuditByAuditID.
        /// </summary>
        public Audit GetAuditByAuditID(long auditIDField)
        {
            ISelectionFactory<long> selectionFactory = new GetAuditByAuditIDSelectionFactory();
            try
            {
                return FindOne(selectionFactory, new GetAuditByAuditIDFactory(), auditIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new Audit();
        }

        /// <summary>
        /// Method to GetAuditSearch.
        /// </summary>
        public List<Audit> GetAuditSearch(int? auditTypeID, string auditTypeName, long? auditDetailID, string description, long? jobID, int? locationID, string auditDescription, int? currentPage, int? pageSize, string sortBy, string belongsTo)
        {
            ISelectionFactory<GetAuditSearchIdentity> selectionFactory = new GetAuditSearchSelectionFactory();
            try
            {
                // All eleven search values go into one identity object in this order. None of them
                // is checked here, and any may be null.
                GetAuditSearchIdentity getAuditSearchIdentity = new GetAuditSearchIdentity(auditTypeID, auditTypeName, auditDetailID, description, jobID, locationID, auditDescription, currentPage, pageSize, sortBy, belongsTo);
                return Find(selectionFactory, new GetAuditSearchFactory(), getAuditSearchIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<Audit>();
        }
        #endregion Method to Load Audit Details

        #region Method to Save the Audit
        /// <summary>
        /// Method to Add the Audit entity.
        /// </summary>
        public void Add(Audit audit, DbTransaction dbTransaction = null)
        {
            AuditInsertFactory auditInsertFactory = new AuditInsertFactory();
            try
            {
                // dbTransaction defaults to null and is handed unchanged to the base Add, so a
                // caller can supply its own transaction.
                Add(auditInsertFactory, audit, dbTransaction);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, auditInsertFactory);
            }
        }
        /// <summary>
        /// Method to Remove the Audit. 
        /// </summary>
        public void Remove(long auditID)
        {
            IDeleteFactory<long> auditDeleteFactory = new AuditDeleteFactory();
            try
            {
                Remove(auditDeleteFactory, auditID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, auditDeleteFactory);
            }
        }

        /// <summary>
        /// Method to Recovery a removed Audit.
        /// </summary>
        public void Recovery(long auditID)
        {
            IDeleteFactory<long> auditRecovery = new AuditRecovery();
            try
            {
                // Recovery reuses the base Remove path. AuditRecovery implements
                // IDeleteFactory<long> but builds a RecoverAudit command, so Remove runs that
                // procedure instead of DeleteAudit.
                Remove(auditRecovery, auditID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, auditRecovery);
            }
        }

        /// <summary>
        /// Method to Save the Audit Entity.
        /// </summary>
        public void Save(Audit audit)
        {
            AuditUpdateFactory auditUpdateFactory = new AuditUpdateFactory();
            try
            {
                Save(auditUpdateFactory, audit);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, auditUpdateFactory);
            }
        }
        #endregion Method to Save the Audit

        #region HandleSqlExceptions
        /// <summary>
        /// Method to HandleSqlExceptions.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only user-raised errors are inspected further. A user-raised error whose State is
            // neither ValidationError nor ConcurrencyViolationError, and any other SqlException,
            // falls through to RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                if (ex.State == SQLServer.ErrorCodes.ValidationError)
                {
                    // Only the first error is read, and its message is split on ':'. Part 0 is the
                    // parameter name given to the mapper and part 1 is the text. For example,
                    // "locationID:Required" with AuditInsertFactory gives property LocationID and
                    // message "Required". Text after a second colon is dropped, and a message with
                    // no colon has no part 1, so the indexing throws IndexOutOfRangeException.
                    string[] messageParts = ex.Errors[0].Message.Split(':');
                    throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(messageParts[0]), messageParts[1], ex);
                }
                else if (ex.State == SQLServer.ErrorCodes.ConcurrencyViolationError)
                {
                    throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            throw new RepositoryFailureException(ex);
        }
        #endregion HandleSqlExceptions
    }
}

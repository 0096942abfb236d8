/*
 * Provides the AuditType operations (listing, lookup by ID, paged search, insert, delete and
 * update) over the generic Repository<AuditType>, in the same shape as AuditRepository. Each
 * method builds a factory and calls the base Find, FindOne, Add, Remove or Save with it. On a
 * SqlException it hands that factory to HandleSqlException to translate parameter names into
 * property names. Unlike AuditRepository, Add takes no transaction argument and there is no
 * recovery operation.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This AuditTypeRepository class is used to represent the Repository for AuditType Entity
    /// </summary>
    public sealed class AuditTypeRepository : Repository<AuditType>
    {
        #region Definitions
		/// <summary>
		/// Holds the constructor's database name, which is also passed to the base class.
		/// </summary>
		private string databaseName;
        #endregion Definitions

        #region Constructor
        ///<summary>
        /// This is a AuditTypeRepository constructor
        ///</summary>
        public AuditTypeRepository(string databaseName) : base(databaseName) 
        {
            this.databaseName = databaseName;
        }
        #endregion Constructor

        #region Method to Load Audit Type Details
        /// <summary>
        /// Method to GetAllFromAuditType.
        /// </summary>
        public List<AuditType> GetAllFromAuditType()
        {
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromAuditTypeSelectionFactory();
            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                return Find(selectionFactory, new GetAllFromAuditTypeFactory(), nullableIdentity);
            }
            catch (SqlException ex)
            {
                // GetAllFromAuditTypeSelectionFactory's mapper throws ArgumentException for any
                // input. A validation-state error here therefore surfaces as that
                // ArgumentException rather than RepositoryValidationException.
                HandleSqlException(ex, selectionFactory);
            }
            return new List<AuditType>();
        }
        /// <summary>
        /// Method to GetAuditTypeByAuditTypeID.
        /// </summary>
        public AuditType GetAuditTypeByAuditTypeID(int auditTypeIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetAuditTypeByAuditTypeIDSelectionFactory();
            try
            {
                return FindOne(selectionFactory, new GetAuditTypeByAuditTypeIDFactory(), auditTypeIDField);
            }
            catch (SqlException ex)
            {
                // GetAuditTypeByAuditTypeIDSelectionFactory maps only "audittypeid" (to
                // "auditTypeID"), so a validation message naming any other parameter ends in
                // ArgumentException.
                HandleSqlException(ex, selectionFactory);
            }
            return new AuditType();
        }
        /// <summary>
        /// Method to GetAuditTypeSearch.
        /// </summary>
        public List<AuditType> GetAuditTypeSearch(int? locationID, string auditTypeName, int? currentPage, int? pageSize, string sortBy) 
        {
            ISelectionFactory<GetAuditTypeSearchIdentity> selectionFactory = new GetAuditTypeSearchSelectionFactory();
            try
            {
                // Any of the five criteria may be null; GetAuditTypeSearchSelectionFactory adds
                // each one as a parameter with that value.
                GetAuditTypeSearchIdentity getAuditTypeSearchIdentity = new GetAuditTypeSearchIdentity(locationID, auditTypeName, currentPage, pageSize, sortBy);
                return Find(selectionFactory, new GetAuditTypeSearchFactory(), getAuditTypeSearchIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<AuditType>();
        }
        #endregion Method to Load Audit Type Details

        #region Method to Save the AuditType
        /// <summary>
        /// Method to Add the AuditType entity.
        /// </summary>
        public void Add(AuditType auditType)
        {
            AuditTypeInsertFactory auditTypeInsertFactory = new AuditTypeInsertFactory();
            try
            {
                Add(auditTypeInsertFactory, auditType);
            }
            catch(SqlException ex)
            {
                HandleSqlException(ex, auditTypeInsertFactory);
            }
        }
        /// <summary>
        /// Method to Remove the AuditType.
        /// </summary>
        public void Remove(int auditTypeID)
        {
            // Whatever the variable is called, it holds an AuditTypeDeleteFactory, which is also
            // the mapper used if the delete fails.
            IDeleteFactory<int> locationDeleteFactory = new AuditTypeDeleteFactory();
            try
            {
                Remove(locationDeleteFactory, auditTypeID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, locationDeleteFactory);
            }
        }  

        /// <summary>
        /// Method to Save the AuditType Entity.
        /// </summary>
        public void Save(AuditType auditType)
        {
            AuditTypeUpdateFactory auditTypeUpdateFactory = new AuditTypeUpdateFactory();
            try
            {
                Save(auditTypeUpdateFactory, auditType);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, auditTypeUpdateFactory);
            }
        }
        #endregion Method to Save the AuditType

        #region HandleSqlExceptions
        /// <summary>
        /// Method to HandleSqlExceptions.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // User-raised errors with State ValidationError become RepositoryValidationException,
            // and those with ConcurrencyViolationError become ConcurrencyViolationException. Every
            // other SqlException becomes RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                if (ex.State == SQLServer.ErrorCodes.ValidationError)
                {
                    // Expects a message of the form "parameter:text". For example,
                    // "auditTypeName:Required" through AuditTypeUpdateFactory yields property
                    // AuditTypeName and message "Required". Only the first error and the first two
                    // colon-separated parts are used.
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

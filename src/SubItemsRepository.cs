/*
 * Exposes the SubItems database operations as public methods on top of the generic Repository base
 * class. Each method pairs the procedure-specific selection, insert, delete or update factory with
 * the matching row reader and hands them to the base Find, FindOne, Add, Remove or Save. A
 * SqlException raised during the call is passed to HandleSqlException together with a new instance
 * of the same command factory. That factory then acts as the name mapper, and the handler rethrows
 * the error as a repository exception.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Derives from Repository<SubItems> to provide data access operations
    /// against the database.
    /// </summary>
    public sealed class SubItemsRepository : Repository<SubItems>
    {
        #region Construction

        /// <summary>
        /// The database name is passed unchanged to the base class.
        /// </summary>
        public SubItemsRepository(string databaseName)
            : base(databaseName)
        {
        }
        #endregion

        #region Methods
        public List<SubItems> GetAllFromSubItems()
        {
            try
            {
                // The NullableIdentity instance only fills Find's argument slot; the selection
                // factory does not read it.
                return this.Find(new GetAllFromSubItemsSelectionFactory(), new GetAllFromSubItemsFactory(), new NullableIdentity(), null);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // The factory is created again only to serve as the name mapper.
                // HandleSqlException throws on every path, so the error does not end here.
                this.HandleSqlException(ex, new GetAllFromSubItemsSelectionFactory());
                return new List<SubItems>();
            }
        }

        public SubItems GetSubItemsBySubItemsID(int SubItemsIDField)
        {
            try
            {
                // The integer key is passed to FindOne as the selection argument, and the
                // selection factory binds it to the SubItemsID parameter.
                return this.FindOne(new GetSubItemsBySubItemsIDSelectionFactory(), new GetSubItemsBySubItemsIDFactory(), SubItemsIDField, null);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                this.HandleSqlException(ex, new GetSubItemsBySubItemsIDSelectionFactory());
                return new SubItems();
            }
        }

        public List<SubItems> GetSubItemsSearch(
            int? inventoryID,
            int? itemID,
            decimal? quantity,
            int? unitID,
            bool? active,
            int? flags,
            int? currentPage,
            int? pageSize,
            string sortBy)
        {
            try
            {
                // The nine filter, paging and sort arguments are bundled into one identity object
                // because the selection factory takes a single argument. Null arguments stay null
                // on the identity.
                GetSubItemsSearchIdentity domainObject =
                new GetSubItemsSearchIdentity(
                    inventoryID,
                    itemID,
                    quantity,
                    unitID,
                    active,
                    flags,
                    currentPage,
                    pageSize,
                    sortBy);

                return this.Find(new GetSubItemsSearchSelectionFactory(), new GetSubItemsSearchFactory(), domainObject, null);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                this.HandleSqlException(ex, new GetSubItemsSearchSelectionFactory());
                return new List<SubItems>();
            }
        }

        public void Add(SubItems subItems)
        {
            try
            {
                // Overload resolution picks the base Add that takes a factory, so this
                // three-argument call does not recurse into the public Add. Remove and Save follow
                // the same pattern.
                this.Add(new SubItemsInsertFactory(), subItems, null);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                this.HandleSqlException(ex, new SubItemsInsertFactory());
            }
        }

        public void Remove(int SubItemsID)
        {
            try
            {
                this.Remove(new SubItemsDeleteFactory(), SubItemsID, null);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                this.HandleSqlException(ex, new SubItemsDeleteFactory());
            }
        }

        public void Save(SubItems subItems)
        {
            try
            {
                // Save relies on SubItemsUpdateFactory, which also serves as the name mapper for
                // errors.
                this.Save(new SubItemsUpdateFactory(), subItems, null);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                this.HandleSqlException(ex, new SubItemsUpdateFactory());
            }
        }

        public List<SubItems> ProcessManySubItemsXML(string itemXML)
        {
            try
            {
                // The XML text is passed as a single string parameter. Each row the procedure
                // returns becomes an entity that carries ActionRequired.
                return this.Find(new ProcessManySubItemsXMLSelectionFactory(), new ProcessManySubItemsXMLFactory(), itemXML, null);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                this.HandleSqlException(ex, new ProcessManySubItemsXMLSelectionFactory());
                return new List<SubItems>();
            }
        }

        /// <summary>
        /// Only errors whose Number equals SqlUserRaisedError are examined further, and their State
        /// picks the exception. ValidationError splits the first error message at ':', so
        /// "quantity:must be positive" becomes property Quantity with the text "must be positive".
        /// ConcurrencyViolationError wraps the message in ConcurrencyViolationException. Any other
        /// number or state falls through to RepositoryFailureException, so the method never returns
        /// normally.
        /// </summary>
        private void HandleSqlException(System.Data.SqlClient.SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // Only the text between the first and second colon is kept as the message,
                        // so "flags:bad:value" yields "bad".
                        string[] exceptionData = ex.Errors[0].Message.Split(new char[] { ':' });
                        // If the mapper does not recognise the name, it throws ArgumentException,
                        // and that escapes in place of the validation exception.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(exceptionData[0]), exceptionData[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            throw new RepositoryFailureException(ex);
        }
        #endregion
    }
}

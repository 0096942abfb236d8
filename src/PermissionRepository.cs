namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    /// <summary>
    /// Repository for Permission rows; it follows the same error mapping as the other repositories.
    /// </summary>
    public sealed class PermissionRepository : Repository<Permission>
    {
        /// <summary>
        /// Stored but not read anywhere in this class.
        /// </summary>
        private string databaseName;

        public PermissionRepository(string databaseName) : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        /// <summary>
        /// Gets all rows from the Permission table.
        /// </summary>
        public List<Permission> GetAllFromPermission()
        {
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromPermissionSelectionFactory();
            try
            {
                // A SqlException thrown here is translated using the selection factory's mapper,
                // which throws for any parameter name.
                return this.Find<NullableIdentity>(selectionFactory,
                    new GetAllFromPermissionFactory(),
                    new NullableIdentity(),
                    null);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }

            // Unreachable because HandleSqlException always throws.
            return new List<Permission>();
        }

        /// <summary>
        /// Gets a row from the Permission table by primary key.
        /// </summary>
        /// <param name="permissionID">PermissionID of the Permission entity.</param>
        public Permission GetPermissionByID(int permissionID)
        {
            ISelectionFactory<int> selectionFactory = new GetPermissionByIDSelectionFactory();

            try
            {
                // If the procedure raises a validation error, the mapper returns "permissionID"
                // with a lower-case first letter.
                return this.FindOne<int>(selectionFactory,
                    new GetPermissionByIDFactory(),
                    permissionID,
                    null);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }

            // Only a fallback for the compiler; the catch block above never falls through.
            return new Permission();
        }

        /// <summary>
        /// Adds permission to the repository.
        /// </summary>
        /// <param name="permission">The Permission to add.</param>
        public void Add(Permission permission)
        {
            PermissionInsertFactory insertFactory = new PermissionInsertFactory();

            try
            {
                // On success the base Add is expected to call SetNewID, so permission.PermissionID
                // holds the key the database assigned.
                this.Add(insertFactory, permission, null);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, insertFactory);
            }
        }

        /// <summary>
        /// Removes an permission from the repository.
        /// </summary>
        /// <param name="permissionID">The permissionID of the Permission to remove.</param>
        /// <exception cref="ConcurrencyViolationException">The Permission being removed has been changed by another user.</exception>
        public void Remove(int permissionID)
        {
            IDeleteFactory<int> deleteFactory = new PermissionDeleteFactory();
            try
            {
                this.Remove(deleteFactory, permissionID, null);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, deleteFactory);
            }
        }

        /// <summary>
        /// Saves an permission to the repository.
        /// </summary>
        /// <param name="permission">The Permission to save.</param>
        /// <exception cref="ConcurrencyViolationException">The Permission being saved has been changed by another user.</exception>
        public void Save(Permission permission)
        {
            PermissionUpdateFactory updateFactory = new PermissionUpdateFactory();
            try
            {
                // A stale row raised by the procedure with state 2 becomes
                // ConcurrencyViolationException.
                this.Save(updateFactory, permission, null);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, updateFactory);
            }
        }

        /// <summary>
        /// Handle SqlExceptions, raising a suitable RepositoryException.
        /// </summary>
        /// <param name="ex">The SqlException to handle.</param>
        /// <param name="mapper">An IDbToBusinessEntityNameMapper that maps database objects to business entities.</param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only RAISERROR messages with state 1 or 2 get special treatment; everything else is
            // a RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                if (ex.State == SQLServer.ErrorCodes.ValidationError)
                {
                    // The text before the first colon must be a parameter name the mapper knows,
                    // and there must be text after it, or this throws a different exception.
                    string[] param = ex.Errors[0].Message.Split(':');
                    throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(param[0]), param[1], ex);
                }
                else if (ex.State == SQLServer.ErrorCodes.ConcurrencyViolationError)
                {
                    throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            throw new RepositoryFailureException(ex);
        }
    }
}

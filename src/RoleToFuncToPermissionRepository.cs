/*
 * Gives callers read, insert, update and delete access to RoleToFuncToPermission records, with the
 * same layout as the role repository. Each public method creates the factory that builds its
 * stored procedure command, lets the generic Repository base run it, and converts any SqlException
 * through HandleSqlException. Besides fetching all records or one by identifier, it can list the
 * records of a single role. Because HandleSqlException rethrows on every path, a SqlException from
 * a call never reaches the caller unwrapped.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class RoleToFuncToPermissionRepository : Repository<RoleToFuncToPermission> 
    {
        private string databaseName;

        public RoleToFuncToPermissionRepository(string databaseName) : 
            base(databaseName)
        {
            this.databaseName = databaseName;
        }

        /// <summary>
        /// Parameterless query; the NullableIdentity passed to Find carries no data.
        /// </summary>
        public List<RoleToFuncToPermission> GetAllFromRoleToFuncToPermission()
        {
			ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromRoleToFuncToPermissionSelectionFactory();
			try
			{
                NullableIdentity nullableIdentity = new NullableIdentity();
				return (Find<NullableIdentity>(selectionFactory, new GetAllFromRoleToFuncToPermissionFactory(), nullableIdentity));
			}
			catch (SqlException ex)
			{
                HandleSqlException(ex, selectionFactory);
			}
			// Not reached from the catch, because HandleSqlException always throws; it satisfies
			// the compiler's rule that every path returns.
			return new List<RoleToFuncToPermission>();  
        }

        /// <summary>
        /// Looks up a single record by its own identifier through FindOne.
        /// </summary>
        public RoleToFuncToPermission GetRoleToFuncToPermissionByRoleToFuncToPermissionID(int roleToFuncToPermissionID)
        {
			ISelectionFactory<int> selectionFactory = new GetRoleToFuncToPermissionByIDSelectionFactory();
			try
			{
				return (FindOne<int>(selectionFactory, new GetRoleToFuncToPermissionByIDFactory(), roleToFuncToPermissionID));
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			return new RoleToFuncToPermission(); 
        }

        /// <summary>
        /// Returns every record for one role. It pairs the by-role selection factory with the by-ID
        /// row factory, so rows from the by-role query use the same row mapping as the
        /// single-record lookup.
        /// </summary>
        public List<RoleToFuncToPermission> GetRoleToFuncToPermissionByRoleID(int roleID)
        {
			ISelectionFactory<int> selectionFactory = new GetRoleToFuncToPermissionByRoleIDSelectionFactory();
			try
			{
                return (FindMultiple<int>(selectionFactory, new GetRoleToFuncToPermissionByIDFactory(), roleID));
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			return new List<RoleToFuncToPermission>(); 
        }

        /// <summary>
        /// The insert factory is also passed to HandleSqlException, so validation errors are named
        /// through its mapper.
        /// </summary>
        public void Add(RoleToFuncToPermission roleToFuncToPermission)
        {
			RoleToFuncToPermissionInsertFactory insertFactory = new RoleToFuncToPermissionInsertFactory();
			try
			{
			    Add(insertFactory, roleToFuncToPermission);
			}
			catch (SqlException ex)
			{
			    HandleSqlException(ex, insertFactory);
			} 
        }

        /// <summary>
        /// Deletes by identifier; a SqlException raised by the procedure is translated the same way
        /// as in the other methods.
        /// </summary>
        public void Remove(int roleToFuncToPermissionID)
        {
			IDeleteFactory<int> deleteFactory = new RoleToFuncToPermissionDeleteFactory();
			try
			{
				Remove<int>(deleteFactory, roleToFuncToPermissionID);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, deleteFactory);
			}
        }

        /// <summary>
        /// Saves changes through RoleToFuncToPermissionUpdateFactory, whose mapper names the
        /// property for any validation error from this call.
        /// </summary>
        public void Save(RoleToFuncToPermission roleToFuncToPermission)
        {
			RoleToFuncToPermissionUpdateFactory updateFactory = new RoleToFuncToPermissionUpdateFactory();
			try
			{
			    Save(updateFactory, roleToFuncToPermission);
			}
			catch (SqlException ex)
			{
			    HandleSqlException(ex, updateFactory);
			} 
        }

        /// <summary>
        /// User-raised errors are split by State into validation and concurrency exceptions, and
        /// everything else is wrapped in RepositoryFailureException.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // Splits "parameter:text" on colons and maps the first part to a property
                        // name. An unknown name makes the mapper throw ArgumentException instead
                        // of the validation exception.
                        string[] messageParts = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(messageParts[0]), messageParts[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                    default:
                        break;
                }
            }
            // we do not know what to do with this exception, throw it upward so that it can be caught and handled there.
            throw new RepositoryFailureException(ex);
        }
        
    }
}

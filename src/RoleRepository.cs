/*
 * Gives the rest of the program reads and writes of roles. Each operation is paired with the
 * factories that build its stored procedure command and, for reads, turn rows into Role objects;
 * the generic Repository base runs them against the named database. Every operation catches
 * SqlException and passes it to HandleSqlException along with the factory that built the command,
 * since that factory also maps a failing parameter name to an entity property. HandleSqlException
 * rethrows on every path, as a validation, concurrency or general repository exception.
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
    public sealed class RoleRepository : Repository<Role> 
    {
        private string databaseName;

        public RoleRepository(string databaseName) : 
            base(databaseName)
        {
            this.databaseName = databaseName;
        }

        /// <summary>
        /// Returns all roles through a parameterless procedure; the empty NullableIdentity exists
        /// only to satisfy the generic Find signature.
        /// </summary>
        public List<Role> GetAllFromRole()
        {
			ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromRoleSelectionFactory();
			try
			{
                NullableIdentity nullableIdentity = new NullableIdentity();
				return (Find<NullableIdentity>(selectionFactory, new GetAllFromRoleFactory(), nullableIdentity));
			}
			catch (SqlException ex)
			{
                HandleSqlException(ex, selectionFactory);
			}
			// HandleSqlException throws on every path, so this return is not reached from the
			// catch; the compiler still requires a return here.
			return new List<Role>();  
        }

        /// <summary>
        /// Looks up one role by identifier using FindOne with the by-ID row factory.
        /// </summary>
        public Role GetRoleByRoleID(int roleIDField)
        {
			ISelectionFactory<int> selectionFactory = new GetRoleByIDSelectionFactory();
			try
			{
				return (FindOne<int>(selectionFactory, new GetRoleByIDFactory(), roleIDField));
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			return new Role(); 
        }

        /// <summary>
        /// Wraps the nine search arguments in a GetRoleSearchIdentity, keeping that constructor's
        /// order of locationID before roleID.
        /// </summary>
        public List<Role> GetRoleSearch(Nullable<bool> active , Nullable<int> locationID , Nullable<int> roleID , string roleName , string description , Nullable<int> currentPage , Nullable<int> pageSize , string sortBy, Nullable<short> divisionID)
        {
			ISelectionFactory<GetRoleSearchIdentity> selectionFactory = new GetRoleSearchSelectionFactory();
			try
			{
                GetRoleSearchIdentity getRoleSearchIdentity = new GetRoleSearchIdentity( active , locationID , roleID , roleName , description , currentPage , pageSize , sortBy, divisionID);
				return (Find<GetRoleSearchIdentity>(selectionFactory, new GetRoleSearchFactory(), getRoleSearchIdentity));
			}
			catch (SqlException ex)
			{
                HandleSqlException(ex, selectionFactory);
			}
			return new List<Role>();  
        }

        /// <summary>
        /// Inserts the role through RoleInsertFactory, whose SetNewID reads the generated
        /// identifier back into role.RoleID.
        /// </summary>
        public void Add(Role role)
        {
			RoleInsertFactory insertFactory = new RoleInsertFactory();
			try
			{
			    Add(insertFactory, role);
			}
			catch (SqlException ex)
			{
			    HandleSqlException(ex, insertFactory);
			} 
        }

        public void Remove(int roleID)
        {
			IDeleteFactory<int> deleteFactory = new RoleDeleteFactory();
			try
			{
				Remove<int>(deleteFactory, roleID);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, deleteFactory);
			}
        }

        /// <summary>
        /// Updates the role; the update factory also serves as the mapper when a validation error
        /// comes back.
        /// </summary>
        public void Save(Role role)
        {
			RoleUpdateFactory updateFactory = new RoleUpdateFactory();
			try
			{
			    Save(updateFactory, role);
			}
			catch (SqlException ex)
			{
			    HandleSqlException(ex, updateFactory);
			} 
        }

        /// <summary>
        /// Only errors raised by the procedures themselves (number SqlUserRaisedError) are
        /// translated, and the error's State picks the kind. Anything else becomes a
        /// RepositoryFailureException wrapping the original.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // A validation message is expected as "parameter:text". For
                        // "roleName:Required" the mapper gets "roleName" and the exception gets
                        // "Required". Text after a second colon is dropped, and a message with no
                        // colon makes messageParts[1] throw IndexOutOfRangeException.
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

using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Generic interface for constructing insert commands
    /// used for DB insert operations.
    /// </summary>
    /// <typeparam name="TDomainObject">Business entity type</typeparam>
    public interface IInsertFactory<TDomainObject> : IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the insert command.
        /// </summary>
        /// <param name="db">The db instance.</param>
        /// <param name="domainObj">Business entity instance.</param>
        /// <returns>Constructed insert command</returns>
        DbCommand ConstructInsertCommand(Database db, TDomainObject domainObj);

        /// <summary>
        /// Sets the new ID to business entity object.
        /// </summary>
        /// <param name="db">The db instance.</param>
        /// <param name="command">The command containing the newly generated ID.</param>
        /// <param name="domainObj">The business entity.</param>
        void SetNewID(Database db, DbCommand command, TDomainObject domainObj);
    }
}

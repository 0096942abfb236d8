using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Generic interface for constructing update commands
    /// used for DB update operations.
    /// </summary>
    /// <typeparam name="TDomainObject">Business entity type</typeparam>
    public interface ISQLUpdateFactory<TDomainObject> : IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the update command.
        /// </summary>
        /// <param name="db">The db instance.</param>
        /// <param name="domainObject">The business entity instance.</param>
        /// <returns>Constructed update command</returns>
        SqlCommand ConstructUpdateCommand(Database db, TDomainObject domainObject);
    }
}

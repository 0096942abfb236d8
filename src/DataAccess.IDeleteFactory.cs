using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Generic interface for constructing DB commands related to deleting
    /// records from DB
    /// </summary>
    /// <typeparam name="TIdentityObject">
    /// Type of a domain object that represents parameter identity. For example, if domain object 
    /// is identified by an integer, TIdentityObject will be typeof(int).
    /// </typeparam>
    public interface IDeleteFactory<TIdentityObject> : IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the delete command.
        /// </summary>
        /// <param name="db">The Database object.</param>
        /// <param name="identity">Domain object identity.</param>
        /// <returns>Delete command</returns>
        DbCommand ConstructDeleteCommand(Database db, TIdentityObject identity);
    }
}

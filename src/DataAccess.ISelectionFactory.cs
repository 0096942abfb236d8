using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Generic interface for constructing select commands used for
    /// retrieving records from DB.
    /// </summary>
    /// <typeparam name="TIdentityObject">Type of business entity identity</typeparam>
    public interface ISelectionFactory<TIdentityObject> : IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the select command.
        /// </summary>
        /// <param name="db">The db instance.</param>
        /// <param name="idObject">The business entity identity instance.</param>
        /// <returns>Constructed select command</returns>
        DbCommand ConstructSelectCommand(Database db, TIdentityObject idObject);
    }
}

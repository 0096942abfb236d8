using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Generic interface for constructing objects from the <see cref="IDataRecord"/> records.
    /// </summary>
    /// <typeparam name="TDomainObject">Business entity type for which constructor constructs the objwct</typeparam>
    public interface IDomainObjectFactory<TDomainObject>
    {
        /// <summary>
        /// Constructs the specified data reader containing information on a single record.
        /// </summary>
        /// <param name="reader">Data reader containing information on a single record</param>
        /// <returns>Business entity object</returns>
        TDomainObject Construct(IDataReader reader);
    }
}

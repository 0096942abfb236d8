using System.Collections.Generic;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Generic interface for collection constructor. Classes that implement this interfaces will construct collections
    /// of objects from the <see cref="IDataReader"/>.
    /// </summary>
    /// <typeparam name="TDomainObject">Business entity type for which constructor will create collections</typeparam>
    public interface IDomainCollectionObjectFactory<TDomainObject>
    {
        /// <summary>
        /// Constructs the list of objects.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <returns>List of objects</returns>
        List<TDomainObject> Construct(IDataReader reader);
    }
}

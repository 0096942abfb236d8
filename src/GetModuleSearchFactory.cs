/*
 * Turns each search result row into a Module, reading four columns by name and skipping any that
 * are NULL. ModuleRepository.GetModuleSearch hands it to Find with
 * GetModuleSearchSelectionFactory, so it is called once per returned row. A skipped column leaves
 * that property as a new Module starts.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Header

    /// <summary>
    /// Factory for Module business entities. 
    /// </summary>

    #endregion
    internal class GetModuleSearchFactory : IDomainObjectFactory<Module>
    {
        public Module Construct(IDataReader reader)
        {
            Module newObject = new Module();

            int locationIDOrdinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDOrdinal))
            {
                newObject.LocationID = reader.GetInt32(locationIDOrdinal);
            }

            int moduleIDOrdinal = reader.GetOrdinal("ModuleID");
            if (!reader.IsDBNull(moduleIDOrdinal))
            {
                newObject.ModuleID = reader.GetInt32(moduleIDOrdinal);
            }

            int moduleNameOrdinal = reader.GetOrdinal("ModuleName");
            if (!reader.IsDBNull(moduleNameOrdinal))
            {
                newObject.ModuleName = reader.GetString(moduleNameOrdinal);
            }

            int sequenceNoOrdinal = reader.GetOrdinal("SequenceNo");
            if (!reader.IsDBNull(sequenceNoOrdinal))
            {
                // SequenceNo is read with GetInt16, so the column must be 16-bit or the typed read
                // throws.
                newObject.SequenceNo = reader.GetInt16(sequenceNoOrdinal);
            }

            return newObject;
        }
    }
}

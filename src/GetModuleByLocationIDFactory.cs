/*
 * Turns the row the reader is on into a Module, reading four columns by name and skipping any that
 * are NULL. ModuleRepository.GetModuleByLocationID passes it to FindOne together with
 * GetModuleByLocationIDSelectionFactory. A skipped column leaves that property as a new Module
 * starts.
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
    internal sealed class GetModuleByLocationIDFactory : IDomainObjectFactory<Module>
    {
        public Module Construct(IDataReader reader)
        {
            Module newObject = new Module();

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

            int locationIDOrdinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDOrdinal))
            {
                newObject.LocationID = reader.GetInt32(locationIDOrdinal);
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

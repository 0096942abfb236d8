/*
 * Builds one Module from the row the data reader is currently on, for the rows the
 * GetAllFromModule procedure returns when ModuleRepository.GetAllFromModule runs it through Find.
 * Each column is found by name, so column order does not matter, but a missing column makes
 * GetOrdinal throw. A column is copied only when it is not NULL. A NULL column leaves that
 * property as a new Module sets it.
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
    internal class GetAllFromModuleFactory : IDomainObjectFactory<Module>
    {
        public Module Construct(IDataReader reader)
        {
            // Construct does not call Read, so the caller must move the reader onto a row before
            // each call.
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
                // GetInt16 needs a 16-bit integer column. A wider column type makes the typed read
                // throw.
                newObject.SequenceNo = reader.GetInt16(sequenceNoOrdinal);
            }

            return newObject;
        }
    }
}

/*
 * Builds the command for the GetAllFromManufacturer stored procedure, which takes no parameters.
 */
using System; 
using System.Data.Common; 
using Microsoft.Practices.EnterpriseLibrary.Data; 
using System.Globalization; 
using BraveNor.LIMS.DAL.DataAccess.Generic; 
using BraveNor.LIMS.DAL.BusinessEntities; 
 
namespace BraveNor.LIMS.DAL.DataAccess
{
    sealed class GetAllFromManufacturerSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetAllFromManufacturerSelectionFactory()
        {
        }
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The nullableIdentity argument is ignored, so every call yields the same
            // parameterless command.
            return db.GetStoredProcCommand("GetAllFromManufacturer");
        }
 
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // There are no parameters to map, so every name is rejected with an ArgumentException
            // whose parameter name is the given string.
            throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter); 
        }
    }
}

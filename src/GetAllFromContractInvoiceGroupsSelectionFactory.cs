/*
 * Builds the argument-less command for GetAllFromContractInvoiceGroups. The NullableIdentity
 * argument only satisfies the selection factory interface and is not read.
 */
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromContractInvoiceGroupsSelectionFactory : ISelectionFactory<NullableIdentity> 
    {
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {   
            return db.GetStoredProcCommand("GetAllFromContractInvoiceGroups");
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The command has no parameters, so every name is unknown and throws
            // ArgumentException.
            throw new System.ArgumentException(
                            string.Format(
                            System.Globalization.CultureInfo.CurrentCulture,
                            DataAccess.Generic.GenericResources.InvalidParameterName),
                            dbParameter);
        }
    }
}

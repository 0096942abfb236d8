/*
 * Builds the GetContractInvoiceGroupsByContractInvoiceGroupsID command with the group's integer
 * key as its only parameter, for the single-row lookup in the repository. It also maps that
 * parameter name back to the entity property.
 */
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetContractInvoiceGroupsByContractInvoiceGroupsIDSelectionFactory : ISelectionFactory<int> 
    {
        public DbCommand ConstructSelectCommand(Database db, int ContractInvoiceGroupsID)
        {   
          DbCommand command;
            command = db.GetStoredProcCommand("GetContractInvoiceGroupsByContractInvoiceGroupsID");
            db.AddInParameter(command, "ContractInvoiceGroupsID", DbType.Int32, ContractInvoiceGroupsID);   
          return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
             switch (dbParameter)
            {
              case "ContractInvoiceGroupsID":
                  return "ContractInvoiceGroupsID";       
              // The key is the only parameter, so any other name from an error message throws
              // ArgumentException naming it.
              default:
                throw new System.ArgumentException(
                            string.Format(
                            System.Globalization.CultureInfo.CurrentCulture,
                            DataAccess.Generic.GenericResources.InvalidParameterName),
                            dbParameter);
            }
        }
    }
}

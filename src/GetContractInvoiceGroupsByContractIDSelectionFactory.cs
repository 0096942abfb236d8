/*
 * Builds the GetContractInvoiceGroupsByContractID command with the contract's integer key as its
 * only parameter, for a lookup that can return several rows. It also maps that parameter name back
 * to the ContractID property.
 */
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetContractInvoiceGroupsByContractIDSelectionFactory : ISelectionFactory<int> 
    {
        public DbCommand ConstructSelectCommand(Database db, int ContractID)
        {   
          DbCommand command;
            command = db.GetStoredProcCommand("GetContractInvoiceGroupsByContractID");
            db.AddInParameter(command, "ContractID", DbType.Int32, ContractID);   
          return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
             switch (dbParameter)
            {
              case "ContractID":
                  return "ContractID";       
              // Only ContractID is a parameter of this command, so any other name throws
              // ArgumentException with that name.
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

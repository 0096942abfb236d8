/*
 * Builds the command that deletes one contract invoice group row by calling the
 * DeleteContractInvoiceGroups stored procedure with its integer key. It also maps that procedure's
 * parameter name back to the entity property, so the repository can report validation errors
 * against the property.
 */
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ContractInvoiceGroupsDeleteFactory : IDeleteFactory<int> 
    {
        public DbCommand ConstructDeleteCommand(Database db, int ContractInvoiceGroupsID)
        {   
          DbCommand command;  
            command = db.GetStoredProcCommand("DeleteContractInvoiceGroups");   
            db.AddInParameter(command, "ContractInvoiceGroupsID", DbType.Int32, ContractInvoiceGroupsID);
            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
             switch (dbParameter)
            {
              case "ContractInvoiceGroupsID":
                  return "ContractInvoiceGroupsID";       
              // Any other name is not a parameter of this command, so it is reported as an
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

/*
 * Builds the stored procedure command that updates an existing contract invoice group from all of
 * its fields, keyed by ContractInvoiceGroupsID. It also maps the procedure's parameter names back
 * to entity property names for validation messages. The repository's Save uses it; unlike the
 * insert command, the key goes in as an input and no value is read back.
 */
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class ContractInvoiceGroupsUpdateFactory : IUpdateFactory<ContractInvoiceGroups> 
    {
        public DbCommand ConstructUpdateCommand(Database db, ContractInvoiceGroups contractInvoiceGroups)
        {
            DbCommand command;  
            command = db.GetStoredProcCommand("UpdateContractInvoiceGroups");   
            // The key is sent as an input alongside the data fields, taken from the entity as it
            // stands.
            db.AddInParameter(command, "contractInvoiceGroupsID", DbType.Int32, contractInvoiceGroups.ContractInvoiceGroupsID);
            db.AddInParameter(command, "contractID", DbType.Int32, contractInvoiceGroups.ContractID);
            db.AddInParameter(command, "invoiceGroupID", DbType.Int32, contractInvoiceGroups.InvoiceGroupID);
            // A null PurchaseOrderNo, CreatedOn or CreatedBy adds its parameter without a value,
            // so every parameter is always present on the command.
            if (contractInvoiceGroups.PurchaseOrderNo == null)
            {
                db.AddInParameter(command, "purchaseOrderNo", DbType.String);
            }
            else 
            {
                db.AddInParameter(command, "purchaseOrderNo", DbType.String, contractInvoiceGroups.PurchaseOrderNo);
            }
            if (contractInvoiceGroups.CreatedOn == null)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else 
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, contractInvoiceGroups.CreatedOn);
            }
            if (contractInvoiceGroups.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else 
            {
                db.AddInParameter(command, "createdBy", DbType.String, contractInvoiceGroups.CreatedBy);
            }
            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
             // Covers the same six names as the update command's parameters. For example,
             // createdBy maps to CreatedBy, and any other name throws ArgumentException.
             switch (dbParameter)
            {
              case "contractInvoiceGroupsID":
                  return "ContractInvoiceGroupsID";       
              case "contractID":
                  return "ContractID";       
              case "invoiceGroupID":
                  return "InvoiceGroupID";       
              case "purchaseOrderNo":
                  return "PurchaseOrderNo";       
              case "createdOn":
                  return "CreatedOn";       
              case "createdBy":
                  return "CreatedBy";       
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

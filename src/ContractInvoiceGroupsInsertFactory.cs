/*
 * Builds the stored procedure command that inserts a contract invoice group, reads the generated
 * key back afterward, and translates procedure parameter names to entity property names. The
 * repository's Add passes this factory on. ConstructInsertCommand must run and the command must
 * execute before SetNewID, because the key only exists in the output parameter once the procedure
 * has returned.
 */
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ContractInvoiceGroupsInsertFactory : IInsertFactory<ContractInvoiceGroups> 
    {
        public DbCommand ConstructInsertCommand(Database db, ContractInvoiceGroups contractInvoiceGroups)
        {
            DbCommand command;  
            command = db.GetStoredProcCommand("InsertContractInvoiceGroups");   
            db.AddInParameter(command, "contractID", DbType.Int32, contractInvoiceGroups.ContractID);
            db.AddInParameter(command, "invoiceGroupID", DbType.Int32, contractInvoiceGroups.InvoiceGroupID);
            // When an optional field is null, its parameter is added without a value, so the
            // parameter still exists on the command and only its value is absent; CreatedOn and
            // CreatedBy follow the same pattern.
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
            // This output parameter is how the procedure returns the new row's key, which SetNewID
            // reads after execution.
            db.AddOutParameter(command, "contractInvoiceGroupsID", DbType.Int32, contractInvoiceGroups.ContractInvoiceGroupsID);
            return command;
        }

        public void SetNewID(Database db, DbCommand command, ContractInvoiceGroups contractInvoiceGroups)
        {
            // The cast to int needs the parameter to hold an integer. The ID is copied onto the
            // same entity instance the caller passed in.
            int ContractInvoiceGroupsID = (int)db.GetParameterValue(command, "ContractInvoiceGroupsID");
            contractInvoiceGroups.ContractInvoiceGroupsID = ContractInvoiceGroupsID;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
             // Maps a name reported in a validation error, such as purchaseOrderNo, to the entity
             // property PurchaseOrderNo. Names outside the six parameters throw ArgumentException.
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

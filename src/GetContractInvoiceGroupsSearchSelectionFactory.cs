/*
 * Builds the GetContractInvoiceGroupsSearch command from a search identity, adding all seven
 * criteria, paging and sort values as parameters. It also maps those parameter names back to the
 * identity's property names for validation errors. Unlike the insert and update factories, it
 * passes each value straight to AddInParameter without a null check, so a null criterion is handed
 * over as is.
 */
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetContractInvoiceGroupsSearchSelectionFactory : ISelectionFactory<GetContractInvoiceGroupsSearchIdentity> 
    {
        public DbCommand ConstructSelectCommand(Database db, GetContractInvoiceGroupsSearchIdentity domainObject)
        {
            DbCommand command;
            command = db.GetStoredProcCommand("GetContractInvoiceGroupsSearch");
            db.AddInParameter(command, "contractInvoiceGroupsID", DbType.Int32, domainObject.ContractInvoiceGroupsID);
            db.AddInParameter(command, "contractID", DbType.Int32, domainObject.ContractID);
            db.AddInParameter(command, "invoiceGroupID", DbType.Int32, domainObject.InvoiceGroupID);
            db.AddInParameter(command, "purchaseOrderNo", DbType.String, domainObject.PurchaseOrderNo);
            // The paging and sort values are passed through untouched; for example, currentPage 2
            // and pageSize 20 go over as those two numbers. Nothing here computes offsets or
            // checks ranges.
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The names map to the identity's properties, such as sortBy to SortBy. Unknown names
            // throw ArgumentException.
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
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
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

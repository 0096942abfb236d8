/*
 * Turns a GetInvoiceGroupSearchIdentity into the search command, binding six filters plus three
 * paging and sorting settings. It also maps each bound parameter name back to its identity
 * property. The repository runs the command and builds each row with a factory that also reads an
 * RCount column.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetInvoiceGroupSearchSelectionFactory : ISelectionFactory<GetInvoiceGroupSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectStatementFactory Members
        public DbCommand ConstructSelectCommand(Database db, GetInvoiceGroupSearchIdentity domainObject)
        {
            DbCommand command = db.GetStoredProcCommand("GetInvoiceGroupSearch");
            // Every parameter is always added, even when its value is null. Unlike the insert and
            // update factories there is no value-less branch, so the procedure always receives all
            // nine names.
            db.AddInParameter(command, "invoiceGroupID", DbType.Int32, domainObject.InvoiceGroupID);
            db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(command, "workTypeID", DbType.Int32, domainObject.WorkTypeID);
            db.AddInParameter(command, "invoiceGroupName", DbType.String, domainObject.InvoiceGroupName);
            db.AddInParameter(command, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(command, "flags", DbType.Int32, domainObject.Flags);
            // currentPage and pageSize are bound as plain integers with no range check here.
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
            return command;
        }
        #endregion
        #region IDbParameterLookupService Members
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Names are matched case-sensitively against the camel-case names bound above; for
			// example "pageSize" yields "PageSize", and any other name throws ArgumentException.
			switch(dbParameter)
			{
				case "invoiceGroupID":
                    return "InvoiceGroupID";
				case "locationID":
                    return "LocationID";
				case "workTypeID":
                    return "WorkTypeID";
				case "invoiceGroupName":
                    return "InvoiceGroupName";
				case "active":
                    return "Active";
				case "flags":
                    return "Flags";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                    default:
                    throw new System.ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
			}
		}
        #endregion
    }
}

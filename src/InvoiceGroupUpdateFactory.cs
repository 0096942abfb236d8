/*
 * Builds the command that updates an existing invoice group, identified by its InvoiceGroupID,
 * with every other field of the entity. It also maps parameter names from database validation
 * errors back to InvoiceGroup properties, and the repository's Save uses this class for both
 * roles.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class InvoiceGroupUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<InvoiceGroup>
    {
        #region IUpdateStatementFactory Members
        public DbCommand ConstructUpdateCommand(Database db, InvoiceGroup invoiceGroup)
        {
            DbCommand command = db.GetStoredProcCommand("UpdateInvoiceGroup");
            // The ID is bound as an input here, unlike the insert where it is an output, so the
            // entity must already carry the ID of the row to change.
            db.AddInParameter(command, "invoiceGroupID", DbType.Int32, invoiceGroup.InvoiceGroupID);
            // As in the insert, LocationID and WorkTypeID have no null branch.
            db.AddInParameter(command, "locationID", DbType.Int32, invoiceGroup.LocationID);
            db.AddInParameter(command, "workTypeID", DbType.Int32, invoiceGroup.WorkTypeID);
            // Each optional field chooses the value-less overload when null, so every parameter
            // name is present in the command whatever the entity holds.
            if(invoiceGroup.InvoiceGroupName == null)
            {
                db.AddInParameter(command, "invoiceGroupName", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "invoiceGroupName", DbType.String, invoiceGroup.InvoiceGroupName);
            }
            if(!invoiceGroup.Active.HasValue)
            {
                db.AddInParameter(command, "active", DbType.Boolean);
            }
            else
            {
                // GetValueOrDefault is reached only when HasValue is true, so it yields the stored
                // value, never the default, and the plain bool is passed rather than the nullable.
                db.AddInParameter(command, "active", DbType.Boolean, invoiceGroup.Active.GetValueOrDefault());
            }
            if(!invoiceGroup.Flags.HasValue)
            {
                db.AddInParameter(command, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "flags", DbType.Int32, invoiceGroup.Flags.GetValueOrDefault());
            }
            if(!invoiceGroup.CreatedOn.HasValue)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, invoiceGroup.CreatedOn.GetValueOrDefault());
            }
            if(invoiceGroup.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, invoiceGroup.CreatedBy);
            }
            if(!invoiceGroup.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                // LastUpdatedOn is whatever the entity holds; this factory sets no timestamp
                // itself.
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, invoiceGroup.LastUpdatedOn.GetValueOrDefault());
            }
            if(invoiceGroup.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, invoiceGroup.LastUpdatedBy);
            }
            // Unlike the insert, no output parameter is added, so nothing is read back after the
            // update.
            return command;
        }
        #endregion
        #region IDbParameterLookupService Members
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			// Accepts the ten names bound above, case-sensitively, and throws ArgumentException
			// for any other, such as an error-message prefix spelled differently.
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
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                    default:
                    throw new System.ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
			}
		}
        #endregion
    }
}

/*
 * Builds the command that inserts a new invoice group and, after it runs, copies the generated ID
 * from an output parameter back onto the entity. ConstructInsertCommand binds ten inputs and one
 * output, and SetNewID reads that output once the command has executed. The mapper turns a
 * parameter name from a database validation error into the matching InvoiceGroup property.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class InvoiceGroupInsertFactory : IDbToBusinessEntityNameMapper,IInsertFactory<InvoiceGroup>
    {
        #region IInsertStatementFactory Members
        public DbCommand ConstructInsertCommand(Database db, InvoiceGroup invoiceGroup)
        {
            DbCommand command = db.GetStoredProcCommand("InsertInvoiceGroup");
            // LocationID and WorkTypeID are bound directly, with no null branch, unlike the
            // optional fields below.
            db.AddInParameter(command, "locationID", DbType.Int32, invoiceGroup.LocationID);
            db.AddInParameter(command, "workTypeID", DbType.Int32, invoiceGroup.WorkTypeID);
            // Each optional field uses the overload without a value when it is null and the value
            // overload otherwise. A group with no name therefore still gets an invoiceGroupName
            // parameter, just one that carries no value.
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
                // Active is passed as the nullable itself; boxing a nullable that has a value
                // yields the plain bool, so this matches what the update factory passes.
                db.AddInParameter(command, "active", DbType.Boolean, invoiceGroup.Active);
            }
            if(!invoiceGroup.Flags.HasValue)
            {
                db.AddInParameter(command, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "flags", DbType.Int32, invoiceGroup.Flags);
            }
            if(!invoiceGroup.CreatedOn.HasValue)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, invoiceGroup.CreatedOn);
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
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, invoiceGroup.LastUpdatedOn);
            }
            if(invoiceGroup.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, invoiceGroup.LastUpdatedBy);
            }
            // The generated ID comes back through this output parameter rather than through a
            // result set.
            db.AddOutParameter(command, "invoiceGroupID", DbType.Int32, invoiceGroup.InvoiceGroupID);
            return command;
        }

        public void SetNewID(Database db, DbCommand command, InvoiceGroup invoiceGroup)
        {
            // The value is unboxed straight to int, so this throws InvalidCastException if the
            // parameter holds DBNull.
            int identity = (int)db.GetParameterValue(command, "InvoiceGroupID");
            invoiceGroup.InvoiceGroupID = identity;
        }
        #endregion
        #region IDbParameterLookupService Members
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			// Covers the ten input names bound above, and invoiceGroupID maps as well; any other
			// name throws ArgumentException.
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

/*
 * Builds the UpdateJobCharge stored procedure command from a JobCharge, sending its key along with
 * every other field so the procedure receives the full set of values. Empty nullable and reference
 * fields are still added, typed but without a value, so the parameter list stays the same whatever
 * the entity holds. The mapper translates a parameter name from a database validation error back
 * to the JobCharge property it came from, for the repository's error handling to use.
 */
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    // Build the Factory
    internal class JobChargeUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<JobCharge>
    {
        public DbCommand ConstructUpdateCommand(Database db, JobCharge jobCharge)
        {
            DbCommand command = db.GetStoredProcCommand("UpdateJobCharge");
            // Here jobChargeID is an input rather than the insert command's output, and like jobID
            // it is added without any null check.
            db.AddInParameter(command, "jobChargeID", DbType.Int32, jobCharge.JobChargeID);
            db.AddInParameter(command, "jobID", DbType.Int64, jobCharge.JobID);

            
            // Each HasValue test chooses between the overload with only a name and type and the
            // one that carries the value; either way a parameter of that name is added.
            if(jobCharge.CostItemID.HasValue==false)
                db.AddInParameter(command, "costItemID", DbType.Int32);
            else
                db.AddInParameter(command, "costItemID", DbType.Int32, jobCharge.CostItemID);

            // Strings are tested for null, so an empty string is sent as a value rather than left
            // without one.
            if(jobCharge.Description==null)
                db.AddInParameter(command, "description", DbType.String);
            else
                db.AddInParameter(command, "description", DbType.String, jobCharge.Description);

            if(jobCharge.Qty.HasValue==false)
                db.AddInParameter(command, "qty", DbType.Int32);
            else
                db.AddInParameter(command, "qty", DbType.Int32, jobCharge.Qty);

            if(jobCharge.Price.HasValue==false)
                db.AddInParameter(command, "price", DbType.Decimal);
            else
                db.AddInParameter(command, "price", DbType.Decimal, jobCharge.Price);

            if(jobCharge.LocationId.HasValue==false)
                db.AddInParameter(command, "locationId", DbType.Int32);
            else
                db.AddInParameter(command, "locationId", DbType.Int32, jobCharge.LocationId);

            if(jobCharge.Total.HasValue==false)
                db.AddInParameter(command, "total", DbType.Decimal);
            else
                db.AddInParameter(command, "total", DbType.Decimal, jobCharge.Total);

            if (jobCharge.LastUpdatedOn.HasValue == false)
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, jobCharge.LastUpdatedOn);

            if(jobCharge.LastUpdatedBy==null)
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, jobCharge.LastUpdatedBy);

            // createdOn and createdBy are sent on update too, carrying whatever the entity holds;
            // what the procedure does with them is not decided here.
            if(jobCharge.CreatedOn.HasValue==false)
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(command, "createdOn", DbType.DateTime, jobCharge.CreatedOn);

            if(jobCharge.CreatedBy==null)
                db.AddInParameter(command, "createdBy", DbType.String);
            else
                db.AddInParameter(command, "createdBy", DbType.String, jobCharge.CreatedBy);

            if(jobCharge.InvoiceID.HasValue==false)
                db.AddInParameter(command, "invoiceID", DbType.Int32);
            else
                db.AddInParameter(command, "invoiceID", DbType.Int32, jobCharge.InvoiceID);

            if(jobCharge.InvoiceGroupID.HasValue==false)
                db.AddInParameter(command, "invoiceGroupID", DbType.Int32);
            else
                db.AddInParameter(command, "invoiceGroupID", DbType.Int32, jobCharge.InvoiceGroupID);

            if(jobCharge.BelongsTo==null)
                db.AddInParameter(command, "belongsTo", DbType.String);
            else
                db.AddInParameter(command, "belongsTo", DbType.String, jobCharge.BelongsTo);

            if(jobCharge.RecordID==null)
                db.AddInParameter(command, "recordID", DbType.String);
            else
                db.AddInParameter(command, "recordID", DbType.String, jobCharge.RecordID);

            // No output parameter is added and this class has no SetNewID, because the key is
            // passed in as jobChargeID.
            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // This is the same table the insert factory uses: camel-case parameter names mapped to
            // Pascal-case properties, matched case-sensitively, with locationId keeping its
            // lower-case d. Any other name throws ArgumentException with the name as its parameter
            // name.
            switch (dbParameter)
            {
				case "jobChargeID": return "JobChargeID";
				case "jobID": return "JobID";
				case "costItemID": return "CostItemID";
				case "description": return "Description";
				case "qty": return "Qty";
				case "price": return "Price";
				case "locationId": return "LocationId";
				case "total": return "Total";
				case "lastUpdatedOn": return "LastUpdatedOn";
				case "lastUpdatedBy": return "LastUpdatedBy";
				case "createdOn": return "CreatedOn";
				case "createdBy": return "CreatedBy";
				case "invoiceID": return "InvoiceID";
				case "invoiceGroupID": return "InvoiceGroupID";
				case "belongsTo": return "BelongsTo";
				case "recordID": return "RecordID";
				default:
                    throw new System.ArgumentException(
                            string.Format(
                                System.Globalization.CultureInfo.CurrentCulture,
                                GenericResources.InvalidParameterName),
                            dbParameter);
            }
        }
    }
}

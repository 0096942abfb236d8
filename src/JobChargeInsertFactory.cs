/*
 * Builds the InsertJobCharge stored procedure command from a JobCharge, then copies the generated
 * ID back onto the entity once the command has run. Every nullable or reference field is checked,
 * and an empty one is still added as a typed parameter with no value rather than skipped. As a
 * result the command always carries the same fifteen inputs plus one output. SetNewID reads that
 * output, so it only means something after execution. The mapper turns a stored procedure
 * parameter name taken from a validation error into the matching JobCharge property name.
 */
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class JobChargeInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<JobCharge>
    {
        public DbCommand ConstructInsertCommand(Database db, JobCharge jobCharge)
        {
            DbCommand command = db.GetStoredProcCommand("InsertJobCharge");

            // JobID is added without a null check, unlike every field below it.
            db.AddInParameter(command, "jobID", DbType.Int64, jobCharge.JobID);
            
            // When a value is empty, the three-argument overload adds the parameter with only its
            // name and type, so the command has the same parameter set no matter which fields are
            // filled in.
            if(jobCharge.CostItemID.HasValue==false)
                db.AddInParameter(command, "costItemID", DbType.Int32);
            else
                db.AddInParameter(command, "costItemID", DbType.Int32, jobCharge.CostItemID);

            // Reference-type fields are tested for null instead of HasValue, so an empty string is
            // not null and is sent as a value.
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

            if(jobCharge.LastUpdatedOn.HasValue==false)
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, jobCharge.LastUpdatedOn);

            if(jobCharge.LastUpdatedBy==null)
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, jobCharge.LastUpdatedBy);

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

            // jobChargeID is an output parameter of size 4, the byte width of an Int32, and
            // SetNewID reads the new ID back from it.
            db.AddOutParameter(command, "jobChargeID", DbType.Int32, 4);
			return command;
        }

        public void SetNewID(Microsoft.Practices.EnterpriseLibrary.Data.Database db, DbCommand command, JobCharge jobCharge)
        {
            // GetParameterValue returns a boxed object, and the cast to int only succeeds if the
            // procedure has set an integer; a DBNull or any other type makes it throw
            // InvalidCastException.
            int jobChargeID = (int)db.GetParameterValue(command, "JobChargeID");
            jobCharge.JobChargeID = jobChargeID;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
				// The mapping covers the output jobChargeID as well as every input, so a
				// validation error raised against any of them maps to a property; unknown names
				// throw ArgumentException.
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
                                CultureInfo.CurrentCulture,
                                GenericResources.InvalidParameterName),
                            dbParameter);
            }
        }
    }
}

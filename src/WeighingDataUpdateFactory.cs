/*
 * Turns a WeighingData object into a call to the UpdateWeighingData stored procedure.
 * ConstructUpdateCommand sends every property as an input parameter, including weighingDataID,
 * which picks the row to change. The repository's Save passes this factory to the base class.
 * MapDbParameterToBusinessEntityProperty converts the procedure's parameter names into property
 * names, so a database validation error can be reported against the right property.
 */
using System;
using System.Data.Common;
using System.Data;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data;


using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Has no fields; each call builds a new command from the entity alone.
    /// </summary>
    internal class WeighingDataUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<WeighingData>
    {
        public WeighingDataUpdateFactory()
        {
        }
        
        public DbCommand ConstructUpdateCommand(Database db, WeighingData weighingData)
        {
            // The parameter list mirrors the insert command, except that weighingDataID is an
            // input here rather than an output.
            DbCommand cmd = db.GetStoredProcCommand("UpdateWeighingData");
            
            // A null property adds the parameter with only its name and type and no value. This
            // keeps the parameter set the same whether or not the entity fills the field.
            if (weighingData.CreatedBy == null)
            {
                db.AddInParameter(cmd, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "createdBy", DbType.String, weighingData.CreatedBy);
            }
            
            if (weighingData.CreatedOn == null)
            {
                db.AddInParameter(cmd, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "createdOn", DbType.DateTime, weighingData.CreatedOn);
            }
            
            // Duration, Flags, NoOfElements, NoOfSamples and PageNo all go as Int32, and the same
            // null-or-value choice applies to each.
            if (weighingData.Duration == null)
            {
                db.AddInParameter(cmd, "duration", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "duration", DbType.Int32, weighingData.Duration);
            }
            
            if (weighingData.EndDate == null)
            {
                db.AddInParameter(cmd, "endDate", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "endDate", DbType.DateTime, weighingData.EndDate);
            }
            
            if (weighingData.Flags == null)
            {
                db.AddInParameter(cmd, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "flags", DbType.Int32, weighingData.Flags);
            }
            // InstrumentID and JobID are always sent with their current values, JobID as Int64.
            db.AddInParameter(cmd, "instrumentID", DbType.Int32, weighingData.InstrumentID);
            db.AddInParameter(cmd, "jobID", DbType.Int64, weighingData.JobID);
            
            if (weighingData.LastUpdatedBy == null)
            {
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, weighingData.LastUpdatedBy);
            }
            
            if (weighingData.LastUpdatedOn == null)
            {
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, weighingData.LastUpdatedOn);
            }
            // LocationID is also sent without a null check.
            db.AddInParameter(cmd, "locationID", DbType.Int32, weighingData.LocationID);
            
            if (weighingData.NoOfElements == null)
            {
                db.AddInParameter(cmd, "noOfElements", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "noOfElements", DbType.Int32, weighingData.NoOfElements);
            }
            
            if (weighingData.NoOfSamples == null)
            {
                db.AddInParameter(cmd, "noOfSamples", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "noOfSamples", DbType.Int32, weighingData.NoOfSamples);
            }
            
            if (weighingData.PageNo == null)
            {
                db.AddInParameter(cmd, "pageNo", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "pageNo", DbType.Int32, weighingData.PageNo);
            }
            
            if (weighingData.StartDate == null)
            {
                db.AddInParameter(cmd, "startDate", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "startDate", DbType.DateTime, weighingData.StartDate);
            }
            
            if (weighingData.UserName == null)
            {
                db.AddInParameter(cmd, "userName", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "userName", DbType.String, weighingData.UserName);
            }
            // The key is sent without a null check, and whatever ID the entity holds names the row
            // to update, so the entity must carry its real ID first.
            db.AddInParameter(cmd, "weighingDataID", DbType.Int64, weighingData.WeighingDataID);
            
            if (weighingData.WorkStationName == null)
            {
                db.AddInParameter(cmd, "workStationName", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "workStationName", DbType.String, weighingData.WorkStationName);
            }
            return cmd;
        }
        
        /// <summary>
        /// Covers every parameter the update command adds, weighingDataID included; for example,
        /// "pageNo" gives "PageNo".
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                
                case "createdBy":
                    return "CreatedBy";
                
                case "createdOn":
                    return "CreatedOn";
                
                case "duration":
                    return "Duration";
                
                case "endDate":
                    return "EndDate";
                
                case "flags":
                    return "Flags";
                
                case "instrumentID":
                    return "InstrumentID";
                
                case "jobID":
                    return "JobID";
                
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                
                case "locationID":
                    return "LocationID";
                
                case "noOfElements":
                    return "NoOfElements";
                
                case "noOfSamples":
                    return "NoOfSamples";
                
                case "pageNo":
                    return "PageNo";
                
                case "startDate":
                    return "StartDate";
                
                case "userName":
                    return "UserName";
                
                case "weighingDataID":
                    return "WeighingDataID";
                
                case "workStationName":
                    return "WorkStationName";
                default:
                    // An unknown name throws ArgumentException with the resource text as its
                    // message and the name as its ParamName. HandleSqlException lets this
                    // exception escape in place of the validation error.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}

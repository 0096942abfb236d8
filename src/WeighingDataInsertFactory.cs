/*
 * Turns a WeighingData object into a call to the InsertWeighingData stored procedure and writes
 * the new key back afterwards. ConstructInsertCommand adds one input parameter per writable
 * property, plus a 64-bit output parameter for weighingDataID. SetNewID reads that output and
 * stores it on the same object, so it must run after the command has executed.
 * MapDbParameterToBusinessEntityProperty converts the procedure's camelCase parameter names into
 * the entity's PascalCase property names, so a database validation error can name a property.
 */
using System;
using System.Data.Common;
using System.Data;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data;


using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Has no fields, so a new instance per insert holds no state or connection.
    /// </summary>
    internal sealed class WeighingDataInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<WeighingData>
        {
    
        public WeighingDataInsertFactory()
        {
        }

        
        public DbCommand ConstructInsertCommand(Database db, WeighingData weighingData)
        {
            // Parameters are added in alphabetical order of name, with the weighingDataID output
            // placed among them.
            DbCommand cmd = db.GetStoredProcCommand("InsertWeighingData");
            
            // For each nullable value, a null adds the parameter without a value instead of
            // passing null. The command therefore always carries the same set of parameters,
            // whatever the entity leaves empty.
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
            // InstrumentID and JobID are added without a null check, with JobID as a 64-bit value;
            // whatever these properties hold is sent as is.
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
            // LocationID is likewise always sent with its current value.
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
            // Output only: 8 is the byte width of an Int64, and SetNewID reads this value back as
            // the new row's key.
            db.AddOutParameter(cmd, "weighingDataID", DbType.Int64, 8);
            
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
        
        public void SetNewID(Database db, DbCommand command, WeighingData weighingData)
        {
            // The output value exists only once the command has executed. The unboxing cast needs
            // an Int64, so a DBNull output throws InvalidCastException.
            Int64 weighingDataID = (Int64)db.GetParameterValue(command, "weighingDataID");
            // Writing to the passed-in object lets the caller see the new ID without a return
            // value.
            weighingData.WeighingDataID = weighingDataID;
        }
        
        /// <summary>
        /// Maps each input parameter name to its property; for example, "noOfElements" returns
        /// "NoOfElements".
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
                
                case "workStationName":
                    return "WorkStationName";
                // weighingDataID has no case here, so an error naming the output parameter ends in
                // this ArgumentException. Its message is the resource text run through
                // string.Format, and its ParamName is the unmapped name.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}

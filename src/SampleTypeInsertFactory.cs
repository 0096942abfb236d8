/*
 * Builds the InsertSampleType stored-procedure command from a SampleType, reads the generated ID
 * back into it, and maps procedure parameter names to SampleType property names.
 * SampleTypeRepository.Add hands this factory to the inherited Add overload and, on a
 * SqlException, to HandleSqlException as the name mapper. ConstructInsertCommand must come first,
 * since SetNewID reads the sampleTypeID output parameter of that same command, which only holds a
 * value once the command has executed.
 */
using System;
using System.Data.Common;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class SampleTypeInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<SampleType>
    {        
        #region IInsertFactory<SampleType> Members

        /// <summary>
        /// Reads the sampleTypeID output parameter and writes it onto the passed SampleType, so the
        /// caller's object holds the new key after the insert.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, SampleType sampleType)
        {
            // The cast unboxes to Int32, so a DBNull or non-Int32 output value throws
            // InvalidCastException.
            var sampleTypeID = (Int32) db.GetParameterValue(command, "sampleTypeID");
            
            sampleType.SampleTypeID = sampleTypeID;
        }

        public DbCommand ConstructInsertCommand(Database db, SampleType sampleType)
        {
            DbCommand command = db.GetStoredProcCommand("InsertSampleType");
            
            // Each nullable member uses the AddInParameter overload without a value when it is
            // null and the overload with its value otherwise; the parameter is added in both
            // branches, so the procedure receives every name on each call.
            if (sampleType.Active == null)
            {
                db.AddInParameter(command, "active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(command, "active", DbType.Boolean, sampleType.Active);
            }
            if (sampleType.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, sampleType.CreatedBy);
            }
            if (sampleType.CreatedOn == null)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, sampleType.CreatedOn);
            }
            if (sampleType.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, sampleType.LastUpdatedBy);
            }
            if (sampleType.LastUpdatedOn == null)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, sampleType.LastUpdatedOn);
            }
            
            // LocationID is added directly as an Int32 input, with no null branch.
            db.AddInParameter(command, "locationID", DbType.Int32, sampleType.LocationID);
            
            if (sampleType.SampleTypeDescription == null)
            {
                db.AddInParameter(command, "sampleTypeDescription", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "sampleTypeDescription", DbType.String, sampleType.SampleTypeDescription);
            }
            
            // sampleTypeID is an output parameter so the procedure can return the key it assigns;
            // SetNewID reads it.
            db.AddOutParameter(command, "sampleTypeID", DbType.Int32, sampleType.SampleTypeID);
            
            if (sampleType.SampleTypeName == null)
            {
                db.AddInParameter(command, "sampleTypeName", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "sampleTypeName", DbType.String, sampleType.SampleTypeName);
            }
            
            if (sampleType.Flags == null)
            {
                db.AddInParameter(command, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "flags", DbType.Int32, sampleType.Flags);
            }
            
            // DivisionID is sent as Int16 and Flags as Int32, matching the types the read
            // factories use for those columns.
            if (sampleType.DivisionID == null)
            {
                db.AddInParameter(command, "divisionID", DbType.Int16);
            }
            else
            {
                db.AddInParameter(command, "divisionID", DbType.Int16, sampleType.DivisionID);
            }
            
            // The command is returned unexecuted; running it and calling SetNewID are left to the
            // caller.
            return command;
        }

        #endregion

        #region IDbToBusinessEntityMapper Members

        /// <summary>
        /// There is no case for sampleTypeID here. A validation error naming it throws
        /// ArgumentException instead of becoming a RepositoryValidationException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Converts the lower camel case names used by the procedure into SampleType property
            // names, e.g. createdOn gives CreatedOn.
            switch (dbParameter)
            {
                case "active":
                    return "Active";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "locationID":
                    return "LocationID";
                case "sampleTypeDescription":
                    return "SampleTypeDescription";
                case "sampleTypeName":
                    return "SampleTypeName";
                case "flags":
                    return "Flags";
                case "divisionID":
                    return "DivisionID";
                default:
                    // The unknown name becomes the exception message; it is not passed as
                    // paramName.
                    throw new ArgumentException(dbParameter);
            }
        }
        #endregion
    }
}

/*
 * Builds the UpdateSampleType stored-procedure command from a SampleType and maps the procedure's
 * parameter names to SampleType property names. SampleTypeRepository.Save passes this factory to
 * the inherited Save and, on a SqlException, to HandleSqlException, which uses the mapper to name
 * the property in a validation error. The parameters match the insert factory's except that
 * sampleTypeID is an input here, identifying the row to change.
 */
using System;
using System.Data.Common;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class SampleTypeUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<SampleType>
    {
        #region IUpdateFactory<SampleType> Members

        /// <summary>
        /// The command is built but not run; nothing is read back, so there is no counterpart to
        /// the insert factory's SetNewID.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, SampleType sampleType)
        {
            DbCommand command = db.GetStoredProcCommand("UpdateSampleType");
            
            // For each nullable member the valueless AddInParameter overload is used when it is
            // null; a parameter is added in both branches, so the procedure gets all eleven names
            // on each call.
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
            // createdOn and createdBy are sent on update as well, taken from whatever the passed
            // object holds.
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
            
            // LocationID and SampleTypeID are added without a null branch.
            db.AddInParameter(command, "locationID", DbType.Int32, sampleType.LocationID);
            
            if (sampleType.SampleTypeDescription == null)
            {
                db.AddInParameter(command, "sampleTypeDescription", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "sampleTypeDescription", DbType.String, sampleType.SampleTypeDescription);
            }
            
            // sampleTypeID is an ordinary Int32 input here, so the object must carry the key of
            // the row to update.
            db.AddInParameter(command, "sampleTypeID", DbType.Int32, sampleType.SampleTypeID);
            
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
            
            // DivisionID goes as Int16 and Flags as Int32, matching the read factories' getters.
            if (sampleType.DivisionID == null)
            {
                db.AddInParameter(command, "divisionID", DbType.Int16);
            }
            else
            {
                db.AddInParameter(command, "divisionID", DbType.Int16, sampleType.DivisionID);
            }
            
            return command;
        }

        #endregion

        #region IDbToBusinessEntityMapper Members

        /// <summary>
        /// Every parameter sent by the update command has a case here.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Maps each camel case name to its PascalCase property, e.g. lastUpdatedOn gives
            // LastUpdatedOn.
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
                case "sampleTypeID":
                    return "SampleTypeID";
                case "sampleTypeName":
                    return "SampleTypeName";
                case "flags":
                    return "Flags";
                case "divisionID":
                    return "DivisionID";
                default:
                    // An unrecognized name becomes the exception message, not its paramName, and
                    // surfaces from HandleSqlException instead of a RepositoryValidationException.
                    throw new ArgumentException(dbParameter);
            }
        }
        #endregion
    }
}

using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// --------------------------------------------------------------------------------
    /// <summary>
    /// An internal insert factory constructing a data access object for the purpose of 
    /// inserting BusinessEntity data from the database using the InsertSamplePrepType procedure
    /// </summary>
    /// --------------------------------------------------------------------------------
    internal sealed class SamplePrepTypeInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<SamplePrepType>
    {

         
        /// ----------------------------------------------------------------------------
        /// <summary>
        /// Constructs a DbCommand used for inserting data from the database
        /// </summary>
        /// 
        /// <param name="db">An Enterprise Library class encapsulation the database access logic.</param>
        /// 
        /// <param name="samplePrepType">The domain object to construct the command from</param>
        /// 
        /// <returns>An initialized DbCommand that can be used to insert data from the database.</returns>
        public DbCommand ConstructInsertCommand(Database db, SamplePrepType samplePrepType)
        {
            DbCommand dbCommand;
            dbCommand = db.GetStoredProcCommand("InsertSamplePrepType");
            // Nullable properties go out as a parameter with no value, so the procedure receives
            // NULL; the same pattern repeats for every field below.
            if (samplePrepType.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, samplePrepType.CreatedBy);
            }
            // CreatedOn is compared with null, so it has to be a nullable DateTime; on a plain
            // DateTime this check could never be true.
            if (samplePrepType.CreatedOn == null)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, samplePrepType.CreatedOn);
            }
            if (samplePrepType.Flags == null)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, samplePrepType.Flags);
            }
            if (samplePrepType.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, samplePrepType.LastUpdatedBy);
            }
            if (samplePrepType.LastUpdatedOn == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, samplePrepType.LastUpdatedOn);
            }
            if (samplePrepType.LocationID == null)
            {
                db.AddInParameter(dbCommand, "locationID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "locationID", DbType.Int32, samplePrepType.LocationID);
            }
            if (samplePrepType.SamplePrepName == null)
            {
                db.AddInParameter(dbCommand, "samplePrepName", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "samplePrepName", DbType.String, samplePrepType.SamplePrepName);
            }
            if (samplePrepType.Active == null)
            {
                // The parameter is named "Active" with a capital letter; the mapper accepts both
                // "Active" and "active".
                db.AddInParameter(dbCommand, "Active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(dbCommand, "Active", DbType.Boolean, samplePrepType.Active);
            }
            // The database fills this output parameter with the new id; the value passed in is the
            // entity's current SamplePrepTypeID.
            db.AddOutParameter(dbCommand, "samplePrepTypeID", DbType.Int32, samplePrepType.SamplePrepTypeID);
            return dbCommand;
        }

        
        /// <summary>
        /// Set the new ID information created by sql server for the business entity.
        /// </summary>
        /// <param name="db"></param>
        /// <param name="command"></param>
        /// <param name="samplePrepType"></param>
        public void SetNewID(Database db, DbCommand command, SamplePrepType samplePrepType)
        {
            int samplePrepTypeIDTemp;
            // The cast unboxes directly to int, so a NULL output (DBNull) throws
            // InvalidCastException; it has to run after the command has executed.
            samplePrepTypeIDTemp = (int)db.GetParameterValue(command, "samplePrepTypeID");
            samplePrepType.SamplePrepTypeID = samplePrepTypeIDTemp;
        }

        /// ----------------------------------------------------------------------------
        /// <summary>
        /// Maps the database parameter used in a given DbCommand to the corresponding business entity property.
        /// </summary>
        /// 
        /// <param name="dbParameter">The name of the database parameter to map.</param>
        /// 
        /// <returns>The name of the business entity property that the input database parameter is mapped to.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Maps lower camel case parameter names to property names, so the validation exception
            // names the entity property. samplePrepTypeID is an output parameter and is not
            // mapped.
            switch (dbParameter)
            {
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "flags":
                    return "Flags";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "locationID":
                    return "LocationID";
                case "samplePrepName":
                    return "SamplePrepName";
                case "active":
                    return "Active";
                case "Active":
                    return "Active";
            }
            // Unmatched names throw
            // ArgumentException.
            throw new ArgumentException(dbParameter);
        }
    }
}

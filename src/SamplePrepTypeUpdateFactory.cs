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
    /// An internal update factory constructing a data access object for the purpose of 
    /// updating BusinessEntity data from the database using the UpdateSamplePrepType procedure
    /// </summary>
    /// --------------------------------------------------------------------------------
    internal class SamplePrepTypeUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<SamplePrepType>
    {
       /// ----------------------------------------------------------------------------
        /// <summary>
        /// Constructs a DbCommand used for updating data from the database
        /// </summary>
        /// 
        /// <param name="db">An Enterprise Library class encapsulation the database access logic.</param>
        /// 
        /// <param name="samplePrepType">The domain object to construct the command from</param>
        /// 
        /// <returns>An initialized DbCommand that can be used to update data from the database.</returns>
        public DbCommand ConstructUpdateCommand( Database db, SamplePrepType samplePrepType)
        {
            DbCommand dbCommand;
            // All parameters are always sent; null properties go as NULL, so the update writes
            // NULL to those columns rather than leaving them unchanged.
            dbCommand = db.GetStoredProcCommand("UpdateSamplePrepType");
            if (samplePrepType.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, samplePrepType.CreatedBy);
            }
            // CreatedOn has to be a nullable DateTime for this check to ever succeed.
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
                // The parameter is named "Active" with a capital letter; the mapper below accepts
                // both "Active" and "active".
                db.AddInParameter(dbCommand, "Active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(dbCommand, "Active", DbType.Boolean, samplePrepType.Active);
            }
            // The id selects the row to update. It is sent as an input even when it is the default
            // value, which the stored procedure sees as an id like any other.
            db.AddInParameter(dbCommand, "samplePrepTypeID", DbType.Int32, samplePrepType.SamplePrepTypeID);
            return dbCommand;
        }
        

         
        /// <summary>
        /// Maps the database parameter used in a given DbCommand to the corresponding business entity property.
        /// </summary>
        /// <param name="dbParameter"></param>
        /// <returns></returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Unlike the insert mapper, this one also maps samplePrepTypeID, because the update
            // takes it as an input.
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
                case "samplePrepTypeID":
                    return "SamplePrepTypeID";
                case "active":
                case "Active":
                    return "Active";
            }
            // Names not listed throw ArgumentException.
            throw new ArgumentException(dbParameter);
        }
    }
}

/*
 * Builds the UpdateSampleMill stored procedure command from a SampleMill entity, and maps its
 * parameter names to property names for error reporting. It adds the same optional fields as the
 * insert factory, using AddInParameter with a value when the property is set and the overload
 * without a value when it is null. Unlike the insert factory, it sends sampleMillID as an ordinary
 * input that identifies the row, and it reads nothing back.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class SampleMillUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<BraveNor.LIMS.DAL.BusinessEntities.SampleMill>
    {

        #region Construct Update Command

        /// <summary>
        /// The entity must not be null, and SampleMillID should hold the key of an existing row,
        /// since it is sent as an input.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, BraveNor.LIMS.DAL.BusinessEntities.SampleMill sampleMill)
        {

            DbCommand dbCommand = db.GetStoredProcCommand("UpdateSampleMill");

            // Null or empty optional properties still add a parameter, through the overload
            // without a value, so the procedure always gets its full parameter list.
            if( sampleMill.CreatedBy == null )
            {
                db.AddInParameter(dbCommand, "createdBy", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", System.Data.DbType.String, sampleMill.CreatedBy);
            }

            if( !sampleMill.CreatedOn.HasValue )
            {
                db.AddInParameter(dbCommand, "createdOn", System.Data.DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", System.Data.DbType.DateTime, sampleMill.CreatedOn);
            }

            if( sampleMill.LastUpdatedBy == null )
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", System.Data.DbType.String, sampleMill.LastUpdatedBy);
            }

            if( !sampleMill.LastUpdatedOn.HasValue )
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", System.Data.DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", System.Data.DbType.DateTime, sampleMill.LastUpdatedOn);
            }

            if( !sampleMill.MillID.HasValue )
            {
                db.AddInParameter(dbCommand, "millID", System.Data.DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "millID", System.Data.DbType.Int32, sampleMill.MillID);
            }
            // SampleID is sent with its value every time, with no null branch.
            db.AddInParameter(dbCommand, "sampleID", System.Data.DbType.Int64, sampleMill.SampleID);

            // The row key is an input here, where the insert factory has it as an output, so no
            // new ID is read back after an update.
            db.AddInParameter(dbCommand, "sampleMillID", System.Data.DbType.Int32, sampleMill.SampleMillID);
            return dbCommand;
        }

        #endregion Construct Update Command

        #region Map Database Parameter to Business Entity Property

        /// <summary>
        /// Uses the same name table as the insert factory; for example, "lastUpdatedOn" maps to
        /// "LastUpdatedOn", and any other name throws an ArgumentException whose message is the
        /// name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "millID":
                    return "MillID";
                case "sampleID":
                    return "SampleID";
                case "sampleMillID":
                    return "SampleMillID";
                default:
                    throw new System.ArgumentException(dbParameter);
            }
        }

        #endregion Map Database Parameter to Business Entity Property
    }
}

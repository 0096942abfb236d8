/*
 * Builds the InsertSampleMill stored procedure command from a SampleMill entity, reads back the
 * new row ID after the command has run, and maps parameter names to property names. Each optional
 * property is added through one of two AddInParameter overloads: with its value when set, or
 * without a value when the property is null. SampleID is always sent with its value, and
 * sampleMillID is registered as an output parameter, so SetNewID can only be called after the
 * command has been executed.
 */
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class SampleMillInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<BraveNor.LIMS.DAL.BusinessEntities.SampleMill>
    {

        #region Construct Insert Command

        /// <summary>
        /// The entity must not be null, because its properties are read for every parameter.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, BraveNor.LIMS.DAL.BusinessEntities.SampleMill sampleMill)
        {

            DbCommand dbCommand = db.GetStoredProcCommand("InsertSampleMill");

            // Null reference properties and empty nullable ones are added through the overload
            // that takes no value, so every parameter the procedure expects is present even when
            // there is no value to send.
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
            // SampleID is added with its value on every call, with no null branch like the
            // optional fields.
            db.AddInParameter(dbCommand, "sampleID", System.Data.DbType.Int64, sampleMill.SampleID);

            // sampleMillID is declared as an output parameter so that the procedure can return the
            // key it generated.
            db.AddOutParameter(dbCommand, "sampleMillID", System.Data.DbType.Int32, sampleMill.SampleMillID);

            return dbCommand;
        }

        #endregion Construct Insert Command

        #region Update ID

        /// <summary>
        /// Must run after the command built above has executed, because the output value is only
        /// filled in by then. The cast to int throws if the procedure leaves the output null.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, BraveNor.LIMS.DAL.BusinessEntities.SampleMill sampleMill)
        {

            int newID = (int)db.GetParameterValue(command, "sampleMillID");
            // Overwrites the entity's ID in place, so the caller's object carries the new key
            // after the insert.
            sampleMill.SampleMillID = newID;
        }

        #endregion Update ID

        #region Map Database Parameter to Business Entity Property

        /// <summary>
        /// Maps each camel-case parameter name to its property, for example "millID" to "MillID".
        /// Unknown or differently cased names throw an ArgumentException whose message is the name.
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

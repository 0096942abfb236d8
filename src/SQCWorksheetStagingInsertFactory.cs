/*
 * Prepares the stored-procedure call that inserts one SQCWorksheetStaging row, reads back the new
 * row's key, and translates the procedure's parameter names into entity property names.
 * ConstructInsertCommand has to run first, the command is then executed elsewhere, and only after
 * that does SetNewID read the output parameter filled by the procedure.
 * MapDbParameterToBusinessEntityProperty is what the repository's SqlException handler calls with
 * the text before the first colon of a validation error. For example, "sampleID:…" becomes
 * "SampleID", which is reported as the invalid property.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A factory to create insert command for SQCWorksheetStaging entity.
    /// </summary>
    sealed class SQCWorksheetStagingInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<SQCWorksheetStaging>
    {
    /// <summary>
        /// Creates a new instance of SQCWorksheetStagingInsertFactory class.
        /// </summary>
        public SQCWorksheetStagingInsertFactory()
        {
        }

    /// <summary>
    /// Constructs the insert command that will be used by the Save method to insert
    /// the SQCWorksheetStaging entity instance in the database.
        /// </summary>
		/// <param name="db">Database being used.</param>
        public DbCommand ConstructInsertCommand(Database db, SQCWorksheetStaging sQCWorksheetStaging)
        {
            // The procedure name is fixed. The parameters below must match its declared parameter
            // names and types.
            DbCommand sQCWorksheetStagingInsertCommand = db.GetStoredProcCommand("InsertSQCWorksheetStaging");
    
            // Every parameter is added whether or not the entity has a value. An empty nullable or
            // a null string adds the parameter with no value given, so the procedure always
            // receives the same thirteen named inputs.
            if (!sQCWorksheetStaging.SampleID.HasValue)
                db.AddInParameter(sQCWorksheetStagingInsertCommand, "sampleID", DbType.Int64);
            else
                db.AddInParameter(sQCWorksheetStagingInsertCommand, "sampleID", DbType.Int64, sQCWorksheetStaging.SampleID);
    
            if (!sQCWorksheetStaging.ChartConfigurationID.HasValue)
                db.AddInParameter(sQCWorksheetStagingInsertCommand, "chartConfigurationID", DbType.Int64);
            else
                db.AddInParameter(sQCWorksheetStagingInsertCommand, "chartConfigurationID", DbType.Int64, sQCWorksheetStaging.ChartConfigurationID);
    
            // String fields are tested against null only. An empty string counts as a value and is
            // passed as it is.
            if (sQCWorksheetStaging.ResponseMessage == null )
                db.AddInParameter(sQCWorksheetStagingInsertCommand, "responseMessage", DbType.String);
            else
                db.AddInParameter(sQCWorksheetStagingInsertCommand, "responseMessage", DbType.String, sQCWorksheetStaging.ResponseMessage);
    
            // IsProcessed is a nullable bool, so false and "no value" are different cases. False
            // is sent as a value, while an unset field goes through the no-value branch.
            if (!sQCWorksheetStaging.IsProcessed.HasValue)
                db.AddInParameter(sQCWorksheetStagingInsertCommand, "isProcessed", DbType.Boolean);
            else
                db.AddInParameter(sQCWorksheetStagingInsertCommand, "isProcessed", DbType.Boolean, sQCWorksheetStaging.IsProcessed);
    
            if (!sQCWorksheetStaging.ProcessedOn.HasValue)
                db.AddInParameter(sQCWorksheetStagingInsertCommand, "processedOn", DbType.DateTime);
            else
                db.AddInParameter(sQCWorksheetStagingInsertCommand, "processedOn", DbType.DateTime, sQCWorksheetStaging.ProcessedOn);
    
            if (sQCWorksheetStaging.ProcessedBy == null )
                db.AddInParameter(sQCWorksheetStagingInsertCommand, "processedBy", DbType.String);
            else
                db.AddInParameter(sQCWorksheetStagingInsertCommand, "processedBy", DbType.String, sQCWorksheetStaging.ProcessedBy);
    
            if (sQCWorksheetStaging.ExtraSetting == null )
                db.AddInParameter(sQCWorksheetStagingInsertCommand, "extraSetting", DbType.String);
            else
                db.AddInParameter(sQCWorksheetStagingInsertCommand, "extraSetting", DbType.String, sQCWorksheetStaging.ExtraSetting);
    
            if (!sQCWorksheetStaging.Flags.HasValue)
                db.AddInParameter(sQCWorksheetStagingInsertCommand, "flags", DbType.Int32);
            else
                db.AddInParameter(sQCWorksheetStagingInsertCommand, "flags", DbType.Int32, sQCWorksheetStaging.Flags);
    
            // CreatedOn and CreatedBy are sent exactly as the entity holds them. If they are
            // unset, they go down the no-value branch like any other field.
            if (!sQCWorksheetStaging.CreatedOn.HasValue)
                db.AddInParameter(sQCWorksheetStagingInsertCommand, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(sQCWorksheetStagingInsertCommand, "createdOn", DbType.DateTime, sQCWorksheetStaging.CreatedOn);
    
            if (sQCWorksheetStaging.CreatedBy == null )
                db.AddInParameter(sQCWorksheetStagingInsertCommand, "createdBy", DbType.String);
            else
                db.AddInParameter(sQCWorksheetStagingInsertCommand, "createdBy", DbType.String, sQCWorksheetStaging.CreatedBy);
    
            if (!sQCWorksheetStaging.LastUpdatedOn.HasValue)
                db.AddInParameter(sQCWorksheetStagingInsertCommand, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(sQCWorksheetStagingInsertCommand, "lastUpdatedOn", DbType.DateTime, sQCWorksheetStaging.LastUpdatedOn);
    
            if (sQCWorksheetStaging.LastUpdatedBy == null )
                db.AddInParameter(sQCWorksheetStagingInsertCommand, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(sQCWorksheetStagingInsertCommand, "lastUpdatedBy", DbType.String, sQCWorksheetStaging.LastUpdatedBy);
    
            // The new key comes back through this output parameter, sized 8 bytes for a 64-bit
            // value. The procedure is expected to assign it so that SetNewID can read it after
            // execution.
            db.AddOutParameter(sQCWorksheetStagingInsertCommand, "sQCWorksheetStagingID", DbType.Int64, 8);
            return sQCWorksheetStagingInsertCommand;
        }
        
    /// <summary>
    /// Sets the identity property of the SQCWorksheetStaging entity instance.
        /// </summary>
		/// <param name="db">Database being used.</param>
        /// <param name="command">Command used to insert SQCWorksheetStaging in the database.</param>
        public void SetNewID(Database db, DbCommand command, SQCWorksheetStaging sQCWorksheetStaging)
        {
            // GetParameterValue returns an object, and the cast unboxes it to long. If the
            // procedure left the output as NULL, the cast throws InvalidCastException, and the
            // entity's ID is not set.
            long newIdentity = (long)db.GetParameterValue( command, "SQCWorksheetStagingID" );
            // Writing the key back onto the same instance lets the caller use the entity's ID
            // straight after Add without reloading it.
            sQCWorksheetStaging.SQCWorksheetStagingID = newIdentity;
        }
        
    /// <summary>
    /// Maps database parameters to SQCWorksheetStaging entity's properties.
    /// </summary>
    /// <param name="dbParameter">Database parameter name.</param>
    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The match is exact and case-sensitive, and the keys are the procedure's lower-camel
            // parameter names. Each one maps to the PascalCase property of the same word, such as
            // "processedOn" to "ProcessedOn".
            switch (dbParameter)
            {
                // The output key's name is mapped too, so an error raised against it can also be
                // reported as a property.
                case "sQCWorksheetStagingID":
                    return "SQCWorksheetStagingID";

                case "sampleID":
                    return "SampleID";

                case "chartConfigurationID":
                    return "ChartConfigurationID";

                case "responseMessage":
                    return "ResponseMessage";

                case "isProcessed":
                    return "IsProcessed";

                case "processedOn":
                    return "ProcessedOn";

                case "processedBy":
                    return "ProcessedBy";

                case "extraSetting":
                    return "ExtraSetting";

                case "flags":
                    return "Flags";

                case "createdOn":
                    return "CreatedOn";

                case "createdBy":
                    return "CreatedBy";

                case "lastUpdatedOn":
                    return "LastUpdatedOn";

                case "lastUpdatedBy":
                    return "LastUpdatedBy";

                // Any name not listed, including a different casing of a listed name, throws
                // ArgumentException with that name as the parameter name. Inside the repository's
                // handler, this replaces the validation exception it was about to build.
                default:
                    throw new ArgumentException( string.Format( CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}

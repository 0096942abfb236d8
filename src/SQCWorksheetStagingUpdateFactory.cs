/*
 * Builds the stored-procedure command that updates one existing SQCWorksheetStaging row, and maps
 * the procedure's parameter names back to entity property names for error reporting. The row is
 * chosen by SQCWorksheetStagingID, and every other field of the entity is sent alongside it.
 * Whatever the entity holds is therefore what the procedure receives, including empty values.
 * There is no output parameter and no step after execution, unlike the insert factory. The
 * repository's SqlException handler passes this factory as the mapper, turning the part of a
 * validation message before the first colon into a property name.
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
    /// A factory to create update command for SQCWorksheetStaging entity.
    /// </summary>
    class SQCWorksheetStagingUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<SQCWorksheetStaging>
    {
    /// <summary>
        /// Creates a new instance of SQCWorksheetStagingUpdateFactory class.
        /// </summary>
        public SQCWorksheetStagingUpdateFactory()
        {
        }
        
    /// <summary>
    /// Constructs the update command that will be used by the Save method to update
    /// the SQCWorksheetStaging entity instance in the database.
        /// </summary>
		/// <param name="db">Database being used.</param>
        public DbCommand ConstructUpdateCommand(Database db, SQCWorksheetStaging sQCWorksheetStaging)
        {
            // The parameter names and types added below must match the declaration of the
            // procedure named here.
            DbCommand sQCWorksheetStagingUpdateCommand = db.GetStoredProcCommand("UpdateSQCWorksheetStaging");
    
             // The key is added unconditionally, with no HasValue check. An entity that was never
             // inserted still sends its default ID, so the update may match no row.
             db.AddInParameter(sQCWorksheetStagingUpdateCommand, "sQCWorksheetStagingID", DbType.Int64, sQCWorksheetStaging.SQCWorksheetStagingID);
    
            // As in the insert factory, each field's parameter is always added. An empty nullable
            // or a null string adds the parameter without a value, which keeps the parameter list
            // identical for every call.
            if (!sQCWorksheetStaging.SampleID.HasValue)
                db.AddInParameter(sQCWorksheetStagingUpdateCommand, "sampleID", DbType.Int64);
            else
                db.AddInParameter(sQCWorksheetStagingUpdateCommand, "sampleID", DbType.Int64, sQCWorksheetStaging.SampleID);
    
            if (!sQCWorksheetStaging.ChartConfigurationID.HasValue)
                db.AddInParameter(sQCWorksheetStagingUpdateCommand, "chartConfigurationID", DbType.Int64);
            else
                db.AddInParameter(sQCWorksheetStagingUpdateCommand, "chartConfigurationID", DbType.Int64, sQCWorksheetStaging.ChartConfigurationID);
    
            // Only null counts as missing for strings. An empty string is sent as a real value.
            if (sQCWorksheetStaging.ResponseMessage == null )
                db.AddInParameter(sQCWorksheetStagingUpdateCommand, "responseMessage", DbType.String);
            else
                db.AddInParameter(sQCWorksheetStagingUpdateCommand, "responseMessage", DbType.String, sQCWorksheetStaging.ResponseMessage);
    
            // IsProcessed is a nullable bool, so false and "no value" are distinct cases. False is
            // sent as a value, while an unset field takes the no-value branch.
            if (!sQCWorksheetStaging.IsProcessed.HasValue)
                db.AddInParameter(sQCWorksheetStagingUpdateCommand, "isProcessed", DbType.Boolean);
            else
                db.AddInParameter(sQCWorksheetStagingUpdateCommand, "isProcessed", DbType.Boolean, sQCWorksheetStaging.IsProcessed);
    
            if (!sQCWorksheetStaging.ProcessedOn.HasValue)
                db.AddInParameter(sQCWorksheetStagingUpdateCommand, "processedOn", DbType.DateTime);
            else
                db.AddInParameter(sQCWorksheetStagingUpdateCommand, "processedOn", DbType.DateTime, sQCWorksheetStaging.ProcessedOn);
    
            if (sQCWorksheetStaging.ProcessedBy == null )
                db.AddInParameter(sQCWorksheetStagingUpdateCommand, "processedBy", DbType.String);
            else
                db.AddInParameter(sQCWorksheetStagingUpdateCommand, "processedBy", DbType.String, sQCWorksheetStaging.ProcessedBy);
    
            if (sQCWorksheetStaging.ExtraSetting == null )
                db.AddInParameter(sQCWorksheetStagingUpdateCommand, "extraSetting", DbType.String);
            else
                db.AddInParameter(sQCWorksheetStagingUpdateCommand, "extraSetting", DbType.String, sQCWorksheetStaging.ExtraSetting);
    
            if (!sQCWorksheetStaging.Flags.HasValue)
                db.AddInParameter(sQCWorksheetStagingUpdateCommand, "flags", DbType.Int32);
            else
                db.AddInParameter(sQCWorksheetStagingUpdateCommand, "flags", DbType.Int32, sQCWorksheetStaging.Flags);
    
            // The creation fields are passed on update as well. Whatever CreatedOn and CreatedBy
            // hold on the entity, including nothing, reaches the procedure.
            if (!sQCWorksheetStaging.CreatedOn.HasValue)
                db.AddInParameter(sQCWorksheetStagingUpdateCommand, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(sQCWorksheetStagingUpdateCommand, "createdOn", DbType.DateTime, sQCWorksheetStaging.CreatedOn);
    
            if (sQCWorksheetStaging.CreatedBy == null )
                db.AddInParameter(sQCWorksheetStagingUpdateCommand, "createdBy", DbType.String);
            else
                db.AddInParameter(sQCWorksheetStagingUpdateCommand, "createdBy", DbType.String, sQCWorksheetStaging.CreatedBy);
    
            if (!sQCWorksheetStaging.LastUpdatedOn.HasValue)
                db.AddInParameter(sQCWorksheetStagingUpdateCommand, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(sQCWorksheetStagingUpdateCommand, "lastUpdatedOn", DbType.DateTime, sQCWorksheetStaging.LastUpdatedOn);
    
            if (sQCWorksheetStaging.LastUpdatedBy == null )
                db.AddInParameter(sQCWorksheetStagingUpdateCommand, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(sQCWorksheetStagingUpdateCommand, "lastUpdatedBy", DbType.String, sQCWorksheetStaging.LastUpdatedBy);
    
            // The caller executes the command. This factory never reads anything back from it.
            return sQCWorksheetStagingUpdateCommand;
        }
        
    /// <summary>
    /// Maps database parameters to SQCWorksheetStaging entity's properties.
    /// </summary>
    /// <param name="dbParameter">Database parameter name.</param>
    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The match is exact and case-sensitive on the procedure's lower-camel names. For
            // example, a validation error "flags:…" maps to "Flags", while "Flags:…" falls to the
            // default branch.
            switch (dbParameter)
            {
                // The key parameter is mapped, so an error raised against the row identifier can
                // be attributed to the SQCWorksheetStagingID property.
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

                // An unknown name throws ArgumentException carrying that name. When this happens
                // inside the repository's handler, it surfaces instead of the validation
                // exception.
                default:
                    throw new ArgumentException( string.Format( CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}

/*
 * Reads SampleTemplateConfigurationDisplayElementSymbol records through stored procedures: one
 * pair of factories fetches every row, and another pair fetches a single row by its integer key.
 * In each pair the selection factory builds the DbCommand and names the error-mapping rules, and
 * the domain object factory turns each returned row into an entity. The two row factories read the
 * same columns with the same types, so both procedures must return the same column set. The
 * repository in the next file passes these factories to the base Repository methods.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlClient;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// Builds one entity from the current row of the GetAll result set.
    /// </summary>
    internal class GetAllFromSampleTemplateConfigurationDisplayElementSymbolFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.SampleTemplateConfigurationDisplayElementSymbol> {
        public BraveNor.LIMS.DAL.BusinessEntities.SampleTemplateConfigurationDisplayElementSymbol Construct( IDataReader reader ) {       
            BraveNor.LIMS.DAL.BusinessEntities.SampleTemplateConfigurationDisplayElementSymbol sampleTemplateConfigurationDisplayElementSymbol = new BraveNor.LIMS.DAL.BusinessEntities.SampleTemplateConfigurationDisplayElementSymbol();
            
            // The entity key is read as a 32-bit integer, but SampleTemplateConfigurationDisplayID
            // as a 64-bit one; the column types must match these getters, or the typed call throws
            // an invalid cast.
            int identityOrdinal = reader.GetOrdinal("SampleTemplateConfigurationDisplayElementSymbolID");
            if(!reader.IsDBNull(identityOrdinal)) {
                sampleTemplateConfigurationDisplayElementSymbol.SampleTemplateConfigurationDisplayElementSymbolID = reader.GetInt32(identityOrdinal);
            }
            
            int sampleTemplateConfigurationDisplayIDOrdinal = reader.GetOrdinal("SampleTemplateConfigurationDisplayID");
            if(!reader.IsDBNull(sampleTemplateConfigurationDisplayIDOrdinal)) {
                // Each column is tested with IsDBNull first, because a typed getter throws on a
                // NULL value; a NULL column leaves that property at the entity's starting value.
                sampleTemplateConfigurationDisplayElementSymbol.SampleTemplateConfigurationDisplayID = reader.GetInt64(sampleTemplateConfigurationDisplayIDOrdinal);
            }
            

            int elementSymbolOrdinal = reader.GetOrdinal("ElementSymbol");
            if(!reader.IsDBNull(elementSymbolOrdinal)) {
                sampleTemplateConfigurationDisplayElementSymbol.ElementSymbol = reader.GetString(elementSymbolOrdinal);
            }


            int captionOrdinal = reader.GetOrdinal("Caption");
            if(!reader.IsDBNull(captionOrdinal)) {
                sampleTemplateConfigurationDisplayElementSymbol.Caption = reader.GetString(captionOrdinal);
            }


            int sequenceOrdinal = reader.GetOrdinal("Sequence");
            if(!reader.IsDBNull(sequenceOrdinal)) {
                sampleTemplateConfigurationDisplayElementSymbol.Sequence = reader.GetInt32(sequenceOrdinal);
            }


            int locationIDOrdinal = reader.GetOrdinal("LocationID");
            if(!reader.IsDBNull(locationIDOrdinal)) {
                sampleTemplateConfigurationDisplayElementSymbol.LocationID = reader.GetInt32(locationIDOrdinal);
            }


            int flagsOrdinal = reader.GetOrdinal("Flags");
            if(!reader.IsDBNull(flagsOrdinal)) {
                sampleTemplateConfigurationDisplayElementSymbol.Flags = reader.GetInt32(flagsOrdinal);
            }


            int activeOrdinal = reader.GetOrdinal("Active");
            if(!reader.IsDBNull(activeOrdinal)) {
                // Active is read with GetBoolean, so the column must be a bit-type value.
                sampleTemplateConfigurationDisplayElementSymbol.Active = reader.GetBoolean(activeOrdinal);
            }
            
            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if(!reader.IsDBNull(lastUpdatedByOrdinal)) {
                sampleTemplateConfigurationDisplayElementSymbol.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
            }
            

            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if(!reader.IsDBNull(lastUpdatedOnOrdinal)) {
                sampleTemplateConfigurationDisplayElementSymbol.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
            }
            
            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if(!reader.IsDBNull(createdByOrdinal)) {
                sampleTemplateConfigurationDisplayElementSymbol.CreatedBy = reader.GetString(createdByOrdinal);
            }
            

            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if(!reader.IsDBNull(createdOnOrdinal)) {
                sampleTemplateConfigurationDisplayElementSymbol.CreatedOn = reader.GetDateTime(createdOnOrdinal);
            }
            

			// Only the current row is read here; the caller moves the reader on to the next row.
			return sampleTemplateConfigurationDisplayElementSymbol; 
        }
    }

    /// <summary>
    /// Builds the command for the all-rows procedure; the NullableIdentity argument is ignored and
    /// no parameters are added.
    /// </summary>
    internal sealed class GetAllFromSampleTemplateConfigurationDisplayElementSymbolSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper	{
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The procedure is called with no parameters, so it returns every row it selects with
            // no filtering or paging here.
            return db.GetStoredProcCommand("GetAllFromSampleTemplateConfigurationDisplayElementSymbol");
        }

        /// <summary>
        /// With no parameters to map, this mapper throws ArgumentException for any name, including
        /// a name a validation error might report.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                default: throw new ArgumentException( String.Format( System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName ), dbParameter );        
            }
        }

	}

    /// <summary>
    /// Reads the same columns with the same types as
    /// GetAllFromSampleTemplateConfigurationDisplayElementSymbolFactory, here for the single-row
    /// lookup.
    /// </summary>
    internal sealed class GetSampleTemplateConfigurationDisplayElementSymbolBySampleTemplateConfigurationDisplayElementSymbolIDFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.SampleTemplateConfigurationDisplayElementSymbol> {
        /// <summary>
        /// A change to the columns of either procedure has to be copied into both row factories,
        /// because they repeat the same reads.
        /// </summary>
        public BraveNor.LIMS.DAL.BusinessEntities.SampleTemplateConfigurationDisplayElementSymbol Construct( IDataReader reader ) {       
            BraveNor.LIMS.DAL.BusinessEntities.SampleTemplateConfigurationDisplayElementSymbol sampleTemplateConfigurationDisplayElementSymbol = new BraveNor.LIMS.DAL.BusinessEntities.SampleTemplateConfigurationDisplayElementSymbol();
            
            int identityOrdinal = reader.GetOrdinal("SampleTemplateConfigurationDisplayElementSymbolID");
            if(!reader.IsDBNull(identityOrdinal)) {
                sampleTemplateConfigurationDisplayElementSymbol.SampleTemplateConfigurationDisplayElementSymbolID = reader.GetInt32(identityOrdinal);
            }
            
            int sampleTemplateConfigurationDisplayIDOrdinal = reader.GetOrdinal("SampleTemplateConfigurationDisplayID");
            if(!reader.IsDBNull(sampleTemplateConfigurationDisplayIDOrdinal)) {
                sampleTemplateConfigurationDisplayElementSymbol.SampleTemplateConfigurationDisplayID = reader.GetInt64(sampleTemplateConfigurationDisplayIDOrdinal);
            }
            

            int elementSymbolOrdinal = reader.GetOrdinal("ElementSymbol");
            if(!reader.IsDBNull(elementSymbolOrdinal)) {
                sampleTemplateConfigurationDisplayElementSymbol.ElementSymbol = reader.GetString(elementSymbolOrdinal);
            }


            int captionOrdinal = reader.GetOrdinal("Caption");
            if(!reader.IsDBNull(captionOrdinal)) {
                sampleTemplateConfigurationDisplayElementSymbol.Caption = reader.GetString(captionOrdinal);
            }


            int sequenceOrdinal = reader.GetOrdinal("Sequence");
            if(!reader.IsDBNull(sequenceOrdinal)) {
                sampleTemplateConfigurationDisplayElementSymbol.Sequence = reader.GetInt32(sequenceOrdinal);
            }


            int locationIDOrdinal = reader.GetOrdinal("LocationID");
            if(!reader.IsDBNull(locationIDOrdinal)) {
                sampleTemplateConfigurationDisplayElementSymbol.LocationID = reader.GetInt32(locationIDOrdinal);
            }


            int flagsOrdinal = reader.GetOrdinal("Flags");
            if(!reader.IsDBNull(flagsOrdinal)) {
                sampleTemplateConfigurationDisplayElementSymbol.Flags = reader.GetInt32(flagsOrdinal);
            }


            int activeOrdinal = reader.GetOrdinal("Active");
            if(!reader.IsDBNull(activeOrdinal)) {
                sampleTemplateConfigurationDisplayElementSymbol.Active = reader.GetBoolean(activeOrdinal);
            }
            
            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if(!reader.IsDBNull(lastUpdatedByOrdinal)) {
                sampleTemplateConfigurationDisplayElementSymbol.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
            }
            

            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if(!reader.IsDBNull(lastUpdatedOnOrdinal)) {
                sampleTemplateConfigurationDisplayElementSymbol.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
            }
            
            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if(!reader.IsDBNull(createdByOrdinal)) {
                sampleTemplateConfigurationDisplayElementSymbol.CreatedBy = reader.GetString(createdByOrdinal);
            }
            

            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if(!reader.IsDBNull(createdOnOrdinal)) {
                sampleTemplateConfigurationDisplayElementSymbol.CreatedOn = reader.GetDateTime(createdOnOrdinal);
            }
            

			return sampleTemplateConfigurationDisplayElementSymbol; 
        }
    }

    /// <summary>
    /// Builds the by-key lookup command and maps its one parameter name for error handling.
    /// </summary>
    internal sealed class GetSampleTemplateConfigurationDisplayElementSymbolBySampleTemplateConfigurationDisplayElementSymbolIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper	{
        public DbCommand ConstructSelectCommand(Database db, int SampleTemplateConfigurationDisplayElementSymbolID)
        {
            DbCommand command = db.GetStoredProcCommand("GetSampleTemplateConfigurationDisplayElementSymbolBySampleTemplateConfigurationDisplayElementSymbolID");

            // The key is sent as a 32-bit integer, matching the Int32 read of the same column in
            // the row factories.
            db.AddInParameter(command, "SampleTemplateConfigurationDisplayElementSymbolID", DbType.Int32, SampleTemplateConfigurationDisplayElementSymbolID);

            return command;
        }

        /// <summary>
        /// Only the key parameter maps to a property, and its name is the same on both sides; any
        /// other name throws ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "SampleTemplateConfigurationDisplayElementSymbolID":
                    return "SampleTemplateConfigurationDisplayElementSymbolID";
                default: throw new ArgumentException( String.Format( System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName ), dbParameter );        
            }
        }

	}
}

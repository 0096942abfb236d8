/*
 * Turns one row of a storage item list result set into a StorageItemList entity.
 * StorageItemListRepository passes an instance to the base Find together with the selection
 * factory for the GetStorageItemList or GetStorageItemListReport stored procedure, so rows from
 * both procedures go through Construct. Construct reads the row the reader is already on and never
 * moves the reader. Each column is looked up by name and copied only when it is not DBNull, so a
 * NULL leaves the property at the value the entity's constructor gave it. Because every lookup is
 * by name, both procedures must return every column named below.
 */
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Implements IDomainObjectFactory for StorageItemList and declares no fields, so an instance
    /// carries nothing from one row to the next.
    /// </summary>
    internal class GetStorageItemListFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.StorageItemList>
    {
	    /// <summary>
	    /// The reader must already be on a row, meaning Read has returned true. The repository
	    /// methods catch only SqlException, so a missing column or a type mismatch raised in here
	    /// reaches their callers as the reader's own exception, not as a repository exception.
	    /// </summary>
	    public BraveNor.LIMS.DAL.BusinessEntities.StorageItemList Construct(IDataReader reader) 
	    {
	        // Starts from a new entity, so each property whose column is NULL keeps the default
	        // set by this constructor.
	        BraveNor.LIMS.DAL.BusinessEntities.StorageItemList storageItemList = new BraveNor.LIMS.DAL.BusinessEntities.StorageItemList();
	        // GetOrdinal turns the column name into its index in the current result set. A name
	        // the procedure does not return makes it throw IndexOutOfRangeException, so renaming a
	        // column in either procedure makes every row fail.
	        int dateActionOrdinal = reader.GetOrdinal("DateAction"); 
	        // The IsDBNull guard is needed because typed getters such as GetDateTime throw on a
	        // NULL value instead of returning a default. The same guard-then-read pattern repeats
	        // for every column below.
	        if(!reader.IsDBNull(dateActionOrdinal)) 
	        {
	            storageItemList.DateAction = reader.GetDateTime(dateActionOrdinal);
	        } 
	        int daysHeldOrdinal = reader.GetOrdinal("DaysHeld"); 
	        if(!reader.IsDBNull(daysHeldOrdinal)) 
	        {
	            // The DaysHeld column fills CurrentDaysHeld. Column and property names also differ
	            // for OutOfStore and InToStore further down, so a search by column name will not
	            // find these properties.
	            storageItemList.CurrentDaysHeld = reader.GetInt32(daysHeldOrdinal);
	        } 
	        int daysBillableOrdinal = reader.GetOrdinal("DaysBillable"); 
	        if(!reader.IsDBNull(daysBillableOrdinal)) 
	        {
	            storageItemList.DaysBillable = reader.GetInt32(daysBillableOrdinal);
	        } 
	        // JobID, SampleID, SampleContainerID and RecordID are read with GetInt64, so the
	        // procedures must return them as bigint. The typed getters do not convert, and an int
	        // column here throws InvalidCastException.
	        int jobIDOrdinal = reader.GetOrdinal("JobID"); 
	        if(!reader.IsDBNull(jobIDOrdinal)) 
	        {
	            storageItemList.JobID = reader.GetInt64(jobIDOrdinal);
	        } 
	        int sampleIDOrdinal = reader.GetOrdinal("SampleID"); 
	        if(!reader.IsDBNull(sampleIDOrdinal)) 
	        {
	            storageItemList.SampleID = reader.GetInt64(sampleIDOrdinal);
	        } 
	        int jobNameOrdinal = reader.GetOrdinal("JobName"); 
	        if(!reader.IsDBNull(jobNameOrdinal)) 
	        {
	            storageItemList.JobName = reader.GetString(jobNameOrdinal);
	        } 
	        int clientOrderNoOrdinal = reader.GetOrdinal("ClientOrderNo"); 
	        if(!reader.IsDBNull(clientOrderNoOrdinal)) 
	        {
	            storageItemList.ClientOrderNo = reader.GetString(clientOrderNoOrdinal);
	        } 
	        int projectNoOrdinal = reader.GetOrdinal("ProjectNo"); 
	        if(!reader.IsDBNull(projectNoOrdinal)) 
	        {
	            storageItemList.ProjectNo = reader.GetString(projectNoOrdinal);
	        } 
	        int sampleTypeIDOrdinal = reader.GetOrdinal("SampleTypeID"); 
	        if(!reader.IsDBNull(sampleTypeIDOrdinal)) 
	        {
	            // SampleTypeID and the other Int32 IDs need int columns; a bigint column fails the
	            // same way in the other direction.
	            storageItemList.SampleTypeID = reader.GetInt32(sampleTypeIDOrdinal);
	        } 
	        int dateFinishedOrdinal = reader.GetOrdinal("DateFinished"); 
	        if(!reader.IsDBNull(dateFinishedOrdinal)) 
	        {
	            storageItemList.DateFinished = reader.GetDateTime(dateFinishedOrdinal);
	        } 
	        // SampleCnt, DaysHeld and DaysBillable are copied as delivered. No count or day total
	        // is computed here, so any change to how they are worked out belongs in the procedure.
	        int sampleCntOrdinal = reader.GetOrdinal("SampleCnt"); 
	        if(!reader.IsDBNull(sampleCntOrdinal)) 
	        {
	            storageItemList.SampleCnt = reader.GetInt32(sampleCntOrdinal);
	        } 
	        int storageItemClientNameOrdinal = reader.GetOrdinal("StorageItemClientName"); 
	        if(!reader.IsDBNull(storageItemClientNameOrdinal)) 
	        {
	            storageItemList.StorageItemClientName = reader.GetString(storageItemClientNameOrdinal);
	        } 
	        int clientSampleNoOrdinal = reader.GetOrdinal("ClientSampleNo"); 
	        if(!reader.IsDBNull(clientSampleNoOrdinal)) 
	        {
	            storageItemList.ClientSampleNo = reader.GetString(clientSampleNoOrdinal);
	        } 
	        int sampleContainerIDOrdinal = reader.GetOrdinal("SampleContainerID"); 
	        if(!reader.IsDBNull(sampleContainerIDOrdinal)) 
	        {
	            storageItemList.SampleContainerID = reader.GetInt64(sampleContainerIDOrdinal);
	        } 
	        int clientNameOrdinal = reader.GetOrdinal("ClientName"); 
	        if(!reader.IsDBNull(clientNameOrdinal)) 
	        {
	            storageItemList.ClientName = reader.GetString(clientNameOrdinal);
	        } 
	        int freeDaysOrdinal = reader.GetOrdinal("FreeDays"); 
	        if(!reader.IsDBNull(freeDaysOrdinal)) 
	        {
	            // FreeDays and HoldDays are read as two independent int columns; nothing here
	            // relates them to each other or to DaysBillable.
	            storageItemList.FreeDays = reader.GetInt32(freeDaysOrdinal);
	        } 
	        int holdDaysOrdinal = reader.GetOrdinal("HoldDays"); 
	        if(!reader.IsDBNull(holdDaysOrdinal)) 
	        {
	            storageItemList.HoldDays = reader.GetInt32(holdDaysOrdinal);
	        } 
	        // StorageItemTemplateID is read here and again further down from the same column of
	        // the same row, so both assignments give the property the same value.
	        int storageItemTemplateIDOrdinal = reader.GetOrdinal("StorageItemTemplateID"); 
	        if(!reader.IsDBNull(storageItemTemplateIDOrdinal)) 
	        {
	            storageItemList.StorageItemTemplateID = reader.GetInt32(storageItemTemplateIDOrdinal);
	        } 
	        int storageMaterialTypeIDOrdinal = reader.GetOrdinal("StorageMaterialTypeID"); 
	        if(!reader.IsDBNull(storageMaterialTypeIDOrdinal)) 
	        {
	            storageItemList.StorageMaterialTypeID = reader.GetInt32(storageMaterialTypeIDOrdinal);
	        } 
	        int storageActionIDOrdinal = reader.GetOrdinal("StorageActionID"); 
	        if(!reader.IsDBNull(storageActionIDOrdinal)) 
	        {
	            storageItemList.StorageActionID = reader.GetInt32(storageActionIDOrdinal);
	        } 
	        int activeOrdinal = reader.GetOrdinal("Active"); 
	        if(!reader.IsDBNull(activeOrdinal)) 
	        {
	            // Active and Movable use GetBoolean, so those columns must be bit. A NULL leaves
	            // the flag at the entity's default rather than false by choice.
	            storageItemList.Active = reader.GetBoolean(activeOrdinal);
	        } 
	        // The Barcode set here can be replaced later: BarcodeStorageMovement overwrites
	        // Barcode whenever that column is non-NULL. For example, Barcode 'A1' with
	        // BarcodeStorageMovement 'M7' ends as 'M7', and with BarcodeStorageMovement NULL it
	        // stays 'A1'.
	        int barcodeOrdinal = reader.GetOrdinal("Barcode"); 
	        if(!reader.IsDBNull(barcodeOrdinal)) 
	        {
	            storageItemList.Barcode = reader.GetString(barcodeOrdinal);
	        } 
	        int capacityOrdinal = reader.GetOrdinal("Capacity"); 
	        if(!reader.IsDBNull(capacityOrdinal)) 
	        {
	            storageItemList.Capacity = reader.GetInt32(capacityOrdinal);
	        } 
	        int createdByOrdinal = reader.GetOrdinal("CreatedBy"); 
	        if(!reader.IsDBNull(createdByOrdinal)) 
	        {
	            storageItemList.CreatedBy = reader.GetString(createdByOrdinal);
	        } 
	        int createdOnOrdinal = reader.GetOrdinal("CreatedOn"); 
	        if(!reader.IsDBNull(createdOnOrdinal)) 
	        {
	            storageItemList.CreatedOn = reader.GetDateTime(createdOnOrdinal);
	        } 
	        int clientIDOrdinal = reader.GetOrdinal("ClientID"); 
	        if(!reader.IsDBNull(clientIDOrdinal)) 
	        {
	            storageItemList.ClientID = reader.GetInt32(clientIDOrdinal);
	        } 
	        int flagsOrdinal = reader.GetOrdinal("Flags"); 
	        if(!reader.IsDBNull(flagsOrdinal)) 
	        {
	            // Flags is copied as a plain int; no individual bit is read or checked here.
	            storageItemList.Flags = reader.GetInt32(flagsOrdinal);
	        } 
	        // ItemHeight, ItemLength, ItemWidth and TotalWeight use GetDouble. The column has to
	        // be one the reader hands back as a double (float in SQL Server), because the typed
	        // getters do not convert.
	        int itemHeightOrdinal = reader.GetOrdinal("ItemHeight"); 
	        if(!reader.IsDBNull(itemHeightOrdinal)) 
	        {
	            storageItemList.ItemHeight = reader.GetDouble(itemHeightOrdinal);
	        } 
	        int itemLengthOrdinal = reader.GetOrdinal("ItemLength"); 
	        if(!reader.IsDBNull(itemLengthOrdinal)) 
	        {
	            storageItemList.ItemLength = reader.GetDouble(itemLengthOrdinal);
	        } 
	        int itemWidthOrdinal = reader.GetOrdinal("ItemWidth"); 
	        if(!reader.IsDBNull(itemWidthOrdinal)) 
	        {
	            storageItemList.ItemWidth = reader.GetDouble(itemWidthOrdinal);
	        } 
	        int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy"); 
	        if(!reader.IsDBNull(lastUpdatedByOrdinal)) 
	        {
	            storageItemList.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
	        } 
	        int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn"); 
	        if(!reader.IsDBNull(lastUpdatedOnOrdinal)) 
	        {
	            storageItemList.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
	        } 
	        int movableOrdinal = reader.GetOrdinal("Movable"); 
	        if(!reader.IsDBNull(movableOrdinal)) 
	        {
	            storageItemList.Movable = reader.GetBoolean(movableOrdinal);
	        } 
	        int parentStorageItemIDOrdinal = reader.GetOrdinal("ParentStorageItemID"); 
	        if(!reader.IsDBNull(parentStorageItemIDOrdinal)) 
	        {
	            // ParentStorageItemID, StorageItemID, LocationID and the status and movement IDs
	            // are Int32, unlike the job, sample and record IDs, which are Int64.
	            storageItemList.ParentStorageItemID = reader.GetInt32(parentStorageItemIDOrdinal);
	        } 
	        int statusIDOrdinal = reader.GetOrdinal("StatusID"); 
	        if(!reader.IsDBNull(statusIDOrdinal)) 
	        {
	            storageItemList.StatusID = reader.GetInt32(statusIDOrdinal);
	        } 
	        int storageItemDescriptionOrdinal = reader.GetOrdinal("StorageItemDescription"); 
	        if(!reader.IsDBNull(storageItemDescriptionOrdinal)) 
	        {
	            storageItemList.StorageItemDescription = reader.GetString(storageItemDescriptionOrdinal);
	        } 
	        int storageItemIDOrdinal = reader.GetOrdinal("StorageItemID"); 
	        if(!reader.IsDBNull(storageItemIDOrdinal)) 
	        {
	            storageItemList.StorageItemID = reader.GetInt32(storageItemIDOrdinal);
	        } 
	        int storageItemNameOrdinal = reader.GetOrdinal("StorageItemName"); 
	        if(!reader.IsDBNull(storageItemNameOrdinal)) 
	        {
	            storageItemList.StorageItemName = reader.GetString(storageItemNameOrdinal);
	        } 
	        // This second read of StorageItemTemplateID uses a new ordinal variable for the same
	        // column name. With nothing between the two reads changing the property, it keeps the
	        // value set earlier.
	        int storageItemTemplateIDOrdinal1 = reader.GetOrdinal("StorageItemTemplateID"); 
	        if(!reader.IsDBNull(storageItemTemplateIDOrdinal1)) 
	        {
	            storageItemList.StorageItemTemplateID = reader.GetInt32(storageItemTemplateIDOrdinal1);
	        } 
	        int totalWeightOrdinal = reader.GetOrdinal("TotalWeight"); 
	        if(!reader.IsDBNull(totalWeightOrdinal)) 
	        {
	            storageItemList.TotalWeight = reader.GetDouble(totalWeightOrdinal);
	        } 
	        int unitOrdinal = reader.GetOrdinal("Unit"); 
	        if(!reader.IsDBNull(unitOrdinal)) 
	        {
	            storageItemList.Unit = reader.GetString(unitOrdinal);
	        } 
	        int locationIDOrdinal = reader.GetOrdinal("LocationID"); 
	        if(!reader.IsDBNull(locationIDOrdinal)) 
	        {
	            storageItemList.LocationID = reader.GetInt32(locationIDOrdinal);
	        } 
	        int storageMovementIDOrdinal = reader.GetOrdinal("StorageMovementID"); 
	        if(!reader.IsDBNull(storageMovementIDOrdinal)) 
	        {
	            storageItemList.StorageMovementID = reader.GetInt32(storageMovementIDOrdinal);
	        } 
	        int belongsToOrdinal = reader.GetOrdinal("BelongsTo"); 
	        if(!reader.IsDBNull(belongsToOrdinal)) 
	        {
	            storageItemList.BelongsTo = reader.GetString(belongsToOrdinal);
	        } 
	        // RecordID is read as Int64, while JsrRecordID near the end is read as a string. The
	        // two properties are not interchangeable even though their names are alike.
	        int recordIDOrdinal = reader.GetOrdinal("RecordID"); 
	        if(!reader.IsDBNull(recordIDOrdinal)) 
	        {
	            storageItemList.RecordID = reader.GetInt64(recordIDOrdinal);
	        } 
            // This must stay after the Barcode read above, because the order decides which value
            // survives. A NULL here keeps the item's own barcode.
            int barcodeStorageMovementOrdinal = reader.GetOrdinal("BarcodeStorageMovement"); 
	        if(!reader.IsDBNull(barcodeStorageMovementOrdinal)) 
	        {
	            storageItemList.Barcode = reader.GetString(barcodeStorageMovementOrdinal);
	        } 
	        int previousStorageItemIDOrdinal = reader.GetOrdinal("PreviousStorageItemID"); 
	        if(!reader.IsDBNull(previousStorageItemIDOrdinal)) 
	        {
	            storageItemList.PreviousStorageItemID = reader.GetInt32(previousStorageItemIDOrdinal);
	        } 
	        int statusStorageMovementIDOrdinal = reader.GetOrdinal("StatusStorageMovementID"); 
	        if(!reader.IsDBNull(statusStorageMovementIDOrdinal)) 
	        {
	            storageItemList.StatusStorageMovementID = reader.GetInt32(statusStorageMovementIDOrdinal);
	        } 
	        // OutOfStore fills OutOfStoreOn and InToStore fills InToStoreOn. Their By columns go
	        // to properties of the same name.
	        int outOfStoreOrdinal = reader.GetOrdinal("OutOfStore"); 
	        if(!reader.IsDBNull(outOfStoreOrdinal)) 
	        {
	            storageItemList.OutOfStoreOn = reader.GetDateTime(outOfStoreOrdinal);
	        } 
	        int outOfStoreByOrdinal = reader.GetOrdinal("OutOfStoreBy"); 
	        if(!reader.IsDBNull(outOfStoreByOrdinal)) 
	        {
	            storageItemList.OutOfStoreBy = reader.GetString(outOfStoreByOrdinal);
	        } 
	        int inToStoreOrdinal = reader.GetOrdinal("InToStore"); 
	        if(!reader.IsDBNull(inToStoreOrdinal)) 
	        {
	            storageItemList.InToStoreOn = reader.GetDateTime(inToStoreOrdinal);
	        } 
	        int inToStoreByOrdinal = reader.GetOrdinal("InToStoreBy"); 
	        if(!reader.IsDBNull(inToStoreByOrdinal)) 
	        {
	            storageItemList.InToStoreBy = reader.GetString(inToStoreByOrdinal);
	        } 
	        int descriptionOrdinal = reader.GetOrdinal("Description"); 
	        if(!reader.IsDBNull(descriptionOrdinal)) 
	        {
	            storageItemList.Description = reader.GetString(descriptionOrdinal);
	        } 
	        // The columns named with StorageMovement fill their own properties, separate from the
	        // item's Flags, CreatedBy, CreatedOn, LastUpdatedBy and LastUpdatedOn read earlier, so
	        // neither set overwrites the other.
	        int flagsStorageMovementOrdinal = reader.GetOrdinal("FlagsStorageMovement"); 
	        if(!reader.IsDBNull(flagsStorageMovementOrdinal)) 
	        {
	            storageItemList.FlagsStorageMovement = reader.GetInt32(flagsStorageMovementOrdinal);
	        } 
	        int createdStorageMovementByOrdinal = reader.GetOrdinal("CreatedStorageMovementBy"); 
	        if(!reader.IsDBNull(createdStorageMovementByOrdinal)) 
	        {
	            storageItemList.CreatedStorageMovementBy = reader.GetString(createdStorageMovementByOrdinal);
	        } 
	        int createdStorageMovementOnOrdinal = reader.GetOrdinal("CreatedStorageMovementOn"); 
	        if(!reader.IsDBNull(createdStorageMovementOnOrdinal)) 
	        {
	            storageItemList.CreatedStorageMovementOn = reader.GetDateTime(createdStorageMovementOnOrdinal);
	        } 
	        int lastUpdatedStorageMovementByOrdinal = reader.GetOrdinal("LastUpdatedStorageMovementBy"); 
	        if(!reader.IsDBNull(lastUpdatedStorageMovementByOrdinal)) 
	        {
	            storageItemList.LastUpdatedStorageMovementBy = reader.GetString(lastUpdatedStorageMovementByOrdinal);
	        } 
            int lastUpdatedStorageMovementOnOrdinal = reader.GetOrdinal("LastUpdatedStorageMovementOn");
            if (!reader.IsDBNull(lastUpdatedStorageMovementOnOrdinal))
            {
                storageItemList.LastUpdatedStorageMovementOn = reader.GetDateTime(lastUpdatedStorageMovementOnOrdinal);
            } 
	        int sampleMessageCountOrdinal = reader.GetOrdinal("SampleMessageCount"); 
	        if(!reader.IsDBNull(sampleMessageCountOrdinal)) 
	        {
	            storageItemList.SampleMessageCount = reader.GetInt32(sampleMessageCountOrdinal);
	        } 
            // JsrBelongsTo and JsrRecordID are both read with GetString, so both columns must be
            // character types.
            int jsrBelongsToOrdinal = reader.GetOrdinal("JsrBelongsTo");
            if (!reader.IsDBNull(jsrBelongsToOrdinal))
            {
                storageItemList.JsrBelongsTo = reader.GetString(jsrBelongsToOrdinal);
            }
            int jsrRecordIDOrdinal = reader.GetOrdinal("JsrRecordID");
            if (!reader.IsDBNull(jsrRecordIDOrdinal))
            {
                storageItemList.JsrRecordID = reader.GetString(jsrRecordIDOrdinal);
            }
	        // Returns the entity built for this row. Nothing is cached, so each call yields a
	        // separate object.
	        return storageItemList;
	        }
        
        /// <summary>
        /// Parameterless constructor with nothing to set up, since the factory keeps no state.
        /// </summary>
        public GetStorageItemListFactory() { }
    }
}

/*
 * Holds one flattened row that combines storage item, job, sample and storage movement values in a
 * single object of settable properties, with no behaviour. Every value-type field here is
 * non-nullable, so unlike StorageItem and StorageMovement it cannot carry null. An unset int reads
 * 0, a bool reads false and a DateTime reads DateTime.MinValue, so code filling it must pick a
 * value for any missing source field.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class StorageItemList
    {
        public DateTime DateAction { get; set; }
        public int CurrentDaysHeld { get; set; }
        public int DaysBillable { get; set; }
        public long JobID { get; set; }
        public long SampleID { get; set; }
        public string JobName { get; set; }
        public string ClientOrderNo { get; set; }
        public string ProjectNo { get; set; }
        public int SampleTypeID { get; set; }
        public DateTime DateFinished { get; set; }
        public int SampleCnt { get; set; }
        public string StorageItemClientName { get; set; }
        public string ClientSampleNo { get; set; }
        public long SampleContainerID { get; set; }
        public string ClientName { get; set; }
        public int FreeDays { get; set; }
        public int HoldDays { get; set; }
        public int StorageItemTemplateID { get; set; }
        public int StorageMaterialTypeID { get; set; }
        public int StorageActionID { get; set; }
        public bool Active { get; set; }
        public string Barcode { get; set; }
        public int Capacity { get; set; }
        public string CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public int ClientID { get; set; }
        public int Flags { get; set; }
        public double ItemHeight { get; set; }
        public double ItemLength { get; set; }
        public double ItemWidth { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime LastUpdatedOn { get; set; }
        public bool Movable { get; set; }
        /// <summary>
        /// This is an int here but an int? in StorageItem, so copying from StorageItem needs a
        /// value for the null case, for example ParentStorageItemID ?? 0.
        /// </summary>
        public int ParentStorageItemID { get; set; }
        public int StatusID { get; set; }
        public string StorageItemDescription { get; set; }
        public int StorageItemID { get; set; }
        public string StorageItemName { get; set; }
        public double TotalWeight { get; set; }
        public string Unit { get; set; }
        public int LocationID { get; set; }
        /// <summary>
        /// The movement fields from here on repeat StorageMovement's. Flags, CreatedBy and the
        /// update stamps carry a StorageMovement infix so they don't clash with the item's own
        /// fields of the same names.
        /// </summary>
        public int StorageMovementID { get; set; }
        public string BelongsTo { get; set; }
        public long RecordID { get; set; }
        public int PreviousStorageItemID { get; set; }
        public int StatusStorageMovementID { get; set; }
        /// <summary>
        /// Both store timestamps are DateTime rather than DateTime?, so a missing value reads
        /// DateTime.MinValue unless the filler sets it.
        /// </summary>
        public DateTime OutOfStoreOn { get; set; }
        public string OutOfStoreBy { get; set; }
        public DateTime InToStoreOn { get; set; }
        public string InToStoreBy { get; set; }
        public string Description { get; set; }
        public int FlagsStorageMovement { get; set; }
        public string CreatedStorageMovementBy { get; set; }
        public DateTime CreatedStorageMovementOn { get; set; }
        public string LastUpdatedStorageMovementBy { get; set; }
        public DateTime LastUpdatedStorageMovementOn { get; set; }
        public int SampleMessageCount { get; set; }
        public string JsrBelongsTo { get; set; }
        public string JsrRecordID { get; set; }
    }
}

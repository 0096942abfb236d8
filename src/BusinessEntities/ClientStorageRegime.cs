/*
 * Holds one storage rule for a client and sample type: a single trio of free days, hold days and
 * storage action, selected by StorageMaterialTypeID. All four are nullable, while ClientID and
 * SampleTypeID are plain ints defaulting to 0.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ClientStorageRegime
    {
        public int ClientStorageRegimeID { get; set; }
        public int ClientID { get; set; }
        public int? FreeDays { get; set; }
        public int? HoldDays { get; set; }
        public int? StorageActionID { get; set; }
        public int? StorageMaterialTypeID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? Flags { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int SampleTypeID { get; set; }
        public string StorageConfigurationName { get; set; }
        public int RCount { get; set; }
    }
}

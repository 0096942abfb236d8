/*
 * Holds storage terms for one job, with separate free-day, hold-day and action fields for coarse,
 * pulp and residue material side by side in a single row. It has plain auto-properties and no
 * logic.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobStorage
    {
        public int JobStorageID { get; set; }
        public int ClientStorageConfigurationID { get; set; }
        /// <summary>
        /// Each of the three groups is nullable field by field, so one group can be filled while
        /// the others stay null.
        /// </summary>
        public int? CoarseFreeDays { get; set; }
        public int? CoarseHoldDays { get; set; }
        public int? CoarseStorageActionID { get; set; }
        public string Comments { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? Flags { get; set; }
        public long JobID { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int? PulpFreeDays { get; set; }
        public int? PulpHoldDays { get; set; }
        public int? PulpStorageActionID { get; set; }
        public int? ResidueFreeDays { get; set; }
        public int? ResidueHoldDays { get; set; }
        public int? ResidueStorageActionID { get; set; }
        public int? SampleTypeID { get; set; }
        public long? SampleID { get; set; }
        public int RCount { get; set; }
    }
}

using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>
    /// Holds one asset as plain settable properties with no behaviour. Its type, division and
    /// status keys are non-nullable and read 0 until set.
    /// </summary>
    public class Asset
    {
        public int AssetID { get; set; }
        public string AssetName { get; set; }
        public string AssetDescription { get; set; }
        public int AssetTypeID { get; set; }
        public short DivisionID { get; set; }
        public string AssetNo { get; set; }
        public int? AssetSubTypeID { get; set; }
        public int? Flags { get; set; }
        public int StatusID { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public int RCount { get; set; }
        /// <summary>
        /// These two names sit beside the keys AssetSubTypeID and StatusID. Nothing in this class
        /// keeps the names and keys in step.
        /// </summary>
        public string AssetSubTypeName { get; set; }
        public string StatusName { get; set; }
    }
}

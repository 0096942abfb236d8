/*
 * Holds twelve optional search criteria for ObjectXML records as nullable values: ID and flag
 * filters, text and user-name filters, and two date ranges. The constructor copies each argument
 * to its property without checking it, and GetObjectXMLSearchSelectionFactory turns each property
 * into a procedure parameter.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetObjectXMLSearchIdentity
    {
        /// <summary>
        /// Arguments are taken in one order and stored in another; several neighbours share a type,
        /// so for example two of the four DateTime? bounds can be swapped without a compile error.
        /// </summary>
        public GetObjectXMLSearchIdentity(
            Int32? locationID, Int32? ObjectXMLTypeID, Int32? ObjectXMLFlags, Int32? ObjectXMLFlagsOperator, String ObjectXMLData, String belongsTo, String createdBy, String lastUpdatedBy, 
            DateTime? createdOnStart, DateTime? createdOnEnd, DateTime? lastUpdatedOnStart, DateTime? lastUpdatedOnEnd)
        {
            this.ObjectXMLTypeID = ObjectXMLTypeID;
            this.ObjectXMLFlags = ObjectXMLFlags;
            this.ObjectXMLFlagsOperator = ObjectXMLFlagsOperator;
            this.CreatedOnStart = createdOnStart;
            this.CreatedOnEnd = createdOnEnd;
            this.LastUpdatedOnStart = lastUpdatedOnStart;
            this.LastUpdatedOnEnd = lastUpdatedOnEnd;
            this.ObjectXMLData = ObjectXMLData;
            this.BelongsTo = belongsTo;
            this.CreatedBy = createdBy;
            this.LastUpdatedBy = lastUpdatedBy;
            this.LocationID = locationID;

        }

        public Int32? ObjectXMLTypeID { get; set; }
        public Int32? ObjectXMLFlags { get; set; }
        /// <summary>
        /// Stored separately from ObjectXMLFlags; this code only passes it through as its own
        /// parameter.
        /// </summary>
        public Int32? ObjectXMLFlagsOperator { get; set; }
        public Int32? LocationID { get; set; }
        /// <summary>
        /// Each range consists of two independent bounds; either may be null, and nothing here
        /// checks that Start comes before End.
        /// </summary>
        public DateTime? CreatedOnStart { get; set; }
        public DateTime? CreatedOnEnd { get; set; }
        public DateTime? LastUpdatedOnStart { get; set; }
        public DateTime? LastUpdatedOnEnd { get; set; }
        public String ObjectXMLData { get; set; }
        public String BelongsTo { get; set; }
        public String CreatedBy { get; set; }
        public String LastUpdatedBy { get; set; }
    }
}

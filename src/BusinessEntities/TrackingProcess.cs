/*
 * Holds one tracking process: its id, process type and name, plus RCount.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class TrackingProcess
    {
        public int TrackingProcessID { get; set; }
        public int ProcessTypeID { get; set; }
        public string TrackingProcessName { get; set; }
        public int RCount { get; set; }
    }
}

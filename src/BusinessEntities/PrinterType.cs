/*
 * Holds one PrinterType row: its ID, LocationID and PrinterTypeName, with no logic.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class PrinterType
    {
        public int PrinterTypeID { get; set; }
        public int LocationID { get; set; }
        public string PrinterTypeName { get; set; }
    }
}

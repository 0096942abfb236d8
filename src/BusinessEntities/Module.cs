/*
 * Holds a module's ID, location, name and nullable short SequenceNo, with no logic.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Module
    {
        public int ModuleID { get; set; }
        public int LocationID { get; set; }
        public string ModuleName { get; set; }
        public short? SequenceNo { get; set; }
    }
}

/*
 * Derives from Job and adds no members, so a JobMinerals has exactly what Job provides.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobMinerals : Job
    {
    }
}

using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>Marker that some files alias as IDomainObject.</summary>
    public interface iBase
    {
    }
}

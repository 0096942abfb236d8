/*
 * Carries the preformed header ID and an optional active filter for the scheme search.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Classes

    /// <summary>
    /// Scheme Get SchemeByPreformedHeaderID Search Identity parameters
    /// </summary>
    internal class GetSchemeByPreformedHeaderIDSearchIdentity
	{
        #region Constructors

        /// <summary>
        /// The header ID argument is a plain int, so PreformedHeaderID starts non-null even though
        /// the property can later be set to null.
        /// </summary>
        public GetSchemeByPreformedHeaderIDSearchIdentity(int preformedHeaderID, bool? active)
        {
            PreformedHeaderID = preformedHeaderID;
            Active = active;
        }
        #endregion
		#region Properties

        public int? PreformedHeaderID { get; set; }
        
        public Boolean? Active { get; set; }
        
		#endregion
    }

    #endregion
}

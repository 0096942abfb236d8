/*
 * Holds the scheme ID, element ID string and change method that
 * UpdateVariantStructureChangeSelectionFactory copies into stored-procedure parameters.
 */
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Classes

    /// <summary>
    /// Update VariantStructureChange Identity parameters
    /// </summary>
    internal class UpdateVariantStructureChangeIdentity
	{
        #region Constructors

        public UpdateVariantStructureChangeIdentity(int schemeID, string schemeElementIDs, string changeMethod)
        {
            this.SchemeID = schemeID;
            // SchemeElementIDs is kept as one string; the constructor does not split or validate
            // it, and null is stored as given.
            this.SchemeElementIDs = schemeElementIDs;
            this.ChangeMethod = changeMethod;
        }
        #endregion
		#region Properties

        public int SchemeID { get; set; }
        
        public string SchemeElementIDs { get; set; }
        
        public string ChangeMethod { get; set; }
        
		#endregion
    }

    #endregion
}

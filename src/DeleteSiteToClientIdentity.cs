/*
 * Carries a site ID and a client ID together as one key object. The constructor sets both, and the
 * two get/set properties read and write the backing fields directly.
 */
using System.Data.Common;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Identity for 'DeleteSiteToClient'
	/// </summary>
	internal class DeleteSiteToClientIdentity
	{
		private int siteIDField;

		private int clientIDField;
		
		/// <summary>
		/// Both IDs are stored exactly as passed, so zero or negative values are kept without any
		/// check.
		/// </summary>
		public DeleteSiteToClientIdentity(int siteID, int clientID)
		{
			SiteID = siteID;
			ClientID = clientID;
		}
		/// <summary>
		/// Site ID
		/// </summary>
		public int SiteID
		{
			get { return siteIDField; }
			set { siteIDField = value; }
		}
		/// <summary>
		/// Client ID
		/// </summary>
		public int ClientID
		{
			get { return clientIDField; }
			set { clientIDField = value; }
		}
	}
}

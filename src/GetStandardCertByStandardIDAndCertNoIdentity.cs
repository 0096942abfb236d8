using System;

namespace BraveNor.LIMS.DAL.DataAccess
{	
	/// <summary>
	/// Small class for creation of a StandardCert selection by StandardID and StandardCertNo.
	/// </summary>
	internal class GetStandardCertByStandardIDAndCertNoIdentity
	{
		#region Properties		
		/// <summary>
		/// Gets or sets the StandardID parameter for the GetStandardCertByStandardIDAndCertNo selection criteria.
		/// </summary>
		public System.Nullable<int> StandardID{ get; set;}

		/// <summary>
		/// Gets or sets the StandardCertNo parameter for the GetStandardCertByStandardIDAndCertNo selection criteria.
		/// </summary>
		public string StandardCertNo{ get; set;}
		#endregion
		
		#region Constructors
		/// <summary>
		/// Creates a new instance of the <see cref="GetStandardCertByStandardIDAndCertNoIdentity" />
		/// that can be utilized in retrieving a single StandardCert.
		/// </summary>
		/// <param name="standardID">This parameter (StandardID) is to be used in the Selection search criteria.</param>
		/// <param name="standardCertNo">This parameter (StandardCertNo) is to be used in the Selection search criteria.</param>
		public GetStandardCertByStandardIDAndCertNoIdentity(System.Nullable<int> standardID, string standardCertNo)
		{
			// Both values are stored as given; a null StandardCertNo or StandardID is passed on to
			// the query unchanged.
			StandardID = standardID;
			StandardCertNo = standardCertNo;
		}
		#endregion
	}
}

using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Class to provide search parameter for the Select command.
	/// </summary>
	internal class GetResultSpecLimitBySampleIDAndSpecIDSearchIdentity
	{

		#region Constructor

		/// <summary>
		/// Either value can be null, and the null is passed on to the select command as it is.
		/// </summary>
		public GetResultSpecLimitBySampleIDAndSpecIDSearchIdentity(Nullable<long> sampleID, Nullable<int> specID)
		{
			this.SampleID = sampleID;
			this.SpecID = specID;
		}

		#endregion

		#region Public Properties

        public Nullable<long> SampleID { get; set; }

        public Nullable<int> SpecID { get; set; }

		#endregion
	}
}

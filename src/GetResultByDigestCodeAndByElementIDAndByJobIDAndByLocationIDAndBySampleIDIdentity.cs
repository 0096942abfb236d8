/*
 * Holds the five lookup values (digest code, element ID, job ID, location ID and sample ID) that
 * the matching selection factory copies, one each, into its stored-procedure parameters. All five
 * are set through the constructor and can be changed later through their properties.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetResultByDigestCodeAndByElementIDAndByJobIDAndByLocationIDAndBySampleIDIdentity
	{
        /// <summary>
        /// The field types match the parameter types the selection factory declares: 32-bit for
        /// element and location, 64-bit for job and sample.
        /// </summary>
        private string digestCodeField;
		private int elementIDField;
		private long jobIDField;
		private int locationIDField;
		private long sampleIDField;

		/// <summary>
		/// The constructor parameters share the field names, so the this. prefix is what assigns
		/// the fields. Without it, each line would assign a parameter to itself and leave every
		/// field at its default.
		/// </summary>
		public GetResultByDigestCodeAndByElementIDAndByJobIDAndByLocationIDAndBySampleIDIdentity(string digestCodeField, int elementIDField, long jobIDField, int locationIDField, long sampleIDField)
		{
            this.digestCodeField = digestCodeField;
            this.elementIDField = elementIDField;
            this.jobIDField = jobIDField;
            this.locationIDField = locationIDField;
            this.sampleIDField = sampleIDField;

		}

		public string DigestCode
		{
			get
			{
				return digestCodeField;
			}
			set
			{
				digestCodeField = value;
			}
		}

		public int ElementID
		{
			get
			{
				return elementIDField;
			}
			set
			{
				elementIDField = value;
			}
		}

		public long JobID
		{
			get
			{
				return jobIDField;
			}
			set
			{
				jobIDField = value;
			}
		}

		public int LocationID
		{
			get
			{
				return locationIDField;
			}
			set
			{
				locationIDField = value;
			}
		}

		public long SampleID
		{
			get
			{
				return sampleIDField;
			}
			set
			{
				sampleIDField = value;
			}
		}

	}
}

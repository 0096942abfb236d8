/*
 * Carries three filter strings (sample IDs, scheme IDs and element symbols), set in the
 * constructor. The selection factory reads them back when it fills its stored-procedure
 * parameters.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.SqlTypes;

namespace Bravenor.LIMS.DAL.DataAccess
{
	internal class GetResultsBySampleIDsAndSuiteIDsAndElementSymbolsIdentity
	{
		public GetResultsBySampleIDsAndSuiteIDsAndElementSymbolsIdentity(string sampleIDs, string schemeIDs, string elementSymbols)
		{
			this.SampleIDs = sampleIDs;
			this.SchemeIDs = schemeIDs;
			this.ElementSymbols = elementSymbols;
		}

		public string SampleIDs { get; set; }
		public string SchemeIDs { get; set; }
		public string ElementSymbols { get; set; }
	}
}

/*
 * Builds a command for the GetResultsBySampleIDsAndSuiteIDsAndElementSymbols stored procedure from
 * an identity object. ConstructSelectCommand copies the identity's three strings into input
 * parameters. MapDbParameterToBusinessEntityProperty accepts only those three parameter names.
 */
using BraveNor.LIMS.DAL.DataAccess;
using System;
using System.Data.Common;


namespace Bravenor.LIMS.DAL.DataAccess
{
	internal sealed class GetResultsBySampleIDsAndSuiteIDsAndElementSymbolsSelectionFactory : ISelectionFactory<GetResultsBySampleIDsAndSuiteIDsAndElementSymbolsIdentity>, IDbToBusinessEntityNameMapper
	{
		public GetResultsBySampleIDsAndSuiteIDsAndElementSymbolsSelectionFactory()
		{
		}

		public DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, GetResultsBySampleIDsAndSuiteIDsAndElementSymbolsIdentity idObject)
		{
			DbCommand theCommand = db.GetStoredProcCommand("GetResultsBySampleIDsAndSuiteIDsAndElementSymbols");
			// Each filter is passed as one String parameter, exactly as the identity holds it;
			// this method does no splitting, trimming or null check.
			db.AddInParameter(theCommand, "sampleIDs", System.Data.DbType.String, idObject.SampleIDs);
			db.AddInParameter(theCommand, "schemeIDs", System.Data.DbType.String, idObject.SchemeIDs);
			db.AddInParameter(theCommand, "elementSymbols", System.Data.DbType.String, idObject.ElementSymbols);
			return theCommand;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Unlike the update factory, this returns each known name unchanged. Any other name
			// throws an ArgumentException whose message is that name.
			switch (dbParameter)
			{
				case "sampleIDs":
					return "sampleIDs";
				case "schemeIDs":
					return "schemeIDs";
				case "elementSymbols":
					return "elementSymbols";
				default:
					throw new ArgumentException(dbParameter);

			}
		}
	}
}

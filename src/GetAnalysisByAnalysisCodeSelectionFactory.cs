/*
 * Builds the GetAnalysisByAnalysisCode stored-procedure command, whose only input is the code to
 * look up as a string, and maps parameter names for that call. The code is passed as given, with
 * no null check.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAnalysisByAnalysisCodeSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, string analysisCode)
        {
            DbCommand storedProcCommand = db.GetStoredProcCommand("GetAnalysisByAnalysisCode");

            db.AddInParameter(storedProcCommand, "analysisCode", DbType.String, analysisCode);

            return storedProcCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Unlike the update mapper, names here map to themselves with the same casing:
            // 'analysisCode' returns 'analysisCode'. 'analysisID' is also accepted, and any other
            // string throws ArgumentException naming it.
            switch (dbParameter)
            {
                case "analysisCode":
                    return "analysisCode";

                case "analysisID":
                    return "analysisID";

                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName, new object[0]), dbParameter);
            }
        }
    }
}

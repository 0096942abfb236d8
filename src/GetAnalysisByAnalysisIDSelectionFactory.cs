/*
 * Builds the GetAnalysisByAnalysisID stored-procedure command, with the analysis id as its only
 * Int32 input, and maps that parameter's name.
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
    internal sealed class GetAnalysisByAnalysisIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, int analysisID)
        {
            DbCommand storedProcCommand = db.GetStoredProcCommand("GetAnalysisByAnalysisID");

            db.AddInParameter(storedProcCommand, "analysisID", DbType.Int32, analysisID);

            return storedProcCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the exact string 'analysisID' is accepted, and it is returned unchanged in the
            // same lower-camel casing. Anything else throws ArgumentException carrying the
            // rejected name.
            if (dbParameter == "analysisID")
            {
                return "analysisID";
            }

            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName, new object[0]), dbParameter);
        }
    }
}

/*
 * Builds the "GetAnalysisTypeByAnalysisTypeID" command with one Int32 parameter. As a mapper it
 * recognises only that parameter's name, returning it unchanged in lower camel case. Any other
 * name throws RepositoryFailureException.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAnalysisTypeByAnalysisTypeIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<int> Members

        public DbCommand ConstructSelectCommand(Database db, int analysisTypeID)
        {
            DbCommand command = db.GetStoredProcCommand("GetAnalysisTypeByAnalysisTypeID");
            // The ID is always given as a value; an int cannot be null here.
            db.AddInParameter(command, "analysisTypeID", DbType.Int32, analysisTypeID);
            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The match is case-sensitive; "AnalysisTypeID" with a capital A falls through to the
            // throw.
            if (dbParameter == "analysisTypeID") return "analysisTypeID";
            throw new RepositoryFailureException(dbParameter);
        }

        #endregion
    }
}

/*
 * Builds the stored-procedure command that deletes one analysis, keyed by analysis code and
 * location ID together. It also maps the procedure's parameter names back to property names for
 * error reporting. AnalysisRepository.Remove passes this object to the base Remove as the command
 * factory. On a SqlException it passes the same object to HandleSqlException as the name mapper.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class AnalysisDeleteFactory : IDeleteFactory<AnalysisDeleteIdentity>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory<AnalysisDeleteIdentity> Members

        public DbCommand ConstructDeleteCommand(Database db, AnalysisDeleteIdentity domainObject)
        {
            DbCommand command = db.GetStoredProcCommand("DeleteAnalysis");
            // The procedure gets both halves of the key held by AnalysisDeleteIdentity: the code
            // as a string here and the location as an Int32 on the next line.
            db.AddInParameter(command, "analysisCode", DbType.String, domainObject.AnalysisCode);
            db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);
            return command;
        }


        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "analysisCode":
                    return "analysisCode";
                case "locationID":
                    return "LocationID";
                default:
                    // Any name other than the two above throws ArgumentException. Because
                    // HandleSqlException calls this mapper while building its exception, that
                    // ArgumentException escapes in place of the RepositoryValidationException.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}

/*
 * Turns a DataPointAssessment key into a DeleteDataPointAssessment stored procedure command and
 * translates its one parameter name back to a property name. The command is returned unexecuted,
 * so running it and handling its result stay with the caller.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Builds the DeleteDataPointAssessment command for one key and maps its parameter name back
    /// to the property name for validation errors.
    /// </summary>
    internal class DataPointAssessmentDeleteFactory : IDbToBusinessEntityNameMapper, IDeleteFactory<Int64>
    {

        #region Methods

        public DataPointAssessmentDeleteFactory()
        {
        }

        /// <summary>
        /// The key goes in as a single Int64 parameter; no other values are sent.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, Int64 DataPointAssessmentID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteDataPointAssessment");

            db.AddInParameter(dbCommand, "DataPointAssessmentID", DbType.Int64, DataPointAssessmentID);

            return dbCommand;
        }

        public String MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The match is exact and case-sensitive; any other name, including
            // dataPointAssessmentID in lower camel case, throws ArgumentException with dbParameter
            // as its parameter name.
            if (dbParameter == "DataPointAssessmentID")
                return "DataPointAssessmentID";
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}

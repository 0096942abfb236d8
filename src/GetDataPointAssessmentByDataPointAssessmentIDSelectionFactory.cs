/*
 * Builds the GetDataPointAssessmentByDataPointAssessmentID stored-procedure command for a single
 * 64-bit ID. It also maps that procedure's one parameter name back to the entity property when a
 * validation error cites it.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetDataPointAssessmentByDataPointAssessmentIDSelectionFactory : ISelectionFactory<Int64>, IDbToBusinessEntityNameMapper
    {

        #region Methods

        public GetDataPointAssessmentByDataPointAssessmentIDSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, Int64
									 DataPointAssessmentID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetDataPointAssessmentByDataPointAssessmentID");
            // Unlike the search and update factories, this parameter name is PascalCase, and it is
            // the only spelling the mapper accepts.
            db.AddInParameter(dbCommand, "DataPointAssessmentID", DbType.Int64, DataPointAssessmentID);

            return dbCommand;  

        }

        public String MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The comparison is case-sensitive, so "dataPointAssessmentID" would fall through to
            // the ArgumentException.
            if (dbParameter == "DataPointAssessmentID")
                return "DataPointAssessmentID";
  
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion
    }
}

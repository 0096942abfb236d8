/*
 * Builds the "UpdateAnalysisType" stored-procedure command from an AnalysisType and maps its
 * parameter names back to property names. AnalysisTypeRepository.Save hands it to the base Save,
 * and on a SqlException to HandleSqlException as the mapper. Each member is sent as one parameter.
 * A null member uses the overload without a value, so the parameter is still declared. An unknown
 * parameter name raises RepositoryException rather than the ArgumentException used by the Analysis
 * factories.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class AnalysisTypeUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<AnalysisType>
    {
        #region IUpdateFactory<AnalysisType> Members

        public DbCommand ConstructUpdateCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, AnalysisType analysisType)
        {
            // Each pair of tests is complementary, so every parameter is added exactly once.
            DbCommand command = db.GetStoredProcCommand("UpdateAnalysisType");
            if ((analysisType.Active == null))
                db.AddInParameter(command, "active", DbType.Boolean);
            if ((!(analysisType.Active == null)))
                db.AddInParameter(command, "active", DbType.Boolean, analysisType.Active);
            // AnalysisTypeID is the only member sent with no null test; its value always goes with
            // the command.
            db.AddInParameter(command, "analysisTypeID", DbType.Int32, analysisType.AnalysisTypeID);
            if ((analysisType.AnalysisTypeName == null))
                db.AddInParameter(command, "analysisTypeName", DbType.String);
            if ((!(analysisType.AnalysisTypeName == null)))
                db.AddInParameter(command, "analysisTypeName", DbType.String, analysisType.AnalysisTypeName);
            if ((analysisType.CreatedBy == null))
                db.AddInParameter(command, "createdBy", DbType.String);
            if ((!(analysisType.CreatedBy == null)))
                db.AddInParameter(command, "createdBy", DbType.String, analysisType.CreatedBy);
            if ((analysisType.CreatedOn == null))
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            if ((!(analysisType.CreatedOn == null)))
                db.AddInParameter(command, "createdOn", DbType.DateTime, analysisType.CreatedOn);
            if ((analysisType.LastUpdatedBy == null))
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            if ((!(analysisType.LastUpdatedBy == null)))
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, analysisType.LastUpdatedBy);
            if ((analysisType.LastUpdatedOn == null))
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            if ((!(analysisType.LastUpdatedOn == null)))
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, analysisType.LastUpdatedOn);
            // LocationID has the same null split as the reference members, so a null location is
            // sent as a parameter with no value.
            if ((analysisType.LocationID == null))
                db.AddInParameter(command, "locationID", DbType.Int32);
            if ((!(analysisType.LocationID == null)))
                db.AddInParameter(command, "locationID", DbType.Int32, analysisType.LocationID);
            return command;
        }


        /// <summary>
        /// Maps each of the eight parameter names sent above to the AnalysisType property of the
        /// same name with a capital first letter. For example, "createdOn" becomes "CreatedOn".
        /// Matching is exact and case-sensitive.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "active":
                    return "Active";
                case "analysisTypeID":
                    return "AnalysisTypeID";
                case "analysisTypeName":
                    return "AnalysisTypeName";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "locationID":
                    return "LocationID";
                default:
                    // The exception carries only the unmatched name, and it escapes
                    // HandleSqlException in place of RepositoryValidationException.
                    throw new RepositoryException(dbParameter);
            }
        }
        #endregion
    }
}

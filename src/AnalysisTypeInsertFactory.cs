/*
 * Builds the command that runs the InsertAnalysisType stored procedure from an AnalysisType
 * entity. It also writes the key the procedure generates back into that entity, and maps parameter
 * names to entity property names for error reporting. The order of calls matters:
 * ConstructInsertCommand comes first, the command must then be executed, and only after that can
 * SetNewID read the output parameter the command declared.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Encapsulates InsertAnalysisType stored procedure
    /// </summary>
    internal sealed class AnalysisTypeInsertFactory : IInsertFactory<AnalysisType>
    {
        #region IInsertFactory Members

        /// <summary>
        /// Creates parameterized database command
        /// </summary>
        /// <param name="db">Database</param>
        /// <param name="analysisType">AnalysisType entity instance</param>
        /// <returns>Parameterized database command</returns>
        public DbCommand ConstructInsertCommand(Database db, AnalysisType analysisType)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("InsertAnalysisType");
            // A nullable field that is null is still added, just with no value. The procedure
            // therefore always receives the same eight parameters.
            if ((analysisType.Active == null))
            {
                db.AddInParameter(dbCommand, "active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(dbCommand, "active", DbType.Boolean, analysisType.Active);
            }
            // analysisTypeID is the only output parameter. Its value comes from the procedure and
            // is read back in SetNewID.
            db.AddOutParameter(dbCommand, "analysisTypeID", DbType.Int32, analysisType.AnalysisTypeID);
            if ((analysisType.AnalysisTypeName == null))
            {
                db.AddInParameter(dbCommand, "analysisTypeName", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "analysisTypeName", DbType.String, analysisType.AnalysisTypeName);
            }
            if ((analysisType.CreatedBy == null))
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, analysisType.CreatedBy);
            }
            if ((analysisType.CreatedOn == null))
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, analysisType.CreatedOn);
            }
            if ((analysisType.LastUpdatedBy == null))
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, analysisType.LastUpdatedBy);
            }
            if ((analysisType.LastUpdatedOn == null))
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, analysisType.LastUpdatedOn);
            }
            if ((analysisType.LocationID == null))
            {
                db.AddInParameter(dbCommand, "locationID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "locationID", DbType.Int32, analysisType.LocationID);
            }

            // The command is returned unexecuted. SetNewID needs this same command instance after
            // execution.
            return dbCommand;
        }

        /// <summary>
        /// Sets newly-generated primary key to AnalysisType entity instance
        /// </summary>
        /// <param name="db">Database</param>
        /// <param name="command">Parameterized database command</param>
        /// <param name="analysisType">AnalysisType entity instance</param>
        public void SetNewID(Database db, DbCommand command, AnalysisType analysisType)
        {
            // Reads the output parameter by the name declared in ConstructInsertCommand. The cast
            // to int assumes the procedure set an integer; a null or DBNull value makes the cast
            // throw.
            int analysisTypeID = (int)db.GetParameterValue(command, "analysisTypeID");
            // The key is written into the entity passed in, so the caller's own reference sees it.
            analysisType.AnalysisTypeID = analysisTypeID;
        }        
        #endregion
        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps Database parameter name to AnalysisType business entity property name
        /// </summary>
        /// <param name="dbParameter">Database parameter name</param>
        /// <returns>AnalysisType entity property name</returns>

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Maps a parameter name to the PascalCase property name. For example, "lastUpdatedOn"
            // gives "LastUpdatedOn". Matching is case-sensitive.
            switch (dbParameter)
            {
                case "active":
                    return "Active";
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
                // There is no case for analysisTypeID. That name therefore reaches this default
                // along with any unlisted or null name, and throws RepositoryException with the
                // name.
                default:
                      throw new RepositoryException(dbParameter);
            }
        }

        #endregion
    }
}

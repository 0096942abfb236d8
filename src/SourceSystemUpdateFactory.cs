/*
 * Builds the update command for a SourceSystem: the ID plus the same eleven fields the insert
 * factory sends, all as input parameters and with no output. The repository's Save hands this
 * factory to the base Save. On a SqlException, Save passes it as the mapper to HandleSqlException,
 * which turns the parameter name before the colon in a validation message into a property name.
 * Unlike the other factories here, the class is not sealed.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// SourceSystemUpdateFactory
    /// </summary>
    internal class SourceSystemUpdateFactory: IUpdateFactory<SourceSystem>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Build
        /// </summary>
        /// <param name="db"></param>
        /// <param name="sourceSystem"></param>
        /// <returns></returns>
        public DbCommand ConstructUpdateCommand(Database db, SourceSystem sourceSystem)
        {
            /* Create command for the stored procedure specified. */
            DbCommand updateCommand = db.GetStoredProcCommand("UpdateSourceSystem");

            // The ID is typed Int64 and is the only parameter added without the null branch that
            // the other fields use.
            db.AddInParameter(updateCommand, "sourceSystemID", DbType.Int64, sourceSystem.SourceSystemID);
           
            // Every other field follows one pattern: a null property is sent as a null value,
            // otherwise its value is sent. The command therefore always carries all twelve
            // parameters, and a property left null reaches the procedure as null rather than being
            // skipped.
            if (sourceSystem.SourceSystemName == null)
            {
                db.AddInParameter(updateCommand, "sourceSystemName", DbType.String, null);
            }
            else
            {
                db.AddInParameter(updateCommand, "sourceSystemName", DbType.String, sourceSystem.SourceSystemName);
            }

            if (sourceSystem.UserName == null)
            {
                db.AddInParameter(updateCommand, "userName", DbType.String, null);
            }
            else
            {
                db.AddInParameter(updateCommand, "userName", DbType.String, sourceSystem.UserName);
            }

            if (sourceSystem.UserPassward == null)
            {
                db.AddInParameter(updateCommand, "userPassward", DbType.String, null);
            }
            else
            {
                db.AddInParameter(updateCommand, "userPassward", DbType.String, sourceSystem.UserPassward);
            }

            if (sourceSystem.ConnectionString == null)
            {
                db.AddInParameter(updateCommand, "connectionString", DbType.String, null);
            }
            else
            {
                db.AddInParameter(updateCommand, "connectionString", DbType.String, sourceSystem.ConnectionString);
            }

            if (sourceSystem.MethodType == null)
            {
                db.AddInParameter(updateCommand, "methodType", DbType.String, null);
            }
            else
            {
                db.AddInParameter(updateCommand, "methodType", DbType.String, sourceSystem.MethodType);
            }

            // Flags is typed Int32 and Active Boolean, matching the insert factory; both must stay
            // in step with it and with the stored procedure if a type changes.
            if (sourceSystem.Flags == null)
            {
                db.AddInParameter(updateCommand, "flags", DbType.Int32, null);
            }
            else
            {
                db.AddInParameter(updateCommand, "flags", DbType.Int32, sourceSystem.Flags);
            }

            if (sourceSystem.Active == null)
            {
                db.AddInParameter(updateCommand, "active", DbType.Boolean, null);
            }
            else
            {
                db.AddInParameter(updateCommand, "active", DbType.Boolean, sourceSystem.Active);
            }

            // Audit dates and names are taken from the entity as they stand, so the caller must
            // set LastUpdated and LastUpdatedBy before saving; nothing here stamps the current
            // time.
            if (sourceSystem.LastUpdated == null)
            {
                db.AddInParameter(updateCommand, "lastUpdated", DbType.DateTime, null);
            }
            else
            {
                db.AddInParameter(updateCommand, "lastUpdated", DbType.DateTime, sourceSystem.LastUpdated);
            }

            if (sourceSystem.LastUpdatedBy == null)
            {
                db.AddInParameter(updateCommand, "lastUpdatedBy", DbType.String, null);
            }
            else
            {
                db.AddInParameter(updateCommand, "lastUpdatedBy", DbType.String, sourceSystem.LastUpdatedBy);
            }

            // CreatedOn and CreatedBy are sent on update as well, so whatever the entity holds for
            // them reaches the procedure.
            if (sourceSystem.CreatedOn == null)
            {
                db.AddInParameter(updateCommand, "createdOn", DbType.DateTime, null);
            }
            else
            {
                db.AddInParameter(updateCommand, "createdOn", DbType.DateTime, sourceSystem.CreatedOn);
            }

            if (sourceSystem.CreatedBy == null)
            {
                db.AddInParameter(updateCommand, "createdBy", DbType.String, null);
            }
            else
            {
                db.AddInParameter(updateCommand, "createdBy", DbType.String, sourceSystem.CreatedBy);
            }

            return updateCommand;
        }

        /// <summary>
        /// Map
        /// </summary>
        /// <param name="dbParameter"></param>
        /// <returns></returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The twelve cases cover every parameter added above; a new parameter needs a matching
            // case here, or a validation error naming it ends in ArgumentException instead of a
            // RepositoryValidationException.
            switch (dbParameter)
            {
                case "sourceSystemID":
                    return "SourceSystemID"; 
                case "sourceSystemName":
                    return "SourceSystemName"; 
                case "userName":
                    return "UserName"; 
                case "userPassward":
                    return "UserPassward"; 
                case "connectionString":
                    return "ConnectionString"; 
                case "methodType":
                    return "MethodType"; 
                case "flags":
                    return "Flags"; 
                case "active":
                    return "Active"; 
                case "lastUpdated":
                    return "LastUpdated"; 
                case "lastUpdatedBy":
                    return "LastUpdatedBy"; 
                case "createdOn":
                    return "CreatedOn"; 
                case "createdBy":
                    return "CreatedBy"; 
                // Matching is case-sensitive, so for example "SourceSystemID" does not match
                // "sourceSystemID" and throws.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}

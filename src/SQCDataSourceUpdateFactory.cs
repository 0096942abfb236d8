/*
 * Builds the command for the UpdateSQCDataSource stored procedure from a SQCDataSource and maps
 * that procedure's parameter names back to entity property names. ConstructUpdateCommand always
 * sends the ID with its value. For each of the other nine properties, it adds the parameter
 * without a value when the property is null and with the value otherwise, so all ten parameters
 * are present on every command. MapDbParameterToBusinessEntityProperty reverses those names for
 * SQCDataSourceRepository, which passes this factory to HandleSqlException when Save fails with a
 * SqlException.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Class that constructs the update command for the entity SQCDataSource.
    /// </summary>
    internal class SQCDataSourceUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<SQCDataSource>
    {
        /// <summary>
        /// Constructs the update command.
        /// </summary>
        /// <param name="db">Database.</param>
        /// <param name="sQCDataSource">The entity instance to update.</param>
        /// <returns></returns>
        public DbCommand ConstructUpdateCommand(Database db, SQCDataSource sQCDataSource)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateSQCDataSource");
            // The ID identifies the row being updated and gets no null check, unlike every other
            // parameter.
            db.AddInParameter(dbCommand,"sQCDataSourceID",DbType.Int32 ,sQCDataSource.SQCDataSourceID);
            
            // A null property takes the three-argument AddInParameter overload, which declares the
            // parameter and its type but assigns no value from the entity.
            if (sQCDataSource.Name == null)
            {
                db.AddInParameter(dbCommand,"name",DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand,"name",DbType.String ,sQCDataSource.Name);
            }
            
            if (sQCDataSource.WhereClause == null)
            {
                db.AddInParameter(dbCommand,"whereClause",DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand,"whereClause",DbType.String ,sQCDataSource.WhereClause);
            }
            
            // DivisionID is sent as DbType.Int16, narrower than the Int32 used for LocationID and
            // Flags, and it must agree with the procedure's parameter type.
            if (sQCDataSource.DivisionID == null)
            {
                db.AddInParameter(dbCommand,"divisionID",DbType.Int16);
            }
            else
            {
                db.AddInParameter(dbCommand,"divisionID",DbType.Int16 ,sQCDataSource.DivisionID);
            }
            
            if (sQCDataSource.LocationID == null)
            {
                db.AddInParameter(dbCommand,"locationID",DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand,"locationID",DbType.Int32 ,sQCDataSource.LocationID);
            }
            
            if (sQCDataSource.Flags == null)
            {
                db.AddInParameter(dbCommand,"flags",DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand,"flags",DbType.Int32 ,sQCDataSource.Flags);
            }
            
            // CreatedOn and CreatedBy are sent on update as well, so whatever the entity holds for
            // them reaches the procedure.
            if (sQCDataSource.CreatedOn == null)
            {
                db.AddInParameter(dbCommand,"createdOn",DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand,"createdOn",DbType.DateTime ,sQCDataSource.CreatedOn);
            }
            
            if (sQCDataSource.CreatedBy == null)
            {
                db.AddInParameter(dbCommand,"createdBy",DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand,"createdBy",DbType.String ,sQCDataSource.CreatedBy);
            }
            
            if (sQCDataSource.LastUpdatedOn == null)
            {
                db.AddInParameter(dbCommand,"lastUpdatedOn",DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand,"lastUpdatedOn",DbType.DateTime ,sQCDataSource.LastUpdatedOn);
            }
            
            if (sQCDataSource.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand,"lastUpdatedBy",DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand,"lastUpdatedBy",DbType.String ,sQCDataSource.LastUpdatedBy);
            }
            
            // The command is returned without being executed.
            return dbCommand;
        }

        /// <summary>
        /// Maps the db parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        /// <returns></returns>
        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            // The cases match the parameter names added above character for character. For
            // example, "lastUpdatedOn" becomes "LastUpdatedOn", so a new parameter needs a new
            // case here.
            switch (dbParameter)
            {
                case "sQCDataSourceID":
                    return "SQCDataSourceID";
                case "name":
                    return "Name";
                case "whereClause":
                    return "WhereClause";
                case "divisionID":
                    return "DivisionID";
                case "locationID":
                    return "LocationID";
                case "flags":
                    return "Flags";
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                // An unknown name throws ArgumentException with that name as the parameter name.
                // Inside HandleSqlException this exception escapes before the
                // RepositoryValidationException for the original error is built.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
                }
        }
    }
}

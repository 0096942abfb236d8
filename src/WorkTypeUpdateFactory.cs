/*
 * Prepares the UpdateWorkType stored procedure call from an existing WorkType, and maps that
 * procedure's parameter names to WorkType property names. WorkTypeRepository.Save passes it to the
 * inherited Save method. On a SqlException, the repository passes it to HandleSqlException, which
 * uses the mapping to report which property failed validation. Unlike the insert factory, this one
 * adds no output parameter and reads no key back.
 */
using System;

using System.Data;

using System.Data.Common;

using BraveNor.LIMS.DAL.BusinessEntities;

using BraveNor.LIMS.DAL.DataAccess.Generic;


using System.Globalization;

using System.Runtime.Versioning;

using Microsoft.Practices.EnterpriseLibrary.Data;



namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class WorkTypeUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<WorkType>
    {
        #region Public Methods

        /// <summary>
        /// Construct a Data Transfer Object (in this case a DbCommand) to facilitate the calling
        /// of a stored procedure.
        /// </summary>
        /// <param name="db">A Database providing the abstraction for supported data sources.</param>
        /// <param name="workType">The Entity Object to be updated in the database</param>
        /// <returns>A DbCommand.</returns>
         public DbCommand ConstructUpdateCommand(Database db, WorkType workType)
        {
           DbCommand cmd = db.GetStoredProcCommand("UpdateWorkType");
        // The key that selects the row is sent first and has no null check. The remaining columns
        // follow with the same null handling as the insert.
        db.AddInParameter(cmd, "workTypeID", DbType.Int32, workType.WorkTypeID);
        // When a property is null, the overload without a value is used, so all nine parameters
        // are declared on every call.
        if (workType.WorkTypeName == null)
         db.AddInParameter(cmd, "workTypeName", DbType.String);
        else
            db.AddInParameter(cmd, "workTypeName", DbType.String, workType.WorkTypeName);
        if (workType.WorkTypeDescription == null)
         db.AddInParameter(cmd, "workTypeDescription", DbType.String);
        else
            db.AddInParameter(cmd, "workTypeDescription", DbType.String, workType.WorkTypeDescription);
        if (workType.Flags == null)
         db.AddInParameter(cmd, "flags", DbType.Int32);
        else
            db.AddInParameter(cmd, "flags", DbType.Int32, workType.Flags);
        // CreatedOn and CreatedBy are sent on update as well, so whatever the entity holds for
        // them reaches the procedure.
        if (workType.CreatedOn == null)
         db.AddInParameter(cmd, "createdOn", DbType.DateTime);
        else
            db.AddInParameter(cmd, "createdOn", DbType.DateTime, workType.CreatedOn);
        if (workType.CreatedBy == null)
         db.AddInParameter(cmd, "createdBy", DbType.String);
        else
            db.AddInParameter(cmd, "createdBy", DbType.String, workType.CreatedBy);
        if (workType.LastUpdatedOn == null)
         db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
        else
            db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, workType.LastUpdatedOn);
        if (workType.LastUpdatedBy == null)
         db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
        else
            db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, workType.LastUpdatedBy);
        if (workType.DivisionID == null)
         db.AddInParameter(cmd, "divisionID", DbType.Int16);
        else
            db.AddInParameter(cmd, "divisionID", DbType.Int16, workType.DivisionID);

            return cmd;
        }
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // For example, when a procedure error message starts with "lastUpdatedBy:",
            // HandleSqlException splits it at the colon and this method maps the first token to
            // "LastUpdatedBy". The match is case sensitive, so any other name throws
            // ArgumentException.
            switch (dbParameter)
            {
    case "workTypeID":
    return "WorkTypeID";
    case "workTypeName":
    return "WorkTypeName";
    case "workTypeDescription":
    return "WorkTypeDescription";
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
    case "divisionID":
    return "DivisionID";

                default:
                   throw new ArgumentException( string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }


        #endregion
    }
}

/*
 * Prepares the InsertWorkType stored procedure call for a WorkType and reads back the key that the
 * procedure assigns. WorkTypeRepository.Add passes this factory to the inherited Add method.
 * ConstructInsertCommand must run first, because SetNewID reads the output parameter from that
 * same command once it has executed. If a SqlException occurs, the repository's HandleSqlException
 * uses MapDbParameterToBusinessEntityProperty to turn the parameter named in a validation error
 * into a property name.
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
    internal sealed class WorkTypeInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<WorkType>
    {
        #region Public Methods

        /// <summary>
        /// Construct a Data Transfer Object (in this case a DbCommand) to facilitate the calling
        /// of a stored procedure.
        /// </summary>
        /// <param name="db">A Database providing the abstraction for supported data sources.</param>
        /// <param name="workType">The Entity Object to be inserted into the database</param>
        /// <returns>A DbCommand.</returns>
         public DbCommand ConstructInsertCommand(Database db, WorkType workType)
        {
           DbCommand cmd = null;
           {
               cmd = db.GetStoredProcCommand("InsertWorkType");

        // A null property takes the AddInParameter overload that sets no value, so the parameter
        // is still declared for the procedure. The same pattern repeats for each optional column
        // below.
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

        // The key is not sent in. The procedure returns it through this output parameter, sized 4
        // bytes for an Int32, and SetNewID reads it back.
        db.AddOutParameter(cmd, "workTypeID", DbType.Int32, 4);
           }

            return cmd;
        }

        /// <summary>
        /// Call this with the command built by ConstructInsertCommand, after that command has
        /// executed. The value is cast to int, so the output parameter has to hold a value or the
        /// cast throws.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, WorkType workType)
        {


            int? newworkTypeID = (int?)db.GetParameterValue(command, "WorkTypeID");
            workType.WorkTypeID = (int)newworkTypeID;

        }
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Translates the procedure parameter named in a validation error into the WorkType
            // property, for example "flags" into "Flags". A name outside this list throws
            // ArgumentException, which then takes the place of the validation exception that
            // HandleSqlException was about to raise.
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

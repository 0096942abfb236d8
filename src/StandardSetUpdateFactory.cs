/*
 * Builds the command that runs the UpdateStandardSet stored procedure from a StandardSet, adding
 * eleven input parameters named after its properties. MapDbParameterToBusinessEntityProperty has a
 * case for each of those eleven names and returns the matching property name, so both methods must
 * keep the same spellings. No output parameter is added and nothing is copied back onto the
 * entity, so the caller's object is unchanged by building the command.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// Creates an DbCommand describing how to update an StandardSet.
    /// </summary>
    internal class StandardSetUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<StandardSet>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="StandardSetUpdateFactory"/> class.
        /// </summary>
        public StandardSetUpdateFactory()
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Constructs the command used to update an entity.
        /// </summary>
        /// <param name="db">The IDatabase to execute against.</param>
        /// <param name="standardSet">The dao.</param>
        /// <returns>Command to be executed later.</returns>
        public DbCommand ConstructUpdateCommand(Database db, StandardSet standardSet)
        {
            // Each call creates a new command; the StandardSet is only read.
            DbCommand command = db.GetStoredProcCommand("UpdateStandardSet");
            // Nullable properties that are null use the overload without a value, so the parameter
            // is still present: Active null adds an active parameter with no value, while Active
            // true sends true.
            if (standardSet.Active == null) db.AddInParameter(command, "active", DbType.Boolean); else db.AddInParameter(command, "active", DbType.Boolean, standardSet.Active);
            if (standardSet.CreatedBy == null) db.AddInParameter(command, "createdBy", DbType.String); else db.AddInParameter(command, "createdBy", DbType.String, standardSet.CreatedBy);
            if (standardSet.CreatedOn == null) db.AddInParameter(command, "createdOn", DbType.DateTime); else db.AddInParameter(command, "createdOn", DbType.DateTime, standardSet.CreatedOn);
            if (standardSet.LastUpdatedBy == null) db.AddInParameter(command, "lastUpdatedBy", DbType.String); else db.AddInParameter(command, "lastUpdatedBy", DbType.String, standardSet.LastUpdatedBy);
            if (standardSet.LastUpdatedOn == null) db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime); else db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, standardSet.LastUpdatedOn);
            // locationID and standardSetID have no null branch, so whatever the properties hold is
            // passed straight through.
            db.AddInParameter(command, "locationID", DbType.Int32, standardSet.LocationID);
            db.AddInParameter(command, "standardSetID", DbType.Int32, standardSet.StandardSetID);
            if (standardSet.StandardSetName == null) db.AddInParameter(command, "standardSetName", DbType.String); else db.AddInParameter(command, "standardSetName", DbType.String, standardSet.StandardSetName);
            if (standardSet.Flags == null) db.AddInParameter(command, "flags", DbType.Int32); else db.AddInParameter(command, "flags", DbType.Int32, standardSet.Flags);
            // StandardTypeID is optional here, with a null branch like the other nullable fields.
            if (standardSet.StandardTypeID == null) db.AddInParameter(command, "standardTypeID", DbType.Int32); else db.AddInParameter(command, "standardTypeID", DbType.Int32, standardSet.StandardTypeID);
            // DivisionID is sent as DbType.Int16, narrower than the Int32 used for the other IDs,
            // so a change to that column's width has to be matched here.
            if (standardSet.DivisionID == null) db.AddInParameter(command, "divisionID", DbType.Int16); else db.AddInParameter(command, "divisionID", DbType.Int16, standardSet.DivisionID);
            return command;
        }

         /// <summary>
        /// Maps column names back to entity names.
        /// </summary>
        /// <param name="dbParameter">Name of the column/parameter.</param>
        /// <returns>Entity name of the column/parameter.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // A case-sensitive match on the eleven parameter names above, each returning its
            // property name with the first letter capitalised, for example "divisionID" gives
            // "DivisionID".
            switch(dbParameter)
            {
            case "active":
                return "Active";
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
            case "standardSetID":
                return "StandardSetID";
            case "standardSetName":
                return "StandardSetName";
            case "flags":
                return "Flags";
            case "standardTypeID":
                return "StandardTypeID";
            case "divisionID":
                return "DivisionID";
            default:
                // Any other name, null included, throws ArgumentException with that name as
                // ParamName and the InvalidParameterName resource as the message.
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}

/*
 * Builds the command that runs the InsertStandard stored procedure for a Standard and, after it
 * has run, copies the generated identity back onto the entity. ConstructInsertCommand adds twelve
 * input parameters and one output parameter, standardID. SetNewID reads that output value, so both
 * methods must be used on the same command, first to build it, then after execution to read it.
 * MapDbParameterToBusinessEntityProperty turns parameter names used here back into property names
 * and throws for any name it does not list.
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
    /// Creates an DbCommand describing how to insert an Standard.
    /// </summary>
    internal sealed class StandardInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<Standard>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="StandardInsertFactory"/> class.
        /// </summary>
        public StandardInsertFactory()
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Constructs the command used to insert a new entity.
        /// </summary>
        /// <param name="db">The IDatabase to execute against.</param>
        /// <param name="Standard">The dao.</param>
        /// <returns>Command to be executed later.</returns>
        public DbCommand ConstructInsertCommand(Database db, Standard Standard)
        {
            // Each call makes a new command; the Standard is only read here and is not changed
            // until SetNewID runs.
            DbCommand command = db.GetStoredProcCommand("InsertStandard");
            // For each nullable property, a null value takes the overload that adds the parameter
            // without a value, so the parameter is still on the command.
            if (Standard.Active == null) db.AddInParameter(command, "active", DbType.Boolean); else db.AddInParameter(command, "active", DbType.Boolean, Standard.Active);
            if (Standard.CreatedBy == null) db.AddInParameter(command, "createdBy", DbType.String); else db.AddInParameter(command, "createdBy", DbType.String, Standard.CreatedBy);
            if (Standard.CreatedOn == null) db.AddInParameter(command, "createdOn", DbType.DateTime); else db.AddInParameter(command, "createdOn", DbType.DateTime, Standard.CreatedOn);
            // standardID is an output parameter; its value after execution is what SetNewID reads
            // back.
            db.AddOutParameter(command, "standardID", DbType.Int32, Standard.StandardID);
            // standardTypeID, locationID and StandardNumber have no null branch and are always
            // passed with the property's current value.
            db.AddInParameter(command, "standardTypeID", DbType.Int32, Standard.StandardTypeID);
            if (Standard.StandardName == null) db.AddInParameter(command, "standardName", DbType.String); else db.AddInParameter(command, "standardName", DbType.String, Standard.StandardName);
            if (Standard.LastUpdatedOn == null) db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime); else db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, Standard.LastUpdatedOn);
            db.AddInParameter(command, "locationID", DbType.Int32, Standard.LocationID);
            // "StandardNumber" has a capital first letter here.
            db.AddInParameter(command, "StandardNumber", DbType.Int32, Standard.StandardNumber);
            if (Standard.Flags == null) db.AddInParameter(command, "flags", DbType.Int32); else db.AddInParameter(command, "flags", DbType.Int32, Standard.Flags);
            // For example, a Standard with ShortName null gets a shortName parameter with no value
            // supplied, while ShortName "ABC" sends "ABC".
            if (Standard.ShortName == null) db.AddInParameter(command, "shortName", DbType.String); else db.AddInParameter(command, "shortName", DbType.String, Standard.ShortName);
            if (Standard.CertificateFilePath == null) db.AddInParameter(command, "certificateFilePath", DbType.String); else db.AddInParameter(command, "certificateFilePath", DbType.String, Standard.CertificateFilePath);
            // MoistHoursLimit is sent as DbType.Decimal, matching the GetDecimal read used when
            // Standards are loaded.
            if (Standard.MoistHoursLimit == null) db.AddInParameter(command, "moistHoursLimit", DbType.Decimal); else db.AddInParameter(command, "moistHoursLimit", DbType.Decimal, Standard.MoistHoursLimit);
            return command;
        }
         /// <summary>
        /// Set the new identity on the given entity.
        /// </summary>
        /// <param name="db">The Database.</param>
        /// <param name="command">The DbCommand.</param>
        /// <param name="standard">The Standard.</param>
        public void SetNewID(Database db, DbCommand command, Standard standard)
        {
            // Valid only after the command has executed; the name must match the output parameter
            // registered above, and if the procedure leaves it NULL the unboxing cast to int
            // throws InvalidCastException.
            int newID = (int)db.GetParameterValue(command, "standardID");
            // The new key is written onto the same instance the caller passed in, so that object
            // now carries its database identity.
            standard.StandardID = newID;
        }

        /// <summary>
        /// Maps column names back to entity names.
        /// </summary>
        /// <param name="dbParameter">Name of the column/parameter.</param>
        /// <returns>Entity name of the column/parameter.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // An exact, case-sensitive match on the parameter names; "StandardNumber" matches its
            // case, but "standardNumber" would fall to default and throw.
            switch(dbParameter)
            {
            // Most cases capitalise the first letter ("active" gives "Active"), but
            // "standardTypeID" and "shortName" come back unchanged.
            case "active":
                return "Active";
            case "createdBy":
                return "CreatedBy";
            case "createdOn":
                return "CreatedOn";
            case "standardName":
                return "StandardName";
            case "lastUpdatedBy":
                return "LastUpdatedBy";
            case "lastUpdatedOn":
                return "LastUpdatedOn";
            case "locationID":
                return "LocationID";
            case "flags":
                return "Flags";
            case "standardTypeID":
                return "standardTypeID";
            case "shortName":
                return "shortName";
            case "certificateFilePath":
                return "CertificateFilePath";
            case "moistHoursLimit":
                return "MoistHoursLimit";
            case "StandardNumber":
                return "StandardNumber";
            default:
                // Unlisted names, null included, throw ArgumentException carrying the name as
                // ParamName.
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}

using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Factory class used to construct the command required to update a division's information in the LIMS database.
    /// </summary>
    internal class DivisionUpdateFactory :
        IDbToBusinessEntityNameMapper,
        IUpdateFactory<Division>
    {

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="DivisionUpdateFactory"/> class.
        /// </summary>
        public DivisionUpdateFactory()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Constructs the command required to update information about a division in the LIMS database.
        /// </summary>
        /// <param name="db">The database object that encapsulates the database connectivity methods.</param>
        /// <param name="division">The Division business entity that is to be used to update information about the division in the database.</param>
        /// <returns>A <see cref="DbCommand" /> object that can be used to update information about a division in the LIMS database.</returns>
        public DbCommand ConstructUpdateCommand(Database db, Division division)
        {
            // Get the stored procedure command.
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateDivision");

            // DivisionID
            db.AddInParameter(
                dbCommand,
                "divisionID",
                DbType.Int16,
                division.DivisionID);

            // DivisionName
            if (division.DivisionName == null)
                db.AddInParameter(
                    dbCommand,
                    "divisionName",
                    DbType.String);
            else
                db.AddInParameter(
                    dbCommand,
                    "divisionName",
                    DbType.String,
                    division.DivisionName);

            // DivisionDescription
            if (division.DivisionDescription == null)
                db.AddInParameter(
                    dbCommand,
                    "divisionDescription",
                    DbType.String);
            else
                db.AddInParameter(
                    dbCommand,
                    "divisionDescription",
                    DbType.String,
                    division.DivisionDescription);

            // Flags
            if (division.Flags == null)
                db.AddInParameter(
                    dbCommand,
                    "flags",
                    DbType.Int32);
            else
                db.AddInParameter(
                    dbCommand,
                    "flags",
                    DbType.Int32,
                    division.Flags);

            // CreatedOn
            if (division.CreatedOn == null)
                db.AddInParameter(
                    dbCommand,
                    "createdOn",
                    DbType.DateTime);
            else
                db.AddInParameter(
                    dbCommand,
                    "createdOn",
                    DbType.DateTime,
                    division.CreatedOn);

            // CreatedBy
            if (division.CreatedBy == null)
                db.AddInParameter(
                    dbCommand,
                    "createdBy",
                    DbType.String);
            else
                db.AddInParameter(
                    dbCommand,
                    "createdBy",
                    DbType.String,
                    division.CreatedBy);

            // LastUpdatedOn
            if (division.LastUpdatedOn == null)
                db.AddInParameter(
                    dbCommand,
                    "lastUpdatedOn",
                    DbType.DateTime);
            else
                db.AddInParameter(
                    dbCommand,
                    "lastUpdatedOn",
                    DbType.DateTime,
                    division.LastUpdatedOn);

            // LastUpdatedBy
            if (division.LastUpdatedBy == null)
                db.AddInParameter(
                    dbCommand,
                    "lastUpdatedBy",
                    DbType.String);
            else
                db.AddInParameter(
                    dbCommand,
                    "lastUpdatedBy",
                    DbType.String,
                    division.LastUpdatedBy);

            // Unlike the insert command, this command has no output parameter; DivisionID goes in
            // as an input that identifies the row to update.
            return dbCommand;
        }


        /// <summary>
        /// Maps the name of a DbParameter object to the corresponding property name of the Division class.
        /// </summary>
        /// <param name="dbParameter">The full name of the DbParameter is used as an input parameter to the method, as string object.</param>
        /// <returns>A string object representing the property name corresponding to the input parameter, if the latter is found.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // We are looking for input parameters provided to the stored procedure.
            // The objective is to find the corresponding public property contained within the class.
            // We return the string name of the mapped property.
            switch (dbParameter)
            {
                // DivisionID
                case "divisionID":
                    // Only names that occur in UpdateDivision validation messages need a case; an
                    // unmatched name ends in ArgumentException.
                    return "DivisionID";
                // DivisionName
                case "divisionName":
                    return "DivisionName";
                // DivisionDescription
                case "divisionDescription":
                    return "DivisionDescription";
                // Flags
                case "flags":
                    return "Flags";
                // CreatedOn
                case "createdOn":
                    return "CreatedOn";
                // CreatedBy
                case "createdBy":
                    return "CreatedBy";
                // LastUpdatedOn
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                // LastUpdatedBy
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                // Any parameter added to the command without a case here turns its validation
                // error into an ArgumentException.
                default:
          throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                                                    dbParameter);
            }
        }
        #endregion
    }
}

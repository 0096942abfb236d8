using System;
using System.Linq;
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
    /// Factory class used to construct the command required for insert a new Division in the LIMS database.
    /// </summary>
    internal sealed class DivisionInsertFactory :
        IDbToBusinessEntityNameMapper,
        IInsertFactory<Division>
    {

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="DivisionInsertFactory"/> class.
        /// </summary>
        public DivisionInsertFactory()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Constructs the command required to insert an object, representing a division, into the LIMS database.
        /// </summary>
        /// <param name="db">The database object that encapsulates the database connectivity methods.</param>
        /// <param name="division">The Division object to insert into the database.</param>
        /// <returns>A <see cref="DbCommand"/> object that can be used to insert the division into the LIMS database.</returns>
        public DbCommand ConstructInsertCommand(Database db, Division division)
        {
            // Get the stored procedure command.
            DbCommand dbCommand = db.GetStoredProcCommand("InsertDivision");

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

            // Out parameters
            db.AddOutParameter(
                dbCommand,
                "divisionID",
                DbType.Int16,
                2);

            // The divisionID output is declared with size 2, matching the Int16 that SetNewID
            // later reads back with a short cast.
            return dbCommand;
        }

        /// <summary>
        /// Sets the newly assigned identifier inserted into the database to the business entity.
        /// </summary>
        /// <param name="db">The database object that encapsulates the database connectivity methods.</param>
        /// <param name="command">The <see cref="DbCommand"/> object used to insert the division into the LIMS database.</param>
        /// <param name="division">The Division object representing the division inserted into the LIMS database.</param>
        public void SetNewID(Database db, DbCommand command, Division division)
        {
            // Get the output back from the stored procedure and assign the value to the model instance
            short divisionID = (short)db.GetParameterValue(command, "DivisionID");
            // The lookup uses "DivisionID" while the parameter was added as "divisionID"; the cast
            // to short assumes the procedure always fills the output, since a DBNull value would
            // make the unboxing throw.
            division.DivisionID = divisionID;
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
                    // Each case label must match the parameter name the stored procedure puts
                    // before the colon in its validation message, because HandleSqlException
                    // passes that text here unchanged.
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
                // An unknown name turns a validation error into an ArgumentException, so a
                // parameter added to the command needs a matching case here.
                default:
          throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                                                    dbParameter);
            }
        }
        #endregion
    }
}

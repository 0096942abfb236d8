using System;
using System.Data;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Builds the UpdateSchemeToLocation call and maps its parameter names back to entity
    /// properties for validation messages.
    /// </summary>
    internal class SchemeToLocationUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<SchemeToLocation>
    {
        /// <summary>
        /// Constructs the update command for the supplied SchemeToLocation.
        /// </summary>
        /// <param name="database">database parameter is Microsoft Enterprise Library database.</param>
        /// <param name="schemeToLocation">schemeToLocation as a valid SchemeToLocation type.</param>
        /// <returns>A command type DbCommand for the update operation.</returns>
        public System.Data.Common.DbCommand ConstructUpdateCommand(Database database, SchemeToLocation schemeToLocation)
        {
            System.Data.Common.DbCommand dbCommand = database.GetStoredProcCommand("UpdateSchemeToLocation");
            database.AddInParameter(dbCommand, "schemeToLocationID", DbType.Int32, schemeToLocation.SchemeToLocationID);
            database.AddInParameter(dbCommand, "schemeID", DbType.Int32, schemeToLocation.SchemeID);
            database.AddInParameter(dbCommand, "locationID", DbType.Int32, schemeToLocation.LocationID);
            // A null optional value is added as a parameter with no value, so the procedure still
            // gets every parameter it declares.
            if (schemeToLocation.Flag == null)
                database.AddInParameter(dbCommand, "flag", DbType.Int32);
            else
                database.AddInParameter(dbCommand, "flag", DbType.Int32, schemeToLocation.Flag);
            if (schemeToLocation.CreatedBy == null)
                database.AddInParameter(dbCommand, "createdBy", DbType.String);
            else
                database.AddInParameter(dbCommand, "createdBy", DbType.String, schemeToLocation.CreatedBy);
            if (schemeToLocation.CreatedOn == null)
                database.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            else
                database.AddInParameter(dbCommand, "createdOn", DbType.DateTime, schemeToLocation.CreatedOn);
            return dbCommand;
        }

        /// <summary>
        /// Maps the parameter name being used in the stored procedure to the suitable Business Entity property.
        /// </summary>
        /// <param name="dbParameter">It is valid parameter name.</param>
        /// <returns>A string representing the property name to which the database stored procedure parameter is mapped.</returns>
        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            // The names must match the procedure parameters exactly, in case too, since validation
            // messages give the parameter name before the colon.
            switch (dbParameter)
            {
                case "schemeToLocationID":
                    return "SchemeToLocationID";
                case "schemeID":
                    return "SchemeID";
                case "locationID":
                    return "LocationID";
                case "flag":
                    return "Flag";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                default:
                    // An unknown name throws instead of guessing a property, so a procedure
                    // parameter that was added but not mapped shows up at once.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}

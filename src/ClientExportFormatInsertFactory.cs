using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Constructs a command using the passed in Database to insert the passed in data object
    /// into the database.
    /// </summary>
    internal sealed class ClientExportFormatInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<ClientExportFormat>
    {
        /// <summary>
        /// Initializes an instance of the <see cref="ClientExportFormatInsertFactory"/> class.
        /// </summary>
        public ClientExportFormatInsertFactory()
        {
        }

        /// <summary>
        /// Build a database command for inserting a new data object.
        /// </summary>
        /// <param name="db">The Database that will build the command.</param>
        /// <param name="clientExportFormat">The data object that will be inserted with this command.</param>
        /// <returns>The built command.</returns>
        public DbCommand ConstructInsertCommand(Database db, ClientExportFormat clientExportFormat)
        {
            // Builds the insert command. Nullable and reference properties that hold null are
            // added without a value, so the stored procedure receives them as database nulls.
            DbCommand dbCommand;

            dbCommand = db.GetStoredProcCommand("InsertClientExportFormat");

            // Active, LocationID and TransmissionTypeFlag are always passed with their current
            // value, with no null branch.
            db.AddInParameter(dbCommand, "active", DbType.Boolean, clientExportFormat.Active);
            // Output parameter that receives the new identity; SetNewID reads it back after the
            // command has run. The name must stay "clientExportFormatID" in both places.
            db.AddOutParameter(dbCommand, "clientExportFormatID", DbType.Int32, clientExportFormat.ClientExportFormatID);
            // Each optional value follows the same rule: when it has no value, the overload
            // without a value is used, and the parameter goes to the procedure as null.
            if (!clientExportFormat.ClientID.HasValue)

                db.AddInParameter(dbCommand, "clientID", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "clientID", DbType.Int32, clientExportFormat.ClientID);
            if (clientExportFormat.CreatedBy == null)

                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            else
                db.AddInParameter(dbCommand, "createdBy", DbType.String, clientExportFormat.CreatedBy);
            if (!clientExportFormat.CreatedOn.HasValue)

                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, clientExportFormat.CreatedOn);
            if (clientExportFormat.Description == null)

                db.AddInParameter(dbCommand, "description", DbType.String);
            else
                db.AddInParameter(dbCommand, "description", DbType.String, clientExportFormat.Description);
            if (clientExportFormat.ExportFileType == null)

                db.AddInParameter(dbCommand, "exportFileType", DbType.String);
            else
                db.AddInParameter(dbCommand, "exportFileType", DbType.String, clientExportFormat.ExportFileType);
            if (!clientExportFormat.Flags.HasValue)

                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "flags", DbType.Int32, clientExportFormat.Flags);
            if (clientExportFormat.LastUpdatedBy == null)

                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, clientExportFormat.LastUpdatedBy);
            if (!clientExportFormat.LastUpdatedOn.HasValue)

                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, clientExportFormat.LastUpdatedOn);
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, clientExportFormat.LocationID);
            if (clientExportFormat.OutputPath == null)

                db.AddInParameter(dbCommand, "outputPath", DbType.String);
            else
                db.AddInParameter(dbCommand, "outputPath", DbType.String, clientExportFormat.OutputPath);
            if (clientExportFormat.TemplatePath == null)

                db.AddInParameter(dbCommand, "templatePath", DbType.String);
            else
                db.AddInParameter(dbCommand, "templatePath", DbType.String, clientExportFormat.TemplatePath);
            if (clientExportFormat.TemplateName == null)

                db.AddInParameter(dbCommand, "templateName", DbType.String);
            else
                db.AddInParameter(dbCommand, "templateName", DbType.String, clientExportFormat.TemplateName);
            db.AddInParameter(dbCommand, "transmissionTypeFlag", DbType.Int32, clientExportFormat.TransmissionTypeFlag);

            return dbCommand;
        }

        /// <summary>
        /// Sets the unique identity of the data entity from the passed in command and Database. 
        /// </summary>
        /// <param name="db">The database that the new id will be retrieved from.</param>
        /// <param name="command">The command that the new id will be retrieved from.</param>
        /// <param name="clientExportFormat">The data entity that receives the new unique identity.</param>
        public void SetNewID(Database db, DbCommand command, ClientExportFormat clientExportFormat)
        {
            // The unboxing cast throws if the output parameter came back as DBNull or as a type
            // other than Int32, so it relies on the procedure always setting the new ID.
            Int32 newID = (Int32)db.GetParameterValue(command, "clientExportFormatID");
            clientExportFormat.ClientExportFormatID = newID;
        }

        /// <summary>
        /// Map the name of a parameter in the underlying database to the name 
        /// of the associated property on each business entity created by this factory.
        /// </summary>
        /// <param name="dbParameter">The name of a parameter in the underlying database.</param>
        /// <returns>The name of the associated business entity property.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Maps parameter names that a validation error can name back to property names.
            // clientExportFormatID is the output parameter and has no case here, so an error
            // naming it throws ArgumentException.
            switch (dbParameter)
            {
                case "active": return "Active";
                case "clientID": return "ClientID";
                case "createdBy": return "CreatedBy";
                case "createdOn": return "CreatedOn";
                case "description": return "Description";
                case "exportFileType": return "ExportFileType";
                case "flags": return "Flags";
                case "lastUpdatedBy": return "LastUpdatedBy";
                case "lastUpdatedOn": return "LastUpdatedOn";
                case "locationID": return "LocationID";
                case "outputPath": return "OutputPath";
                case "templatePath": return "TemplatePath";
                case "templateName": return "TemplateName";
                case "transmissionTypeFlag": return "TransmissionTypeFlag";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}

/*
 * Builds the UpdateClientExportFormat stored procedure command from a ClientExportFormat, sending
 * every property as an input parameter, the key included. It also maps those parameter names back
 * to property names so the repository can report validation errors against entity properties. The
 * command is returned unexecuted; ClientExportFormatRepository.Save hands this factory to the base
 * Save. The parameter set mirrors the insert factory's, except that clientExportFormatID is an
 * input here rather than an output.
 */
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
    /// Constructs a command using the passed in Database to update the database to match the passed
    /// in data object.
    /// </summary>
    internal class ClientExportFormatUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<ClientExportFormat>
    {
        /// <summary>
        /// Initializes an instance of the <see cref="ClientExportFormatUpdateFactory"/> class.
        /// </summary>
        public ClientExportFormatUpdateFactory()
        {
        }

        /// <summary>
        /// Build a database command for updating an existing data object.
        /// </summary>
        /// <param name="db">The Database that will build the command.</param>
        /// <param name="clientExportFormat">The data object that will be updated with this command.</param>
        /// <returns>The built command.</returns>
        public DbCommand ConstructUpdateCommand(Database db, ClientExportFormat clientExportFormat)
        {
            DbCommand dbCommand;

            // The procedure name and each parameter name below must match the database procedure's
            // signature.
            dbCommand = db.GetStoredProcCommand("UpdateClientExportFormat");

            // Active is added with no null branch, so its value is always sent.
            db.AddInParameter(dbCommand, "active", DbType.Boolean, clientExportFormat.Active);
            // Here the key is an input that selects the row to change; the insert factory declares
            // the same name as an output instead.
            db.AddInParameter(dbCommand, "clientExportFormatID", DbType.Int32, clientExportFormat.ClientExportFormatID);
            // Nullable properties choose between two overloads: without a value when unset, or
            // with the value when set. A Nullable with a value boxes as its underlying Int32, so
            // the parameter receives a plain integer.
            if (!clientExportFormat.ClientID.HasValue)

                db.AddInParameter(dbCommand, "clientID", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "clientID", DbType.Int32, clientExportFormat.ClientID);
            // Reference-type strings use a null test instead of HasValue; an empty string is not
            // null and is sent as a value.
            if (clientExportFormat.CreatedBy == null)

                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            else
                db.AddInParameter(dbCommand, "createdBy", DbType.String, clientExportFormat.CreatedBy);
            // Dates follow the same pattern as the nullable integers, typed as DbType.DateTime.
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
            // LocationID has no null branch and is always sent with its value, unlike ClientID
            // above.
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
            // TransmissionTypeFlag, like LocationID and Active, is sent unconditionally.
            db.AddInParameter(dbCommand, "transmissionTypeFlag", DbType.Int32, clientExportFormat.TransmissionTypeFlag);

            // Execution and any resulting SqlException belong to the caller.
            return dbCommand;
        }

        /// <summary>
        /// Map the name of a parameter in the underlying database to the name 
        /// of the associated property on each business entity created by this factory.
        /// </summary>
        /// <param name="dbParameter">The name of a parameter in the underlying database.</param>
        /// <returns>The name of the associated business entity property.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The repository calls this only while handling a validation error, passing the name
            // before the colon in the message. For example, "lastUpdatedOn" returns
            // "LastUpdatedOn".
            switch (dbParameter)
            {
                case "active": return "Active";
                // This case has no counterpart in the insert factory's mapper, where the key is an
                // output parameter.
                case "clientExportFormatID": return "ClientExportFormatID";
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
                    // An unknown name throws ArgumentException, which then leaves
                    // HandleSqlException in place of the validation exception.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}

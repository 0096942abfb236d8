namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data.Common;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// A factory for constructing application data calls.
    /// </summary>
    internal sealed class ImportExportInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<ImportExport>
    {
        /// <summary>
        /// Constructs the application stored procedure DbCommand class for inserting an object.
        /// </summary>
        /// <param name="database">An initialized Database object which can be used to create commands.</param>
        /// <param name="newImportExport">The entity to be inserted into the database.</param>
        /// <returns>A DbCommand which is used to perform the intended operation.</returns>
        DbCommand IInsertFactory<ImportExport>.ConstructInsertCommand(Database database, ImportExport newImportExport)
        {
            // The interface members are implemented explicitly, so they are reached only through
            // IInsertFactory or IDbToBusinessEntityNameMapper.
            DbCommand cmd = database.GetStoredProcCommand("CreateImportExport");
            // importExportID is an output parameter added before the inputs. The ImportExportID
            // passed in is the size argument of AddOutParameter, not a value sent to the
            // procedure.
            database.AddOutParameter(cmd, "importExportID", System.Data.DbType.Int32, newImportExport.ImportExportID);
            // A null value still adds the parameter, with no value.
            if (newImportExport.FileName == null)
            {
                database.AddInParameter(cmd, "fileName", System.Data.DbType.String);
            }
            else
            {
                database.AddInParameter(cmd, "fileName", System.Data.DbType.String, newImportExport.FileName);
            }

            if (newImportExport.FilePath == null)
            {
                database.AddInParameter(cmd, "filePath", System.Data.DbType.String);
            }
            else
            {
                database.AddInParameter(cmd, "filePath", System.Data.DbType.String, newImportExport.FilePath);
            }

            if (newImportExport.Name == null)
            {
                database.AddInParameter(cmd, "name", System.Data.DbType.String);
            }
            else
            {
                database.AddInParameter(cmd, "name", System.Data.DbType.String, newImportExport.Name);
            }

            // Header is sent without a null check.
            database.AddInParameter(cmd, "header", System.Data.DbType.Boolean, newImportExport.Header);

            if (newImportExport.DataTemplate == null)
            {
                database.AddInParameter(cmd, "dataTemplate", System.Data.DbType.String);
            }
            else
            {
                database.AddInParameter(cmd, "dataTemplate", System.Data.DbType.String, newImportExport.DataTemplate);
            }

            if (newImportExport.CreatedBy == null)
            {
                database.AddInParameter(cmd, "createdBy", System.Data.DbType.String);
            }
            else
            {
                database.AddInParameter(cmd, "createdBy", System.Data.DbType.String, newImportExport.CreatedBy);
            }

            // The comparison with null shows that CreatedOn is nullable, so null becomes a
            // parameter with no value.
            if (newImportExport.CreatedOn == null)
            {
                database.AddInParameter(cmd, "createdOn", System.Data.DbType.DateTime);
            }
            else
            {
                database.AddInParameter(cmd, "createdOn", System.Data.DbType.DateTime, newImportExport.CreatedOn);
            }

            if (newImportExport.LastUpdatedBy == null)
            {
                database.AddInParameter(cmd, "lastUpdatedBy", System.Data.DbType.String);
            }
            else
            {
                database.AddInParameter(cmd, "lastUpdatedBy", System.Data.DbType.String, newImportExport.LastUpdatedBy);
            }

            if (newImportExport.LastUpdatedOn == null)
            {
                database.AddInParameter(cmd, "lastUpdatedOn", System.Data.DbType.DateTime);
            }
            else
            {
                database.AddInParameter(cmd, "lastUpdatedOn", System.Data.DbType.DateTime, newImportExport.LastUpdatedOn);
            }

            // LocationID is sent without a null check.
            database.AddInParameter(cmd, "locationID", System.Data.DbType.Int32, newImportExport.LocationID);

            return cmd;
        }

        /// <summary>
        /// Updates the business entity with its new identity
        /// </summary>
        /// <param name="database">An initialized Database object which can be used to create commands</param>
        /// <param name="command">The command object which was passed to the repository for execution</param>
        /// <param name="domainObject">The domain object to update</param>
        void IInsertFactory<ImportExport>.SetNewID(Database database, DbCommand command, ImportExport domainObject)
        {
            // The direct cast to int throws if CreateImportExport leaves the output as DBNull.
            int newID = (int)database.GetParameterValue(command, "importExportID");
            // The new ID is written back to the instance the caller passed to Add.
            domainObject.ImportExportID = newID;
        }

        /// <summary>
        /// Maps the name of a DbParameter to a business entity property.
        /// </summary>
        /// <param name="dbParameter">The name of the DbParameter to map from.</param>
        /// <returns>The name of the BusinessEntity property the DbParameter maps to.</returns>
        /// <exception cref="System.ArgumentException">Thrown when a mapping for the provided DbParameter name cannot be resolved.</exception>
        string IDbToBusinessEntityNameMapper.MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Keys are the parameter names used in procedure validation messages. Values are
            // ImportExport property names.
            switch (dbParameter)
            {
                case "importExportID":
                    return "ImportExportID";
                case "fileName":
                    return "FileName";
                case "filePath":
                    return "FilePath";
                case "name":
                    return "Name";
                case "header":
                    return "Header";
                case "dataTemplate":
                    return "DataTemplate";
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
                default:
                    // Unknown names throw ArgumentException with the resource message.
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}

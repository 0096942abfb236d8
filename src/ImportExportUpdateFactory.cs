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
    internal class ImportExportUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<ImportExport>
    {
        /// <summary>
        /// Constructs the application stored procedure DbCommand class for updating an object
        /// </summary>
        /// <param name="db">An initialized Database object which can be used to create commands</param>
        /// <param name="importExport">The Import Export to be updated in the database</param>
        /// <returns>A DbCommand which is used to perform the intended operation</returns>
        public DbCommand ConstructUpdateCommand(Database db, ImportExport importExport)
        {
            // Parameter names must match the UpdateImportExport procedure and the names in the
            // mapper below.
            DbCommand cmd = db.GetStoredProcCommand("UpdateImportExport");
            // The ID picks the row to update and is sent even when it is zero.
            db.AddInParameter(cmd, "importExportID", System.Data.DbType.Int32, importExport.ImportExportID);
            // A null property adds the parameter with no value, so the procedure still gets every
            // parameter it expects.
            if (importExport.FileName == null)
            {
                db.AddInParameter(cmd, "fileName", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "fileName", System.Data.DbType.String, importExport.FileName);
            }

            if (importExport.FilePath == null)
            {
                db.AddInParameter(cmd, "filePath", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "filePath", System.Data.DbType.String, importExport.FilePath);
            }

            if (importExport.Name == null)
            {
                db.AddInParameter(cmd, "name", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "name", System.Data.DbType.String, importExport.Name);
            }

            // Header is sent as it stands, with no null check.
            db.AddInParameter(cmd, "header", System.Data.DbType.Boolean, importExport.Header);
            if (importExport.DataTemplate == null)
            {
                db.AddInParameter(cmd, "dataTemplate", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "dataTemplate", System.Data.DbType.String, importExport.DataTemplate);
            }

            if (importExport.CreatedBy == null)
            {
                db.AddInParameter(cmd, "createdBy", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "createdBy", System.Data.DbType.String, importExport.CreatedBy);
            }

            // The comparison with null shows that CreatedOn is nullable, so null becomes a
            // parameter with no value.
            if (importExport.CreatedOn == null)
            {
                db.AddInParameter(cmd, "createdOn", System.Data.DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "createdOn", System.Data.DbType.DateTime, importExport.CreatedOn);
            }

            if (importExport.LastUpdatedBy == null)
            {
                db.AddInParameter(cmd, "lastUpdatedBy", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "lastUpdatedBy", System.Data.DbType.String, importExport.LastUpdatedBy);
            }

            // The Save summary says the LastUpdatedOn sent here is compared with the stored value
            // to check concurrency.
            if (importExport.LastUpdatedOn == null)
            {
                db.AddInParameter(cmd, "lastUpdatedOn", System.Data.DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "lastUpdatedOn", System.Data.DbType.DateTime, importExport.LastUpdatedOn);
            }

            // LocationID is sent without a null check.
            db.AddInParameter(cmd, "locationID", System.Data.DbType.Int32, importExport.LocationID);

            return cmd;
        }

        /// <summary>
        /// Maps the name of a DbParameter to a business entity property
        /// </summary>
        /// <param name="dbParameter">The name of the DbParameter to map from</param>
        /// <returns>The name of the BusinessEntity property the DbParameter maps to</returns>
        /// <exception cref="System.ArgumentException">Thrown when a mapping for the provided DbParameter name cannot be resolved</exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Keys are the parameter names that appear before the colon in procedure validation
            // messages. Values are ImportExport property names.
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
                    // An unknown name throws ArgumentException, which replaces the validation
                    // exception the caller would otherwise get.
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}

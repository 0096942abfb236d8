/*
 * Builds the stored-procedure command that inserts a ReportExportTemplate row, then copies the
 * generated id back onto the entity. ConstructInsertCommand adds an input parameter for each
 * writable property and an Int32 output parameter for the id. The caller must execute that command
 * before SetNewID can read the output value into ReportExportTemplateID.
 * MapDbParameterToBusinessEntityProperty translates the command's parameter names into property
 * names, so a database validation error can be tied to the right property.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;

    internal class ReportExportTemplateInsertFactory : IDbToBusinessEntityNameMapper,
    IInsertFactory<ReportExportTemplate>
    {
        /// <summary>
        /// Holds no state; each call builds a fresh command from the entity passed in.
        /// </summary>
        public ReportExportTemplateInsertFactory()
        {
        }
        #region IInsertFactory<ReportExportTemplate> Members

        /// <summary>
        /// Create a new report export template database record.
        /// </summary>
        /// <param name="db">The database</param>
        /// <param name="domainObj">Domain entity for table row to be created.</param>
        /// <returns>The DBCommand.</returns>
        public DbCommand ConstructInsertCommand(Database db, ReportExportTemplate domainObj)
        {
            // The command is only built here; running it is left to the caller.
            var command = db.GetStoredProcCommand("InsertReportExportTemplate");

            // Each nullable property follows this pattern: with no value, the parameter is added
            // without one; otherwise the property's value is attached.
            if (domainObj.ReportExportTemplateName == null)
            {
                db.AddInParameter(command, "reportExportTemplateName", DbType.String);
            }
            else { db.AddInParameter(command, "reportExportTemplateName", DbType.String, domainObj.ReportExportTemplateName); }

            if (domainObj.ReportExportTemplateDescription == null)
            {
                db.AddInParameter(command, "reportExportTemplateDescription", DbType.String);
            }
            else { db.AddInParameter(command, "reportExportTemplateDescription", DbType.String, domainObj.ReportExportTemplateDescription); }

            // The type id and location id are added without a null check, so their current values
            // are always sent.
            db.AddInParameter(command, "reportExportTemplateTypeID", DbType.Int32, domainObj.ReportExportTemplateTypeID);
            db.AddInParameter(command, "locationID", DbType.Int32, domainObj.LocationID);            

            if (domainObj.FileType == null)
            {
                db.AddInParameter(command, "fileType", DbType.String);
            }
            else { db.AddInParameter(command, "fileType", DbType.String, domainObj.FileType); }

            if (domainObj.SchemaXML == null)
            {
                // schemaXML is typed as DbType.Xml, so the provider sends it as XML rather than
                // plain text.
                db.AddInParameter(command, "schemaXML", DbType.Xml);
            }
            else { db.AddInParameter(command, "schemaXML", DbType.Xml, domainObj.SchemaXML); }

            // A null template file gets a plain binary parameter. Otherwise AddParameter is used
            // with size -1, which SQL Server treats as varbinary(max) so files of any length fit;
            // the parameter is marked nullable, with zero precision and scale.
            if (domainObj.TemplateFile == null)
            {
                db.AddInParameter(command, "templateFile", DbType.Binary);
            }
            else { db.AddParameter(command, "templateFile", DbType.Binary, -1, ParameterDirection.Input, true, 0, 0, null, DataRowVersion.Default, domainObj.TemplateFile); }
            
            if (domainObj.LastUpdatedOn == null)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else { db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, domainObj.LastUpdatedOn); }

            if (domainObj.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else { db.AddInParameter(command, "lastUpdatedBy", DbType.String, domainObj.LastUpdatedBy); }

            if (domainObj.CreatedOn == null)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else { db.AddInParameter(command, "createdOn", DbType.DateTime, domainObj.CreatedOn); }

            if (domainObj.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else { db.AddInParameter(command, "createdBy", DbType.String, domainObj.CreatedBy); }

            if (domainObj.Flags == null)
            {
                db.AddInParameter(command, "flags", DbType.Int32);
            }
            else { db.AddInParameter(command, "flags", DbType.Int32, domainObj.Flags); }

            // The id is an output parameter: the procedure fills it, and SetNewID reads it back
            // after execution.
            db.AddOutParameter(command, "reportExportTemplateID", DbType.Int32, domainObj.ReportExportTemplateID);

            return command;
        }

        /// <summary>
        /// Set the new entity ReportExportTemplateID.
        /// </summary>
        /// <param name="db">The database</param>
        /// <param name="command">The database command.</param>
        /// <param name="domainObj">Domain entity for table row to be created.</param>
        public void SetNewID(Database db, DbCommand command, ReportExportTemplate domainObj)
        {
            // Must run after the command executes, since the output value exists only then. The
            // (int) unboxing throws InvalidCastException if the procedure leaves the output NULL.
            int ID = (int)db.GetParameterValue(command, "reportExportTemplateID");
            domainObj.ReportExportTemplateID = ID;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Used when a database error names a parameter. Camel-case names from the command map to
        /// the entity's Pascal-case property names, and any other name throws ArgumentException.
        /// The output reportExportTemplateID has no entry here.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "reportExportTemplateName":
                    return "ReportExportTemplateName";
                case "reportExportTemplateDescription":
                    return "ReportExportTemplateDescription";
                case "reportExportTemplateTypeID":
                    return "ReportExportTemplateTypeID";
                case "locationID":
                    return "LocationID";
                case "fileType":
                    return "FileType";
                case "schemaXML":
                    return "SchemaXML";
                case "templateFile":
                    return "TemplateFile";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "flags":
                    return "Flags";
                default:
                    throw new ArgumentException(
                                  string.Format(
                                        CultureInfo.CurrentCulture,
                                        Generic.GenericResources.InvalidParameterName
                                        ),
                                  dbParameter);
            }
        }

        #endregion
    }
}

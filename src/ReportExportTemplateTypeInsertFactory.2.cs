/*
 * Builds the stored-procedure command that inserts a ReportExportTemplateType row, then copies the
 * generated id back onto the entity. ConstructInsertCommand adds one input parameter per writable
 * property and an Int32 output parameter for the id. The command must run before SetNewID reads
 * that output into ReportExportTemplateTypeID. MapDbParameterToBusinessEntityProperty turns
 * camel-case parameter names into property names for error reporting.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;

    internal class ReportExportTemplateTypeInsertFactory : IDbToBusinessEntityNameMapper,
    IInsertFactory<ReportExportTemplateType>
    {
        /// <summary>
        /// Keeps no fields, so every command depends only on the entity passed to
        /// ConstructInsertCommand.
        /// </summary>
        public ReportExportTemplateTypeInsertFactory()
        {
        }
        #region IInsertFactory<ReportExportTemplateType> Members

        /// <summary>
        /// Create a new report export template type database record.
        /// </summary>
        /// <param name="db">The database</param>
        /// <param name="domainObj">Domain entity for table row to be created.</param>
        /// <returns>The DBCommand.</returns>
        public DbCommand ConstructInsertCommand(Database db, ReportExportTemplateType domainObj)
        {
            // Only builds the command; the caller runs it.
            var command = db.GetStoredProcCommand("InsertReportExportTemplateType");

            // Nullable properties all follow this shape: no value means the parameter is added
            // without one; otherwise the value is attached.
            if (domainObj.ReportExportTemplateTypeName == null)
            {
                db.AddInParameter(command, "ReportExportTemplateTypeName", DbType.String);
            }
            else { db.AddInParameter(command, "ReportExportTemplateTypeName", DbType.String, domainObj.ReportExportTemplateTypeName); }

            if (domainObj.ReportExportTemplateTypeDescription == null)
            {
                db.AddInParameter(command, "ReportExportTemplateTypeDescription", DbType.String);
            }
            else { db.AddInParameter(command, "ReportExportTemplateTypeDescription", DbType.String, domainObj.ReportExportTemplateTypeDescription); }

            // LocationID is added with no null check, so its current value is always sent.
            db.AddInParameter(command, "LocationID", DbType.Int32, domainObj.LocationID);

            // Audit dates and names are taken from the entity as they stand; this method does not
            // fill in the current time or user.
            if (domainObj.LastUpdatedOn == null)
            {
                db.AddInParameter(command, "LastUpdatedOn", DbType.DateTime);
            }
            else { db.AddInParameter(command, "LastUpdatedOn", DbType.DateTime, domainObj.LastUpdatedOn); }

            if (domainObj.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "LastUpdatedBy", DbType.String);
            }
            else { db.AddInParameter(command, "LastUpdatedBy", DbType.String, domainObj.LastUpdatedBy); }

            if (domainObj.CreatedOn == null)
            {
                db.AddInParameter(command, "CreatedOn", DbType.DateTime);
            }
            else { db.AddInParameter(command, "CreatedOn", DbType.DateTime, domainObj.CreatedOn); }

            if (domainObj.CreatedBy == null)
            {
                db.AddInParameter(command, "CreatedBy", DbType.String);
            }
            else { db.AddInParameter(command, "CreatedBy", DbType.String, domainObj.CreatedBy); }

            if (domainObj.Flags == null)
            {
                db.AddInParameter(command, "Flags", DbType.Int32);
            }
            else { db.AddInParameter(command, "Flags", DbType.Int32, domainObj.Flags); }

            // The output parameter receives the id the procedure generates; whatever the entity
            // holds now is not used as the new id.
            db.AddOutParameter(command, "ReportExportTemplateTypeID", DbType.Int32, domainObj.ReportExportTemplateTypeID);

            return command;
        }

        /// <summary>
        /// Set the new entity ReportExportTemplateTypeID.
        /// </summary>
        /// <param name="db">The database</param>
        /// <param name="command">The database command.</param>
        /// <param name="domainObj">Domain entity for table row to be created.</param>
        public void SetNewID(Database db, DbCommand command, ReportExportTemplateType domainObj)
        {
            // Valid only after execution. If the procedure leaves the output NULL, the (int)
            // unboxing throws InvalidCastException and the entity keeps its old id.
            int ID = (int)db.GetParameterValue(command, "ReportExportTemplateTypeID");
            domainObj.ReportExportTemplateTypeID = ID;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps camel-case names, as a database error message would give them, to Pascal-case
        /// property names; for example, 'locationID' yields 'LocationID'. Any other name throws
        /// ArgumentException with that name as ParamName.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "reportExportTemplateTypeID":
                    return "ReportExportTemplateTypeID";
                case "reportExportTemplateTypeName":
                    return "ReportExportTemplateTypeName";
                case "reportExportTemplateTypeDescription":
                    return "ReportExportTemplateTypeDescription";
                case "locationID":
                    return "LocationID";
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

/*
 * Builds the insert command for an SQCChartType and, once that command has run, copies the
 * generated key back onto the entity. It also maps the procedure's parameter names back to
 * property names. SQCChartTypeRepository.Add hands an instance of this class to the base Add, and
 * HandleSqlException in that repository uses it as the mapper when the procedure raises a
 * validation error.
 */
#pragma warning disable SA1600
using System;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class SQCChartTypeInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<SQCChartType>
    {
        public SQCChartTypeInsertFactory()
        {
        }

        /// <summary>
        /// Adds six input parameters in a fixed order, then the output key. SQCChartTypeID is never
        /// sent as an input, so the new key reaches the entity only through the output parameter.
        /// </summary>
        public System.Data.Common.DbCommand ConstructInsertCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, BraveNor.LIMS.DAL.BusinessEntities.SQCChartType sQCChartType)
        {
            System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("InsertSQCChartType");
            // For a null property, the overload with no value is used, so the parameter is still
            // declared. The null checks on Flags, CreatedOn and LastUpdatedOn show that these
            // properties are nullable.
            if (sQCChartType.Name == null) {
                db.AddInParameter(dbCommand, "name", System.Data.DbType.String);
            } else {
                db.AddInParameter(dbCommand, "name", System.Data.DbType.String, sQCChartType.Name);
            }

            if (sQCChartType.Flags == null) {
                db.AddInParameter(dbCommand, "flags", System.Data.DbType.Int32);
            } else {
                db.AddInParameter(dbCommand, "flags", System.Data.DbType.Int32, sQCChartType.Flags);
            }

            if (sQCChartType.CreatedOn == null) {
                db.AddInParameter(dbCommand, "createdOn", System.Data.DbType.DateTime);
            } else {
                db.AddInParameter(dbCommand, "createdOn", System.Data.DbType.DateTime, sQCChartType.CreatedOn);
            }

            if (sQCChartType.CreatedBy == null) {
                db.AddInParameter(dbCommand, "createdBy", System.Data.DbType.String);
            } else {
                db.AddInParameter(dbCommand, "createdBy", System.Data.DbType.String, sQCChartType.CreatedBy);
            }

            if (sQCChartType.LastUpdatedOn == null) {
                db.AddInParameter(dbCommand, "lastUpdatedOn", System.Data.DbType.DateTime);
            } else {
                db.AddInParameter(dbCommand, "lastUpdatedOn", System.Data.DbType.DateTime, sQCChartType.LastUpdatedOn);
            }

            if (sQCChartType.LastUpdatedBy == null) {
                db.AddInParameter(dbCommand, "lastUpdatedBy", System.Data.DbType.String);
            } else {
                db.AddInParameter(dbCommand, "lastUpdatedBy", System.Data.DbType.String, sQCChartType.LastUpdatedBy);
            }

            // Size 4 matches the byte width of an Int32.
            db.AddOutParameter(dbCommand, "sQCChartTypeID", System.Data.DbType.Int32, 4);
            return dbCommand;
        }

        /// <summary>
        /// Must be called after the insert command has executed, so that the output parameter holds
        /// the new key. The direct (int) cast unboxes the value: a null value throws
        /// NullReferenceException and a DBNull value throws InvalidCastException.
        /// </summary>
        public void SetNewID(Microsoft.Practices.EnterpriseLibrary.Data.Database db, System.Data.Common.DbCommand command, BraveNor.LIMS.DAL.BusinessEntities.SQCChartType sQCChartType)
        {
            int value = (int)db.GetParameterValue(command, "SQCChartTypeID");
            sQCChartType.SQCChartTypeID = value;
        }

        /// <summary>
        /// Returns the property for a camel-case parameter name. An unmatched name leaves the
        /// switch and reaches the throw below. For example, "Name" with a capital N throws, because
        /// the matching is case-sensitive.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "sQCChartTypeID":
                    return "SQCChartTypeID";
                case "name":
                    return "Name";
                case "flags":
                    return "Flags";
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
            }

            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
 }

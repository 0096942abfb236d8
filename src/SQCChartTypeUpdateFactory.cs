/*
 * Builds the update command for an existing SQCChartType, sending its key together with all six
 * other columns. It also maps the procedure's parameter names back to property names, so that
 * SQCChartTypeRepository.HandleSqlException can report a validation error against a property.
 * SQCChartTypeRepository.Save creates a new instance on each call and hands it to the base Save.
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
    internal class SQCChartTypeUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<SQCChartType>
    {
        public SQCChartTypeUpdateFactory()
        {
        }

        /// <summary>
        /// Adds the key first as a plain input and does not check it here, so whichever row the
        /// value identifies is left to the procedure to find.
        /// </summary>
        public System.Data.Common.DbCommand ConstructUpdateCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, BraveNor.LIMS.DAL.BusinessEntities.SQCChartType sQCChartType)
        {
            System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("UpdateSQCChartType");

            db.AddInParameter(dbCommand, "sQCChartTypeID", System.Data.DbType.Int32, sQCChartType.SQCChartTypeID);

            // For a null property, the overload with no value is used, so the parameter list is
            // the same as for a fully populated entity. CreatedOn and CreatedBy are sent on every
            // update, like the other columns.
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

            // Unlike the insert factory, this adds no output parameter, and building the command
            // leaves the entity unchanged.
            return dbCommand;
        }

        /// <summary>
        /// Uses the same camel-case names as the insert factory, since both commands share these
        /// parameter names. Matching is case-sensitive, and an unknown name reaches the throw
        /// below.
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

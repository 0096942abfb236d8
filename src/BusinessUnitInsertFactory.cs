/*
 * Turns a BusinessUnit into an InsertBusinessUnit stored-procedure command, with one input
 * parameter per entity field. It also translates those parameter names back into entity property
 * names. BusinessUnitRepository.Add passes a single instance both to the base Add and, when a
 * SqlException occurs, to HandleSqlException. That lets a validation error that the procedure
 * raises as "parameterName:text" be reported against the matching BusinessUnit property.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class BusinessUnitInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<BusinessUnit>
    {
        public BusinessUnitInsertFactory() { }

        /// <summary>
        /// The result depends only on the entity's current field values. Each nullable field is
        /// bound either to its value or to DBNull, and LocationID is bound last without that check.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, BusinessUnit businessUnit)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("InsertBusinessUnit");

            // ADO.NET treats a parameter whose Value is null as not supplied. So every field that
            // is null here is sent as DBNull.Value, and the procedure receives an explicit SQL
            // NULL for it.
            if (businessUnit.Active == null)
            {
                db.AddInParameter(dbCommand, "active", System.Data.DbType.Boolean, DBNull.Value);
            }
            else
            {
                // Active is a nullable bool, so a set value is passed boxed as a plain bool, true
                // or false.
                db.AddInParameter(dbCommand, "active", System.Data.DbType.Boolean, businessUnit.Active);
            }
            if (businessUnit.BusinessUnitDescription == null)
            {
                db.AddInParameter(dbCommand, "businessUnitDescription", System.Data.DbType.String, DBNull.Value);
            }
            else
            {
                db.AddInParameter(dbCommand, "businessUnitDescription", System.Data.DbType.String, businessUnit.BusinessUnitDescription);
            }
            if (businessUnit.BusinessUnitName == null)
            {
                db.AddInParameter(dbCommand, "businessUnitName", System.Data.DbType.String, DBNull.Value);
            }
            else
            {
                db.AddInParameter(dbCommand, "businessUnitName", System.Data.DbType.String, businessUnit.BusinessUnitName);
            }
            if (businessUnit.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", System.Data.DbType.String, DBNull.Value);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", System.Data.DbType.String, businessUnit.CreatedBy);
            }
            // The two date fields follow the same pattern, bound as DbType.DateTime.
            if (businessUnit.CreatedOn == null)
            {
                db.AddInParameter(dbCommand, "createdOn", System.Data.DbType.DateTime, DBNull.Value);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", System.Data.DbType.DateTime, businessUnit.CreatedOn);
            }
            if (businessUnit.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", System.Data.DbType.String, DBNull.Value);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", System.Data.DbType.String, businessUnit.LastUpdatedBy);
            }
            if (businessUnit.LastUpdatedOn == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", System.Data.DbType.DateTime, DBNull.Value);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", System.Data.DbType.DateTime, businessUnit.LastUpdatedOn);
            }

            // LocationID gets no null check and is bound as Int32 with whatever value the entity
            // holds.
            db.AddInParameter(dbCommand, "locationID", System.Data.DbType.Int32, businessUnit.LocationID);

            return dbCommand;
        }

        public void SetNewID(Database db, System.Data.Common.DbCommand command, BraveNor.LIMS.DAL.BusinessEntities.BusinessUnit businessUnit)
        {
        }

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Used by HandleSqlException to turn the first segment of a validation message into a
        /// property name. For example, "createdOn:..." becomes "CreatedOn". An unknown name throws
        /// ArgumentException, and that exception then propagates in place of the repository's
        /// validation exception.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "active":
                    return "Active";
                case "businessUnitDescription":
                    return "BusinessUnitDescription";
                case "businessUnitName":
                    return "BusinessUnitName";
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
                    throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}

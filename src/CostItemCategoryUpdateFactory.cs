/*
 * Builds the UpdateCostItemCategory stored procedure call used by CostItemCategoryRepository.Save,
 * which passes this factory and the entity to the base Save. Every entity field becomes an input
 * parameter, including the key and the created fields, so whatever the entity holds for each field
 * is sent. When the call raises a SqlException, HandleSqlException uses this object to turn the
 * procedure's parameter name into a property name.
 */
using System;
using System.Globalization;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region class CostItemCategoryUpdateFactory
    class CostItemCategoryUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<CostItemCategory>
    {
    #region IUpdateFactory_CostItemCategory Members

        /// <summary>
        /// Parameter names are lower camel case. They must match the procedure's own names and also
        /// the cases of the mapper below.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, CostItemCategory costItemCategory)
        {

            DbCommand dbCommand = db.GetStoredProcCommand("UpdateCostItemCategory");

            // A null field is added without a value and a set field is added with its value. This
            // choice repeats for each nullable field below.
            if (costItemCategory.Active == null)
            {
                db.AddInParameter(dbCommand, "active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(dbCommand, "active", DbType.Boolean, costItemCategory.Active);
            }

            if (costItemCategory.CostItemCategoryCode == null)
            {
                db.AddInParameter(dbCommand, "costItemCategoryCode", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "costItemCategoryCode", DbType.String, costItemCategory.CostItemCategoryCode);
            }

            if (costItemCategory.CostItemCategoryDesc == null)
            {
                db.AddInParameter(dbCommand, "costItemCategoryDesc", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "costItemCategoryDesc", DbType.String, costItemCategory.CostItemCategoryDesc);
            }

            // Unlike in the insert, the key goes in as an input: it selects the row and is not
            // read back. It is added with no null branch, so it is sent on every call.
            db.AddInParameter(dbCommand, "costItemCategoryID", DbType.Int32, costItemCategory.CostItemCategoryID);

            if (costItemCategory.Flags == null)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, costItemCategory.Flags);
            }

            if (costItemCategory.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, costItemCategory.CreatedBy);
            }

            // The created and last-updated values are sent as the entity holds them, and nothing
            // here stamps the current time.
            if (costItemCategory.CreatedOn == null)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, costItemCategory.CreatedOn);
            }

            if (costItemCategory.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, costItemCategory.LastUpdatedBy);
            }

            if (costItemCategory.LastUpdatedOn == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, costItemCategory.LastUpdatedOn);
            }

            return dbCommand;
        }

        #endregion


        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Covers all nine parameters added above, including costItemCategoryID. For example, a
        /// validation error message beginning with lastUpdatedBy: is attached to LastUpdatedBy. A
        /// name with different casing, such as LastUpdatedBy, falls to the default and throws
        /// ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "active":
                    return "Active";
                case "costItemCategoryCode":
                    return "CostItemCategoryCode";
                case "costItemCategoryDesc":
                    return "CostItemCategoryDesc";
                case "costItemCategoryID":
                    return "CostItemCategoryID";
                case "flags":
                    return "Flags";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }


        #endregion
    }
    #endregion
}

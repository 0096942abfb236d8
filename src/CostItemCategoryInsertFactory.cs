/*
 * Builds the InsertCostItemCategory stored procedure call from a CostItemCategory and writes the
 * new key back afterwards. CostItemCategoryRepository.Add hands this factory and the entity to the
 * base Add. ConstructInsertCommand produces the command, and SetNewID reads the output parameter
 * once the command has run. On a SqlException, the same object maps procedure parameter names to
 * property names for HandleSqlException.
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
    #region class CostItemCategoryInsertFactory
    sealed class CostItemCategoryInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<CostItemCategory>
    { 

    #region IInsertFactory_CostItemCategory Members

        public DbCommand ConstructInsertCommand(Database db, CostItemCategory costItemCategory)
        {
            
            // Each nullable field chooses between two overloads. Without a value the parameter is
            // added with no value given, and otherwise it carries the field's value. The same
            // choice repeats for every field below except the key.
            DbCommand dbCommand = db.GetStoredProcCommand("InsertCostItemCategory");            if (costItemCategory.Active == null)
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

            // The key is an output parameter rather than an input: the procedure fills it, and
            // SetNewID reads it back by this same name after execution.
            db.AddOutParameter(dbCommand, "costItemCategoryID", DbType.Int32, costItemCategory.CostItemCategoryID);

            if (costItemCategory.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, costItemCategory.CreatedBy);
            }

            if (costItemCategory.Flags == null)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, costItemCategory.Flags);
            }

            // The created and last-updated values are sent as the entity holds them, and nothing
            // here fills in the current time.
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

        /// <summary>
        /// This is only valid after the insert command has executed. The (int) cast unboxes the
        /// output value, so a DBNull or non-Int32 value there throws InvalidCastException instead
        /// of setting the key.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, CostItemCategory costItemCategory)
        {
            int costItemCategoryID = (int)db.GetParameterValue(command, "costItemCategoryID");
            costItemCategory.CostItemCategoryID = costItemCategoryID;
        }

        #endregion


        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps the lower-camel parameter names used above to the PascalCase entity properties. For
        /// example, a validation error message beginning with flags: is reported against Flags.
        /// costItemCategoryID has no case here, so an error naming it throws ArgumentException like
        /// any unknown name.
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

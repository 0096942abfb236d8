using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
        /// <summary>
        /// Class that constructs the DbCommand object required to update a CategoryItem to the database. 
        /// </summary>
        internal class CategoryItemUpdateFactory : IUpdateFactory<CategoryItem>
        {
                /// <summary>
                /// Constructs a DbCommand object that can be used to update a CategoryItem to the database.
                /// </summary>
                /// <param name="db">Database object that knows how to create a DbCommand object </param>
                /// <param name="categoryItem">CategoryItem business entity that is to be updated to the database</param>
                /// <returns>DbCommand that can be used for updating the CategoryItem business entity to the database</returns>
                public System.Data.Common.DbCommand ConstructUpdateCommand(Database db, BraveNor.LIMS.DAL.BusinessEntities.CategoryItem categoryItem)
                {
                        // Binds parameters by name to UpdateCategoryItem; categoryItemID picks the
                        // row to update.
                        DbCommand cmd = db.GetStoredProcCommand("UpdateCategoryItem");

                        db.AddInParameter(cmd, "categoryItemID", System.Data.DbType.Int32, categoryItem.CategoryItemID);
                        db.AddInParameter(cmd, "categoryID", System.Data.DbType.Int32, categoryItem.CategoryID);
                        // Null strings and empty dates are sent as NULL and are not left out.
                        if (categoryItem.BelongTo == null)
                                db.AddInParameter(cmd, "belongTo", System.Data.DbType.String);
                        else
                                db.AddInParameter(cmd, "belongTo", System.Data.DbType.String, categoryItem.BelongTo);
                        if (categoryItem.RecordID == null)
                                db.AddInParameter(cmd, "recordID", System.Data.DbType.String);
                        else
                                db.AddInParameter(cmd, "recordID", System.Data.DbType.String, categoryItem.RecordID);
                        if (!categoryItem.CreatedOn.HasValue)
                                db.AddInParameter(cmd, "createdOn", System.Data.DbType.DateTime);
                        else
                                db.AddInParameter(cmd, "createdOn", System.Data.DbType.DateTime, categoryItem.CreatedOn);
                        if (categoryItem.CreatedBy == null)
                                db.AddInParameter(cmd, "createdBy", System.Data.DbType.String);
                        else
                                db.AddInParameter(cmd, "createdBy", System.Data.DbType.String, categoryItem.CreatedBy);
                        if (!categoryItem.LastUpdatedOn.HasValue)
                                db.AddInParameter(cmd, "lastUpdatedOn", System.Data.DbType.DateTime);
                        else
                                db.AddInParameter(cmd, "lastUpdatedOn", System.Data.DbType.DateTime, categoryItem.LastUpdatedOn);
                        // Audit fields are sent as they are, so the caller has to set
                        // LastUpdatedOn and LastUpdatedBy before calling Save.
                        if (categoryItem.LastUpdatedBy == null)
                                db.AddInParameter(cmd, "lastUpdatedBy", System.Data.DbType.String);
                        else
                                db.AddInParameter(cmd, "lastUpdatedBy", System.Data.DbType.String, categoryItem.LastUpdatedBy);

                        return cmd;
                }

                /// <summary>
                /// Maps from database parameters to CategoryItem business entity properties.
                /// </summary>
                /// <param name="dbParameter">The database parameter name to find the associated CategoryItem business entity property name for.</param>
                /// <returns>The CategoryItem business entity property name that is mapped from the database parameter.</returns>
                public string MapDbParameterToBusinessEntityProperty(string dbParameter)
                {
                        // Uses the same names as the insert mapper, so validation errors from
                        // update and insert are mapped the same way.
                        switch (dbParameter)
                        {
                                case "categoryItemID":
                                        return "CategoryItemID";
                                case "categoryID":
                                        return "CategoryID";
                                case "belongTo":
                                        return "BelongTo";
                                case "recordID":
                                        return "RecordID";
                                case "createdOn":
                                        return "CreatedOn";
                                case "createdBy":
                                        return "CreatedBy";
                                case "lastUpdatedOn":
                                        return "LastUpdatedOn";
                                case "lastUpdatedBy":
                                        return "LastUpdatedBy";
                                default:
                                        throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
                        }
                }
        }
}

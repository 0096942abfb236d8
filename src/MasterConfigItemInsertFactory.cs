/*
 * Builds the InsertMasterConfigItem command from a MasterConfigItem, reads back the ID the
 * procedure assigns, and maps parameter names to property names for validation errors.
 * ConstructInsertCommand adds a fixed set of fifteen inputs, each with or without a value, plus
 * one output. SetNewID must run only after that command has executed, because it copies the output
 * into the same item. The item's own MasterConfigItemID is never sent as an input.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class MasterConfigItemInsertFactory : IInsertFactory<MasterConfigItem>
    {
        public DbCommand ConstructInsertCommand(Database db, MasterConfigItem masterConfigItem)
        {
            // Each optional field follows one pattern: a reference type is tested for null, and a
            // nullable value type is tested with HasValue. The parameter is added with its value
            // when one is present and without a value otherwise. Either way the name is always
            // added, so the parameter list stays complete.
            DbCommand insertCommand = db.GetStoredProcCommand("InsertMasterConfigItem");

            if (masterConfigItem.Name != null)
            {
                db.AddInParameter(insertCommand, "name", DbType.String, masterConfigItem.Name);
            }
            else
            {
                db.AddInParameter(insertCommand, "name", DbType.String);
            }

            if (masterConfigItem.Description != null)
            {
                db.AddInParameter(insertCommand, "description", DbType.String, masterConfigItem.Description);
            }
            else
            {
                db.AddInParameter(insertCommand, "description", DbType.String);
            }

            if (masterConfigItem.MasterConfigTypeID.HasValue)
            {
                db.AddInParameter(insertCommand, "masterConfigTypeID", DbType.Int32, masterConfigItem.MasterConfigTypeID);
            }
            else
            {
                db.AddInParameter(insertCommand, "masterConfigTypeID", DbType.Int32);
            }

            if (masterConfigItem.MasterConfigDataCategory != null)
            {
                db.AddInParameter(insertCommand, "masterConfigDataCategory", DbType.String, masterConfigItem.MasterConfigDataCategory);
            }
            else
            {
                db.AddInParameter(insertCommand, "masterConfigDataCategory", DbType.String);
            }

            if (masterConfigItem.MasterConfigData != null)
            {
                db.AddInParameter(insertCommand, "masterConfigData", DbType.String, masterConfigItem.MasterConfigData);
            }
            else
            {
                db.AddInParameter(insertCommand, "masterConfigData", DbType.String);
            }

            if (masterConfigItem.MasterConfigDataType != null)
            {
                db.AddInParameter(insertCommand, "masterConfigDataType", DbType.String, masterConfigItem.MasterConfigDataType);
            }
            else
            {
                db.AddInParameter(insertCommand, "masterConfigDataType", DbType.String);
            }

             if (masterConfigItem.Active.HasValue)
             {
                 // Because HasValue was checked, boxing this nullable yields the underlying bool
                 // rather than null.
                 db.AddInParameter(insertCommand, "active", DbType.Boolean, masterConfigItem.Active);
             }
             else
             {
                 db.AddInParameter(insertCommand, "active", DbType.Boolean);
             }

             if (masterConfigItem.Flags.HasValue)
             {
                 db.AddInParameter(insertCommand, "flags", DbType.Int32, masterConfigItem.Flags);
             }
             else
             {
                 db.AddInParameter(insertCommand, "flags", DbType.Int32);
             }

             if (masterConfigItem.CreatedBy != null)
             {
                 db.AddInParameter(insertCommand, "createdBy", DbType.String, masterConfigItem.CreatedBy);
             }
             else
             {
                 db.AddInParameter(insertCommand, "createdBy", DbType.String);
             }

             // The audit timestamps are taken from the item, so whatever values the caller set are
             // passed through; none are computed here.
             if (masterConfigItem.CreatedOn.HasValue)
             {
                 db.AddInParameter(insertCommand, "createdOn", DbType.DateTime, masterConfigItem.CreatedOn);
             }
             else
             {
                 db.AddInParameter(insertCommand, "createdOn", DbType.DateTime);
             }

             if (masterConfigItem.LastUpdatedBy != null)
             {
                 db.AddInParameter(insertCommand, "lastUpdatedBy", DbType.String, masterConfigItem.LastUpdatedBy);
             }
             else
             {
                 db.AddInParameter(insertCommand, "lastUpdatedBy", DbType.String);
             }

             if (masterConfigItem.LastUpdatedOn.HasValue)
             {
                 db.AddInParameter(insertCommand, "lastUpdatedOn", DbType.DateTime, masterConfigItem.LastUpdatedOn);
             }
             else
             {
                 db.AddInParameter(insertCommand, "lastUpdatedOn", DbType.DateTime);
             }

             // LocationID and DivisionID skip the presence test used above and are passed straight
             // through, as Int32 and Int16.
             db.AddInParameter(insertCommand, "locationID", DbType.Int32, masterConfigItem.LocationID);

             db.AddInParameter(insertCommand, "divisionID", DbType.Int16, masterConfigItem.DivisionID);

            // The new ID comes back through this output parameter. Its size of 8 is the byte width
            // of an Int64.
            db.AddOutParameter(insertCommand, "masterConfigItemID", DbType.Int64, 8);

            return insertCommand;
        }

        /// <summary>
        /// Call only after the insert has executed. The output value is read from the same command
        /// object and written into the passed item, so the caller's instance gets its new ID. The
        /// direct cast expects an Int64, and a DBNull output would throw InvalidCastException.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, MasterConfigItem masterConfigItem)
        {
            Int64 masterConfigItemIDNewValue = (Int64)db.GetParameterValue(command, "MasterConfigItemID");
            masterConfigItem.MasterConfigItemID = masterConfigItemIDNewValue;
        }

        /// <summary>
        /// Covers every parameter the insert sends, including the output masterConfigItemID, so a
        /// validation error naming any of them maps to a property. For example, "createdOn" becomes
        /// "CreatedOn".
        /// </summary>
        public String MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "masterConfigItemID":
                    return "MasterConfigItemID";

                case "name":
                    return "Name";

                case "description":
                    return "Description";

                case "masterConfigTypeID":
                    return "MasterConfigTypeID";

                case "masterConfigDataCategory":
                    return "MasterConfigDataCategory";

                case "masterConfigData":
                    return "MasterConfigData";

                case "masterConfigDataType":
                    return "MasterConfigDataType";

                case "active":
                    return "Active";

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

                case "locationID":
                    return "LocationID";

                case "divisionID":
                    return "DivisionID";

                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}

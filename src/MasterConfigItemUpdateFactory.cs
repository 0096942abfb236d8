/*
 * Builds the UpdateMasterConfigItem stored-procedure command from a MasterConfigItem and maps the
 * command's parameter names back to property names. Every property becomes one input parameter,
 * fifteen in all. The identifier comes first, then twelve properties that each pass a null check,
 * then location and division without one. For each checked property both branches add a parameter
 * of the same name and DbType, so the command always carries the same parameter set and only the
 * value differs. The mapping switch must list exactly the names used here.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    using BraveNor.LIMS.DAL.DataAccess.Generic;

    /// <summary>
    /// <para>Constructs the MasterConfigItem database commands for Update actions. </para>
    /// </summary>
    internal class MasterConfigItemUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<MasterConfigItem>
    {

        #region Construct Command

        /// <summary>
        /// <para>Constructs a command for updating the given data, 
        /// such that it can be passed to the DbManager for execution. </para>
        /// </summary>
        /// <param name="db"><para>The database instance to use when constructing the command.</para></param>
        /// <param name="masterConfigItem"><para>The MasterConfigItem to update.</para></param>
        /// <returns><para>The constructed command.</para></returns>
        public DbCommand ConstructUpdateCommand(Database db, MasterConfigItem masterConfigItem)
        {
            // The command is only built, not run. Parameters are attached in the order below, and
            // each name must be one the mapping switch recognises.
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateMasterConfigItem");
            
            // The identifier is added without a null check and as Int64. This is the same width
            // the item read factory uses, with GetInt64, for this column.
            db.AddInParameter(dbCommand, "masterConfigItemID", DbType.Int64, masterConfigItem.MasterConfigItemID);
            
            
            // When Name is null, the overload that takes no value is used. The parameter is still
            // added under the same name and type, so the procedure receives the same list either
            // way.
            if (masterConfigItem.Name == null)
            {
                db.AddInParameter(dbCommand, "name", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "name", DbType.String, masterConfigItem.Name);
            }
            
            
            if (masterConfigItem.Description == null)
            {
                db.AddInParameter(dbCommand, "description", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "description", DbType.String, masterConfigItem.Description);
            }
            
            
            // MasterConfigTypeID is compared with null, so its type admits null. Its value goes
            // out as Int32, matching GetInt32 in the item read factory.
            if (masterConfigItem.MasterConfigTypeID == null)
            {
                db.AddInParameter(dbCommand, "masterConfigTypeID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "masterConfigTypeID", DbType.Int32, masterConfigItem.MasterConfigTypeID);
            }
            
            
            if (masterConfigItem.MasterConfigDataCategory == null)
            {
                db.AddInParameter(dbCommand, "masterConfigDataCategory", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "masterConfigDataCategory", DbType.String, masterConfigItem.MasterConfigDataCategory);
            }
            
            
            if (masterConfigItem.MasterConfigData == null)
            {
                db.AddInParameter(dbCommand, "masterConfigData", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "masterConfigData", DbType.String, masterConfigItem.MasterConfigData);
            }
            
            
            if (masterConfigItem.MasterConfigDataType == null)
            {
                db.AddInParameter(dbCommand, "masterConfigDataType", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "masterConfigDataType", DbType.String, masterConfigItem.MasterConfigDataType);
            }
            
            
            // Active follows the same pattern. A null Active adds the boolean parameter with no
            // value, and a set one passes true or false.
            if (masterConfigItem.Active == null)
            {
                db.AddInParameter(dbCommand, "active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(dbCommand, "active", DbType.Boolean, masterConfigItem.Active);
            }
            
            
            // Flags is sent as Int32, the same type the read factories use for this column.
            if (masterConfigItem.Flags == null)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, masterConfigItem.Flags);
            }
            
            
            if (masterConfigItem.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, masterConfigItem.CreatedBy);
            }
            
            
            // CreatedBy and CreatedOn are also sent on every update. Whatever the entity currently
            // holds, including null, is passed to the procedure.
            if (masterConfigItem.CreatedOn == null)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, masterConfigItem.CreatedOn);
            }
            
            
            if (masterConfigItem.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, masterConfigItem.LastUpdatedBy);
            }
            
            
            if (masterConfigItem.LastUpdatedOn == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, masterConfigItem.LastUpdatedOn);
            }
                        
            // LocationID and DivisionID skip the null check the other properties get and are
            // passed straight through. DivisionID goes out as Int16, matching GetInt16 in the item
            // read factory.
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, masterConfigItem.LocationID);            
            db.AddInParameter(dbCommand, "divisionID", DbType.Int16, masterConfigItem.DivisionID);
            
            // The returned command is not executed here. Running it is left to the caller.
            return dbCommand;
        }

        #endregion

        #region Mapping

        /// <summary>
        /// <para>Implementation of the mapping function - converts a database parameter name into
        /// a business entity property name.</para>
        /// </summary>
        /// <param name="dbParameter"><para>The name of the database parameter.</para></param>
        /// <returns><para>The name of the BusinessEntity property.</para></returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Maps each parameter name added above to its property name. The two differ only in
            // the case of the first letter; for example, "masterConfigDataType" gives
            // "MasterConfigDataType". The match is case-sensitive, so "MasterConfigDataType"
            // itself falls through to the exception.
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

                // locationID and divisionID map like the guarded parameters, even though they are
                // added without a null check.
                case "locationID":
                    return "LocationID";

                case "divisionID":
                    return "DivisionID";
            }

            // Any name outside the fifteen listed throws ArgumentException. The unmatched name
            // becomes the exception's parameter name, and the message comes from the
            // InvalidParameterName resource.
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion        
    }
}

/*
 * Builds the InsertMasterConfigMapping command from a MasterConfigMapping, copies a value back
 * onto the entity after the insert, and maps parameter names to property names.
 * ConstructInsertCommand adds ten input parameters, each through the same null check, so the
 * parameter list does not depend on which properties are set. SetNewID reads from the same command
 * object, so it takes the command that ran the insert. The mapping switch covers exactly the ten
 * names added here.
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
    /// <para>Constructs the MasterConfigMapping database commands for Insert actions. </para>
    /// </summary>
    internal sealed class MasterConfigMappingInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<MasterConfigMapping>
    {
        #region Construct Command

        /// <summary>
        /// <para>Constructs a command for inserting the given data, 
        /// such that it can be passed to the DbManager for execution. </para>
        /// </summary>
        /// <param name="db"><para>The database instance to use when constructing the command.</para></param>
        /// <param name="masterConfigMapping"><para>The MasterConfigMapping to insert.</para></param>
        /// <returns><para>The constructed command.</para></returns>
        public DbCommand ConstructInsertCommand(Database db, MasterConfigMapping masterConfigMapping)
        {
            // The command is only built here. The parameters below are added in the order the
            // mapping switch lists them.
            DbCommand dbCommand = db.GetStoredProcCommand("InsertMasterConfigMapping");

            
            // A null Source still produces a "source" parameter, using the overload without a
            // value. A set Source passes its string.
            if (masterConfigMapping.Source == null)
            {
                db.AddInParameter(dbCommand, "source", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "source", DbType.String, masterConfigMapping.Source);
            }
            
            
            if (masterConfigMapping.SourceID == null)
            {
                db.AddInParameter(dbCommand, "sourceID", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "sourceID", DbType.String, masterConfigMapping.SourceID);
            }
            
            
            if (masterConfigMapping.Target == null)
            {
                db.AddInParameter(dbCommand, "target", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "target", DbType.String, masterConfigMapping.Target);
            }
            
            
            if (masterConfigMapping.TargetID == null)
            {
                db.AddInParameter(dbCommand, "targetID", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "targetID", DbType.String, masterConfigMapping.TargetID);
            }
            
            
            // Active is compared with null, so its type admits null. The value is sent as Boolean
            // only when present.
            if (masterConfigMapping.Active == null)
            {
                db.AddInParameter(dbCommand, "active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(dbCommand, "active", DbType.Boolean, masterConfigMapping.Active);
            }
            
            
            // Flags goes out as Int32, the type the mapping read factories use with GetInt32 for
            // this column.
            if (masterConfigMapping.Flags == null)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, masterConfigMapping.Flags);
            }
            
            
            if (masterConfigMapping.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, masterConfigMapping.CreatedBy);
            }
            
            
            // Both date properties are sent as DateTime. A null date adds the parameter without a
            // value instead of omitting it.
            if (masterConfigMapping.CreatedOn == null)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, masterConfigMapping.CreatedOn);
            }
            
            
            if (masterConfigMapping.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, masterConfigMapping.LastUpdatedBy);
            }
            
            
            if (masterConfigMapping.LastUpdatedOn == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, masterConfigMapping.LastUpdatedOn);
            }
            

            // The caller runs the returned command and then passes the same command object to
            // SetNewID.
            return dbCommand;
        }

        #endregion

        #region Post-Action

        /// <summary>
        /// Sets the new ID of the data after it has been added to the database.
        /// </summary>
        /// <param name="db"><para>The database instance to use.</para></param>
        /// <param name="command"><para>The command that was used to insert the data.</para></param>
        /// <param name="masterConfigMapping"><para>The MasterConfigMapping that was inserted.</para></param>
        public void SetNewID(Database db, DbCommand command, MasterConfigMapping masterConfigMapping)
        {
            // Fetches the value of the parameter named "Source" from the given command by name and
            // casts the returned object directly to string.
            string Source = (string)db.GetParameterValue(command, "Source");
            // The entity passed in is changed in place. Nothing is returned, so callers see the
            // value through that same object.
            masterConfigMapping.Source =Source;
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
            // Converts each camel-case parameter name used above to its property name; for
            // example, "createdOn" becomes "CreatedOn". Matching is exact and case-sensitive.
            switch (dbParameter)
            {
                case "source":
                    return "Source";

                case "sourceID":
                    return "SourceID";

                case "target":
                    return "Target";

                case "targetID":
                    return "TargetID";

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
            }

            // Names outside the ten handled cases throw ArgumentException. The unmatched name is
            // passed as the exception's parameter name.
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion        
    }
}

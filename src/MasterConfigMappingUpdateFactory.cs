/*
 * Builds the UpdateMasterConfigMapping stored-procedure command from a MasterConfigMapping and
 * translates that procedure's parameter names back into property names.
 * MasterConfigMappingRepository.Save passes this factory to the base Save to run the update. It
 * passes the same instance to HandleSqlException if SQL Server reports an error. The ten parameter
 * names added in ConstructUpdateCommand and the ten keys in MapDbParameterToBusinessEntityProperty
 * therefore have to stay in step.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using BraveNor.LIMS.DAL.BusinessEntities;
    using System;
    using System.Globalization;
    using System.Data;
    using System.Data.Common;

    /// <summary>
    /// Represents the construction of SqlCommands that are used to update business entities.
    /// </summary>
    internal class MasterConfigMappingUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<MasterConfigMapping>
    {
        /// <summary>
        /// Constructs an DbCommand used to update an existing domainObject.
        /// </summary>
        /// <param name="masterConfigMapping">The domain object containing information needed to construct the a SqlCommand that
        /// will be used to update the database.</param>
        /// <returns>The sql command used to update entity in database</returns>
        public System.Data.Common.DbCommand ConstructUpdateCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, MasterConfigMapping masterConfigMapping)
        {
            // No output parameter is added, so nothing from the database is written back onto the
            // object.
            System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("UpdateMasterConfigMapping");
            // Each field uses one of two AddInParameter overloads. When it is null, the parameter
            // is declared with only a name and a type and no value; otherwise the value is
            // attached. Both branches use the same name and DbType, so the command always holds
            // all ten parameters.
            if (masterConfigMapping.Source == null)
                db.AddInParameter(dbCommand, "source", DbType.String);
            else
                db.AddInParameter(dbCommand, "source", DbType.String, masterConfigMapping.Source);
            if (masterConfigMapping.SourceID == null)
                db.AddInParameter(dbCommand, "sourceID", DbType.String);
            else
                db.AddInParameter(dbCommand, "sourceID", DbType.String, masterConfigMapping.SourceID);
            if (masterConfigMapping.Target == null)
                db.AddInParameter(dbCommand, "target", DbType.String);
            else
                db.AddInParameter(dbCommand, "target", DbType.String, masterConfigMapping.Target);
            if (masterConfigMapping.TargetID == null)
                db.AddInParameter(dbCommand, "targetID", DbType.String);
            else
                db.AddInParameter(dbCommand, "targetID", DbType.String, masterConfigMapping.TargetID);
            // Nullable value fields test HasValue instead of comparing with null. The value branch
            // passes the nullable itself, which boxes to the plain bool, int or DateTime.
            if (!masterConfigMapping.Active.HasValue)
                db.AddInParameter(dbCommand, "active", DbType.Boolean);
            else
                db.AddInParameter(dbCommand, "active", DbType.Boolean, masterConfigMapping.Active);
            if (!masterConfigMapping.Flags.HasValue)
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "flags", DbType.Int32, masterConfigMapping.Flags);
            if (masterConfigMapping.CreatedBy == null)
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            else
                db.AddInParameter(dbCommand, "createdBy", DbType.String, masterConfigMapping.CreatedBy);
            if (!masterConfigMapping.CreatedOn.HasValue)
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, masterConfigMapping.CreatedOn);
            if (masterConfigMapping.LastUpdatedBy == null)
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, masterConfigMapping.LastUpdatedBy);
            if (!masterConfigMapping.LastUpdatedOn.HasValue)
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, masterConfigMapping.LastUpdatedOn);
            // The command is returned without being run; the caller executes it.
            return dbCommand;
        }

        #region IDbToBusinessEntityNameMapper

        /// <summary>
        /// Maps database parameters to business entity properties.
        /// </summary>
        /// <param name="dbParameter">The database parameter.</param>
        /// <returns>The business entity property.</returns>
        /// <exception cref="ArgumentException">Thrown when the parameter is not known.</exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The keys are the lower-case-first names used above, each mapped to the property it
            // was read from; for example "createdOn" returns "CreatedOn". Matching is
            // case-sensitive.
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
                // Any other name, or null, throws ArgumentException carrying the name as its
                // parameter name. HandleSqlException lets that exception propagate in place of a
                // validation exception.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}

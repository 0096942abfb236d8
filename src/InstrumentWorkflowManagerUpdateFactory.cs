/*
 * Builds the UpdateInstrumentWorkflowManager stored-procedure command from an
 * InstrumentWorkflowManager. It also maps the procedure's parameter names back to entity
 * properties for error reporting. Unlike the insert factory, all eleven parameters here are
 * inputs, with the ID identifying the row, and nothing is read back after execution. Each nullable
 * field chooses between the value and value-less AddInParameter overloads, so the procedure always
 * receives the full set of named parameters. The mapper has the same eleven cases as the insert
 * factory's, so validation messages from either procedure resolve to the same property names.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    /// <summary>
    /// Implementing both interfaces lets the repository use one instance as the update factory and
    /// as the mapper for HandleSqlException.
    /// </summary>
    internal class InstrumentWorkflowManagerUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<InstrumentWorkflowManager>
    {
        #region IUpdateFactory<InstrumentWorkflowManager> Implementation
        /// <summary>
        /// Constructs the update command.
        /// </summary>
        /// <param name="db">The db.</param>
        /// <param name="instrumentWorkflowManager">The instrumentWorkflowManager.</param>
        /// <returns> The DbCommand </returns>
        public DbCommand ConstructUpdateCommand(Database db, InstrumentWorkflowManager instrumentWorkflowManager)
        {
            // The command is only built here; executing it is left to the caller.
            DbCommand cmd = db.GetStoredProcCommand("UpdateInstrumentWorkflowManager");
            
                 // A null field still gets a declared parameter through the value-less overload;
                 // the field is not left out of the call.
                 if (!instrumentWorkflowManager.Active.HasValue)
                 {
                     db.AddInParameter(cmd, "active", DbType.Boolean);
                 }
                 else
                 {
                     db.AddInParameter(cmd, "active", DbType.Boolean, instrumentWorkflowManager.Active);
                 }
            
                 // Strings are tested against null, so an empty string is sent as a value.
                 if (instrumentWorkflowManager.CreatedBy == null)
                 {
                     db.AddInParameter(cmd, "createdBy", DbType.String);
                 }
                 else
                 {
                     db.AddInParameter(cmd, "createdBy", DbType.String, instrumentWorkflowManager.CreatedBy);
                 }
            
                 // This factory never sets the audit fields itself. Whatever CreatedOn, CreatedBy,
                 // LastUpdatedBy and LastUpdatedOn hold on the entity is what is sent.
                 if (!instrumentWorkflowManager.CreatedOn.HasValue)
                 {
                     db.AddInParameter(cmd, "createdOn", DbType.DateTime);
                 }
                 else
                 {
                     db.AddInParameter(cmd, "createdOn", DbType.DateTime, instrumentWorkflowManager.CreatedOn);
                 }
            
                 if (!instrumentWorkflowManager.Flags.HasValue)
                 {
                     db.AddInParameter(cmd, "flags", DbType.Int32);
                 }
                 else
                 {
                     db.AddInParameter(cmd, "flags", DbType.Int32, instrumentWorkflowManager.Flags);
                 }
            
                 if (!instrumentWorkflowManager.InstrumentTypeID.HasValue)
                 {
                     db.AddInParameter(cmd, "instrumentTypeID", DbType.Int32);
                 }
                 else
                 {
                     db.AddInParameter(cmd, "instrumentTypeID", DbType.Int32, instrumentWorkflowManager.InstrumentTypeID);
                 }
            
                 if (instrumentWorkflowManager.InstrumentWorkflowManagerDescription == null)
                 {
                     db.AddInParameter(cmd, "instrumentWorkflowManagerDescription", DbType.String);
                 }
                 else
                 {
                     db.AddInParameter(cmd, "instrumentWorkflowManagerDescription", DbType.String, instrumentWorkflowManager.InstrumentWorkflowManagerDescription);
                 }
            
             // The ID is added without a null branch and as an input, not an output, because the
             // row already exists and its key comes from the entity.
             db.AddInParameter(cmd, "instrumentWorkflowManagerID", DbType.Int32, instrumentWorkflowManager.InstrumentWorkflowManagerID);
            
                 if (instrumentWorkflowManager.InstrumentWorkflowManagerName == null)
                 {
                     db.AddInParameter(cmd, "instrumentWorkflowManagerName", DbType.String);
                 }
                 else
                 {
                     db.AddInParameter(cmd, "instrumentWorkflowManagerName", DbType.String, instrumentWorkflowManager.InstrumentWorkflowManagerName);
                 }
            
                 if (instrumentWorkflowManager.LastUpdatedBy == null)
                 {
                     db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
                 }
                 else
                 {
                     db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, instrumentWorkflowManager.LastUpdatedBy);
                 }
            
                 if (!instrumentWorkflowManager.LastUpdatedOn.HasValue)
                 {
                     db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
                 }
                 else
                 {
                     db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, instrumentWorkflowManager.LastUpdatedOn);
                 }
            
                 if (!instrumentWorkflowManager.LocationID.HasValue)
                 {
                     db.AddInParameter(cmd, "locationID", DbType.Int32);
                 }
                 else
                 {
                     db.AddInParameter(cmd, "locationID", DbType.Int32, instrumentWorkflowManager.LocationID);
                 }
                             
            // The same entity is left unchanged by this method; only the command carries its
            // values.
            return cmd;
        }
        #endregion
        
        #region IDbToBusinessEntityNameMapper Implementation
        /// <summary>
        /// Maps the DB parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        /// <returns>
        /// The business entity's property name
        /// </returns>
        /// <exception cref="System.ArgumentException">Thrown when you do not have a corresponding business entity property for the given database parameter</exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
           // Maps camelCase parameter names to PascalCase property names, for example
           // "instrumentTypeID" to "InstrumentTypeID". HandleSqlException uses the result to name
           // the property in RepositoryValidationException.
           switch (dbParameter)
           {
              case "active":
                  return "Active";
              case "createdBy":
                  return "CreatedBy";
              case "createdOn":
                  return "CreatedOn";
              case "flags":
                  return "Flags";
              case "instrumentTypeID":
                  return "InstrumentTypeID";
              case "instrumentWorkflowManagerDescription":
                  return "InstrumentWorkflowManagerDescription";
              case "instrumentWorkflowManagerID":
                  return "InstrumentWorkflowManagerID";
              case "instrumentWorkflowManagerName":
                  return "InstrumentWorkflowManagerName";
              case "lastUpdatedBy":
                  return "LastUpdatedBy";
              case "lastUpdatedOn":
                  return "LastUpdatedOn";
              case "locationID":
                  return "LocationID";
              // Any name not listed throws ArgumentException with that name as ParamName. In the
              // repository's error handler, this exception is raised in place of the validation
              // exception.
              default:
                 throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
           }
        }
        #endregion
    }
}

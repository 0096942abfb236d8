/*
 * Builds the InsertInstrumentWorkflowManager stored-procedure command from an
 * InstrumentWorkflowManager and then writes the generated key back. ConstructInsertCommand
 * declares ten input parameters and one output parameter for the ID. Each input uses the value
 * overload when the entity has a value and the value-less overload when it is null. After the
 * caller has executed that same command, SetNewID reads the output parameter and stores it on the
 * entity, so the two calls must be made in that order on one command. The mapper translates
 * procedure parameter names into entity property names for the repository's SQL error handler.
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
    /// Implementing both interfaces lets one instance build the command and also serve as the name
    /// mapper when the insert fails.
    /// </summary>
    internal sealed class InstrumentWorkflowManagerInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<InstrumentWorkflowManager>
    {
       #region IInsertFactory<InstrumentWorkflowManager> Implementation
        /// <summary>
        /// Constructs the insert command.
        /// </summary>
        /// <param name="db">The db.</param>
        /// <param name="instrumentWorkflowManager">The InstrumentWorkflowManager.</param>
        /// <returns>
        ///   DbCommand
        /// </returns>
        public DbCommand ConstructInsertCommand(Database db, InstrumentWorkflowManager instrumentWorkflowManager)
        {
            // The parameters are added in alphabetical order of name.
            DbCommand cmd = db.GetStoredProcCommand("InsertInstrumentWorkflowManager");

                 // Nullable value fields are tested with HasValue. When it is false the value-less
                 // overload still declares the parameter, so the procedure receives every named
                 // parameter on each call.
                 if (!instrumentWorkflowManager.Active.HasValue) 
                 {
                     db.AddInParameter(cmd, "active", DbType.Boolean);
                 }
                 else
                 {
                     db.AddInParameter(cmd, "active", DbType.Boolean, instrumentWorkflowManager.Active);
                 }
            
                 // Reference fields are tested against null instead. An empty string is not null
                 // and is sent as a value.
                 if (instrumentWorkflowManager.CreatedBy == null) 
                 {
                     db.AddInParameter(cmd, "createdBy", DbType.String);
                 }
                 else
                 {
                     db.AddInParameter(cmd, "createdBy", DbType.String, instrumentWorkflowManager.CreatedBy);
                 }
            
                 // Audit fields are copied as they stand on the entity; this factory never fills
                 // CreatedOn, CreatedBy or the LastUpdated values itself.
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
             // The ID is an output parameter, not an input, because its value is read back by
             // SetNewID after execution. It is declared unconditionally, with no null branch.
             db.AddOutParameter(cmd, "instrumentWorkflowManagerID", DbType.Int32, instrumentWorkflowManager.InstrumentWorkflowManagerID);
            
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
            
            // The command is returned unexecuted; running it is left to the caller.
            return cmd;
        }
        
        /// <summary>
        /// Sets the new ID.
        /// </summary>
        /// <param name="db">The db.</param>
        /// <param name="command">The db command.</param>
        /// <param name="instrumentWorkflowManager">The instrument workflow manager.</param>
        public void SetNewID(Database db, DbCommand command, InstrumentWorkflowManager instrumentWorkflowManager)
        {
            // GetParameterValue returns an object that is unboxed to int. If the output comes back
            // as a database NULL, the unboxing cast throws instead of returning a number.
            int newInstrumentWorkflowManagerID = (int) db.GetParameterValue(command, "instrumentWorkflowManagerID");
            // The key is written onto the caller's own entity, so after this call the same object
            // carries its new ID.
            instrumentWorkflowManager.InstrumentWorkflowManagerID = newInstrumentWorkflowManagerID;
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
           // Maps camelCase procedure names to PascalCase property names, for example
           // "lastUpdatedOn" to "LastUpdatedOn". The eleven cases cover the eleven parameters
           // declared above, including the output ID.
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
           
              default:
                 // Any other name throws ArgumentException with the name as ParamName. A
                 // validation message that names an unlisted parameter therefore surfaces from the
                 // repository as ArgumentException.
                 throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
           }
        }
        #endregion
    }
}

/*
 * Builds the InsertWorkflowNodeAnalysisConfiguration stored-procedure command from an entity. It
 * then copies the key that the database generates back onto that entity. ConstructInsertCommand
 * adds eight input parameters and one output parameter for the new ID. The caller must run the
 * command before calling SetNewID, because SetNewID reads the output value from the same command
 * object. MapDbParameterToBusinessEntityProperty turns parameter names back into property names,
 * including the name of the output parameter.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;
using System;
using System.Data.Common;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This class contains the method to do a record insert.
    /// </summary>
    internal sealed class WorkflowNodeAnalysisConfigurationInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<WorkflowNodeAnalysisConfiguration>
    {
        /// <summary>
        /// Constructs the insert command.
        /// </summary>
        /// <param name="db"> that is used to access the database.</param>
        /// <param name="workflowNodeAnalysisConfiguration"> contains the record to be inserted.</param>
        ///<returns>ADO.NET Command object that can be used to insert a new record.</returns> 
        public DbCommand ConstructInsertCommand(Database db, WorkflowNodeAnalysisConfiguration workflowNodeAnalysisConfiguration)
        {
			// No input parameter carries the entity's own ID. The key is produced by the database
			// and comes back through the output parameter added at the end.
			DbCommand dbCommand = db.GetStoredProcCommand("InsertWorkflowNodeAnalysisConfiguration");
			
			// When WorkflowNodeAnalysisID has no value, the overload without a value is used.
			// Otherwise the nullable is passed as the value.
			if(workflowNodeAnalysisConfiguration.WorkflowNodeAnalysisID.HasValue == false)
			db.AddInParameter(dbCommand, "workflowNodeAnalysisID", DbType.Int32);
			else
            db.AddInParameter(dbCommand, "workflowNodeAnalysisID", DbType.Int32, workflowNodeAnalysisConfiguration.WorkflowNodeAnalysisID);
			if(workflowNodeAnalysisConfiguration.ConfigurationName == null)
			db.AddInParameter(dbCommand, "configurationName", DbType.String);
			else
            db.AddInParameter(dbCommand, "configurationName", DbType.String, workflowNodeAnalysisConfiguration.ConfigurationName);
			if(workflowNodeAnalysisConfiguration.Flags.HasValue == false)
			db.AddInParameter(dbCommand, "flags", DbType.Int32);
			else
            db.AddInParameter(dbCommand, "flags", DbType.Int32, workflowNodeAnalysisConfiguration.Flags);
			// LocationID is added with no HasValue test, unlike the other numeric columns.
			db.AddInParameter(dbCommand, "locationID", DbType.Int32, workflowNodeAnalysisConfiguration.LocationID);
			if(workflowNodeAnalysisConfiguration.CreatedBy == null)
			db.AddInParameter(dbCommand, "createdBy", DbType.String);
			else
            db.AddInParameter(dbCommand, "createdBy", DbType.String, workflowNodeAnalysisConfiguration.CreatedBy);
			if(workflowNodeAnalysisConfiguration.CreatedOn.HasValue == false)
			db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
			else
            db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, workflowNodeAnalysisConfiguration.CreatedOn);
			if(workflowNodeAnalysisConfiguration.LastUpdatedBy == null)
			db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
			else
            db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, workflowNodeAnalysisConfiguration.LastUpdatedBy);
			if(workflowNodeAnalysisConfiguration.LastUpdatedOn.HasValue == false)
			db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
			else
            db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, workflowNodeAnalysisConfiguration.LastUpdatedOn);
			// The output parameter is added after all the inputs. After the command runs, it holds
			// the ID that the stored procedure assigned.
			db.AddOutParameter(dbCommand,"workflowNodeAnalysisConfigurationID",DbType.Int32,workflowNodeAnalysisConfiguration.WorkflowNodeAnalysisConfigurationID);
			return dbCommand;
        }
		
        /// <summary>
        /// Call this only after the command from ConstructInsertCommand has been run. It writes the
        /// generated key into the entity passed in.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, WorkflowNodeAnalysisConfiguration workflowNodeAnalysisConfiguration)
        {
			// The value is unboxed straight to int, so a DBNull or missing output value throws
			// here instead of setting the ID.
			int newWorkflowNodeAnalysisConfigurationID = (int)db.GetParameterValue(command, "WorkflowNodeAnalysisConfigurationID");
			// After this assignment, the entity's ID matches the inserted row, and the entity can
			// be used in later update or delete calls.
			workflowNodeAnalysisConfiguration.WorkflowNodeAnalysisConfigurationID = newWorkflowNodeAnalysisConfigurationID;
        }
		
        /// <summary>
		/// Maps the specified database field name to its corresponding business entity property name.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        /// <returns>The corresponding business entity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			// Case-sensitive lookup. For example, "flags" gives "Flags", while "Flags" throws
			// ArgumentException.
			switch(dbParameter)
			{
			    // The output parameter name maps as well, so errors reported about the generated
			    // key can be traced back to the entity's ID property.
			    case "workflowNodeAnalysisConfigurationID":
					return "WorkflowNodeAnalysisConfigurationID";
			    case "workflowNodeAnalysisID":
					return "WorkflowNodeAnalysisID";
			    case "configurationName":
					return "ConfigurationName";
			    case "flags":
					return "Flags";
			    case "locationID":
					return "LocationID";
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
    }
}

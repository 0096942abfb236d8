/*
 * Builds the command for the UpdateWorkflowStage stored procedure from a WorkflowStage and maps
 * its parameter names back to property names for error reporting. The key workflowStageID is sent
 * as an input alongside WorkflowID, LocationID and Stage, and none of these four is null-checked.
 * The remaining twelve fields are each tested for null and, when null, declared through the
 * AddInParameter overload that takes no value. Unlike WorkflowStageInsertFactory, it has no output
 * parameter and no SetNewID, since the ID goes in as an input.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class WorkflowStageUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<WorkflowStage>
    {
		#region Constructors

		public WorkflowStageUpdateFactory() : base ()
		{
        }

        #endregion Constructors

        #region IUpdateFactory Members

        /// <summary>
        /// Only reads workflowStage and returns the command without executing it; running it is
        /// left to the caller.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, WorkflowStage workflowStage)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateWorkflowStage");

            // Unlike the insert, the stage's ID is sent as an input value, so the object must
            // already carry its ID.
            db.AddInParameter(dbCommand, "workflowStageID", DbType.Int32, workflowStage.WorkflowStageID);
            db.AddInParameter(dbCommand, "workflowID", DbType.Int32, workflowStage.WorkflowID);
			db.AddInParameter(dbCommand, "locationID", DbType.Int32, workflowStage.LocationID);
			db.AddInParameter(dbCommand, "stage", DbType.Int32, workflowStage.Stage);
			
			// Null checks like this one declare the parameter with no value, so it is present on
			// the command even when the property is null.
			if(workflowStage.Description == null)
			{
				db.AddInParameter(dbCommand, "description", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "description", DbType.String, workflowStage.Description);
			}
			
			if(workflowStage.ETA == null)
			{
				db.AddInParameter(dbCommand, "eTA", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "eTA", DbType.Int32, workflowStage.ETA);
			}
			
			if(workflowStage.ClientETA == null)
			{
				db.AddInParameter(dbCommand, "clientETA", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "clientETA", DbType.Int32, workflowStage.ClientETA);
			}
			
			if(workflowStage.Flags == null)
			{
				db.AddInParameter(dbCommand, "flags", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "flags", DbType.Int32, workflowStage.Flags);
			}
			
			if(workflowStage.ApprovedBy == null)
			{
				db.AddInParameter(dbCommand, "approvedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "approvedBy", DbType.String, workflowStage.ApprovedBy);
			}
			
			// Nullable date fields follow the same rule: a value with HasValue false goes to the
			// no-value overload.
			if(workflowStage.ApprovedOn == null)
			{
				db.AddInParameter(dbCommand, "approvedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "approvedOn", DbType.DateTime, workflowStage.ApprovedOn);
			}
			
			if(workflowStage.ClientApprovedBy == null)
			{
				db.AddInParameter(dbCommand, "clientApprovedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "clientApprovedBy", DbType.String, workflowStage.ClientApprovedBy);
			}
			
			if(workflowStage.ClientApprovedOn == null)
			{
				db.AddInParameter(dbCommand, "clientApprovedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "clientApprovedOn", DbType.DateTime, workflowStage.ClientApprovedOn);
			}
			
			if(workflowStage.CreatedBy == null)
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String, workflowStage.CreatedBy);
			}
			
			if(workflowStage.CreatedOn == null)
			{
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, workflowStage.CreatedOn);
			}
			
			if(workflowStage.LastUpdatedBy == null)
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, workflowStage.LastUpdatedBy);
			}
			
			// LastUpdatedOn is taken from the object as given; this method does not stamp the
			// current time.
			if(workflowStage.LastUpdatedOn == null)
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, workflowStage.LastUpdatedOn);
			}
			
            // No output parameters are added, so nothing needs to be read back after execution.
            return dbCommand;
        }

        #endregion IUpdateFactory Members

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
						// The sixteen names here match those added above, letter case included, so
						// a validation error naming any one of them maps to a property.
						case "workflowStageID":
							return "WorkflowStageID";
						case "workflowID":
							return "WorkflowID";
						case "locationID":
							return "LocationID";
						case "stage":
							return "Stage";
						case "description":
							return "Description";
						case "eTA":
							return "ETA";
						case "clientETA":
							return "ClientETA";
						case "flags":
							return "Flags";
						case "approvedBy":
							return "ApprovedBy";
						case "approvedOn":
							return "ApprovedOn";
						case "clientApprovedBy":
							return "ClientApprovedBy";
						case "clientApprovedOn":
							return "ClientApprovedOn";
						case "createdBy":
							return "CreatedBy";
						case "createdOn":
							return "CreatedOn";
						case "lastUpdatedBy":
							return "LastUpdatedBy";
						case "lastUpdatedOn":
							return "LastUpdatedOn";
                    default:
                        // Any other name throws ArgumentException, which then takes the place of
                        // the original SqlException in the repository's error handling.
                        throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion   
    }
}

/*
 * Builds the command for the InsertWorkflowStage stored procedure from a WorkflowStage, reads back
 * the generated ID afterwards, and maps parameter names to property names for error reporting. The
 * command from ConstructInsertCommand must be executed before SetNewID is called, because SetNewID
 * reads the workflowStageID output parameter. WorkflowID, LocationID and Stage are always sent
 * with their values. Each of the twelve optional fields is tested for null and, when null, added
 * through the AddInParameter overload that takes no value, so the parameter is still declared on
 * the command.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class WorkflowStageInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<WorkflowStage>
    {
        #region Constructors

        public WorkflowStageInsertFactory() : base()
        {
        }

        #endregion Constructors

        #region IInsertFactory Members

        /// <summary>
        /// Builds the command but does not execute it; workflowStage is only read here.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, WorkflowStage workflowStage)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("InsertWorkflowStage");

            // These three fields are sent without a null check, so their values go through
            // unchanged.
            db.AddInParameter(dbCommand, "workflowID", DbType.Int32, workflowStage.WorkflowID);
			db.AddInParameter(dbCommand, "locationID", DbType.Int32, workflowStage.LocationID);
			db.AddInParameter(dbCommand, "stage", DbType.Int32, workflowStage.Stage);
			
			// A null Description is declared with no value instead of being passed, so the
			// parameter is still present on the command for the procedure.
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
			
			if(workflowStage.LastUpdatedOn == null)
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, workflowStage.LastUpdatedOn);
			}
			
			// Declares the output parameter through which the procedure returns the new row's ID.
			db.AddOutParameter(dbCommand, "workflowStageID", DbType.Int32, workflowStage.WorkflowStageID);

            return dbCommand;
        }

        #endregion

        #region IIdentifierSettable Members

        /// <summary>
        /// Call only after the insert command has executed. It writes the returned ID onto the same
        /// WorkflowStage that was inserted, so the caller's object gains its new key in place.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, WorkflowStage workflowStage)
        {
            // The (int) cast throws if the output parameter holds DBNull, for example when the
            // procedure does not set it.
            int newID = (int) db.GetParameterValue(command, "WorkflowStageID");
            workflowStage.WorkflowStageID = newID;        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
						// workflowStageID is mapped here even though it is an output parameter, so
						// a validation error that names it still resolves to a property.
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
                    // Unknown names, or known names in another letter case, throw
                    // ArgumentException.
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion   
    }
}

using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
   
namespace BraveNor.LIMS.DAL.DataAccess
{          
    /// <summary>
    /// This factory constructs a Delete command for an object of type 'Workflow'.
    /// </summary>
    internal sealed class WorkflowDeleteFactory : IDeleteFactory<int>
    {
				#region Construction
				
        /// <summary>
        /// This constructor is used to initialize the new factory.
        /// </summary>
        public WorkflowDeleteFactory()
        {
        }

				#endregion

        #region IDeleteFactory<int> Members

        /// <summary>
        /// This method constructs a 'Delete' command for the given WorkflowID.
        /// </summary>
        /// <param name="db">The factory that can be used to create a new DbCommand.</param>
        /// <param name="WorkflowID">Identifies the Workflow to Delete.</param>
        /// <returns>The constructed delete command for the given WorkflowID.</returns>
        public DbCommand ConstructDeleteCommand(Database db, int WorkflowID)
        {
            DbCommand command;
            // The procedure name must match the stored procedure in the database exactly; a rename
            // on either side fails only when the command runs.
            command = db.GetStoredProcCommand("DeleteWorkflow");

            // The parameter is named "WorkflowID" with a capital W, unlike the lower-case names in
            // the insert and update factories; the mapper below uses the same spelling.
            db.AddInParameter(command, "WorkflowID", DbType.Int32, WorkflowID);

            return command;
        }

        #endregion
        
        #region IDbToBusinessEntityNameMapper Members  

        /// <summary>
        /// This method maps the givens stored procedure parameter to the corresponding name of a property in the Workflow business entity.
        /// </summary>
				/// <param name="dbParameter">The name of the stored procedure parameter to determine the corresponding name of a business entity property for.</param>
        /// <returns>The name of the property in the Workflow business entity that is mapped to the given stored procedure parameter.</returns>
        public string MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            // Only the single key parameter is mapped. Any other name, including a lower-case
            // "workflowID", throws ArgumentException, so a validation error raised by the delete
            // procedure must name this parameter exactly.
            switch (dbParameter)
            {
                case "WorkflowID":
                    return "WorkflowID";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
	
        #endregion
    }
}

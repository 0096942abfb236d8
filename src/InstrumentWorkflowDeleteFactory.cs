/*
 * Builds the DeleteInstrumentWorkflow stored-procedure command for one workflow ID and maps that
 * single parameter name back when an error names it. Any other name throws ArgumentException.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class InstrumentWorkflowDeleteFactory : IDeleteFactory<int>
	{
        /// <summary>
        /// Constructs the delete command.
        /// </summary>
        /// <param name="db">The db.</param>
        /// <param name="instrumentWorkFlowID">The ID.</param>
        public DbCommand ConstructDeleteCommand(Database db, int instrumentWorkFlowID)
        {
            DbCommand command = db.GetStoredProcCommand("DeleteInstrumentWorkflow");
            // This spelling, "instrumentWorkFlowID", matches the mapper's case label, so an error
            // naming this parameter can be mapped.
            db.AddInParameter(command, "instrumentWorkFlowID", DbType.Int32, instrumentWorkFlowID);
            return command;
        }
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // The name is returned unchanged rather than as a property name.
                case "instrumentWorkFlowID":
                    return "instrumentWorkFlowID";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName, Array.Empty<object>()), dbParameter);
            }
        }
    }
}

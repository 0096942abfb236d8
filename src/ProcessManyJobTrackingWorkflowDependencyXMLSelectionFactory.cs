/*
 * Builds the command for ProcessManyJobTrackingWorkflowDependencyXML, passing the caller's XML
 * text as one string parameter named XML. It maps only that name, back to itself, for validation
 * errors.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ProcessManyJobTrackingWorkflowDependencyXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        public ProcessManyJobTrackingWorkflowDependencyXMLSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            var command = db.GetStoredProcCommand("ProcessManyJobTrackingWorkflowDependencyXML");
            db.AddInParameter(command, "XML", DbType.String, itemXML);
            return command;
        }
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "XML")
            {
                return "XML";
            }

            // Any other name raises ArgumentException with the name as its message.
            throw new ArgumentException(dbParameter);
        }
    }
}

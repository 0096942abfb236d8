using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System;
using System.Data;
namespace BraveNor.LIMS.DAL.DataAccess

{
    /// <summary>
    /// Constructs DbCommand for updating WorkflowNode objects from XML.
    /// </summary>
    internal sealed class WorkflowNodeUpdateXMLFactory : IDeleteFactory<string>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Initializes a new instance of the WorkflowNodeUpdateXMLFactory class.
        /// </summary>
        public WorkflowNodeUpdateXMLFactory()
        {
        }

        /// <summary>
        /// Constructs a DbCommand that can be used to update a list of workflow nodes
        /// </summary>
        /// <param name="db">The Database object  to be used for creating command.</param>
        /// <param name="xml">XML holding the updated workflow nodes.</param>
        /// <returns>DbCommand to be used for updating the workflow nodes.</returns>
        public DbCommand ConstructDeleteCommand(Database db, string xml)
        {
            // This class fills the delete-factory contract but the command it builds runs the bulk
            // update procedure, with the whole node list passed as a single XML string.
            DbCommand updateWorkflowNodeXMLCommand = db.GetStoredProcCommand("UpdateWorkflowNodesXML");
            db.AddInParameter(updateWorkflowNodeXMLCommand, "XML", DbType.String, xml);
            return updateWorkflowNodeXMLCommand;
        }

        /// <summary>
        /// Maps the name of a DB parameter to a class property name.
        /// </summary>
        /// <param name="dbParameter">Name of a DB parameter.</param>
        /// <returns>The property name of a class.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                
                case "XML":
                    return "XML";
                
                default:
                    // The exception message here is the raw parameter name, unlike the resource
                    // message the other mappers use.
                    throw new System.ArgumentException(dbParameter);

            }
        }
    }
}

namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using System.Data;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System.Data.Common;

    /// <summary>
    /// NOTE: This class does not need to be MODIFIED.
    /// </summary>
	internal sealed class JobWorkflowNodeUpdateXMLFactory : IDeleteFactory<string>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs a command to update JobWorkflowNodes in the database from XML.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, string xml)
        {
            DbCommand cmd = db.GetStoredProcCommand("UpdateJobWorkflowNodesXML");
            // The whole document is sent as one DbType.String parameter, with no size or schema
            // check here.
            db.AddInParameter(cmd, "XML", DbType.String, xml);

            return cmd;
        }

        /// <summary>
        /// Constructs the name of the business entity property that a database parameter maps.
        /// 
        /// Uses a switch statement instead of reflection for performance.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "XML":
                    return "XML";
                default:
                    // Unlike the other factories, the message here is only the parameter name.
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}

/*
 * Builds a command that hands one XML string to the InsertResultXMLIntoIntegartion stored
 * procedure, using the IDeleteFactory contract with a string as its identity. Its mapper
 * recognises only the XML parameter.
 */
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ResultIntegrationInsertFactory : IDeleteFactory<string>, IDbToBusinessEntityNameMapper
    {
        public ResultIntegrationInsertFactory()
        {
        }

        public DbCommand ConstructDeleteCommand(Database db, string xml)
        {
            DbCommand cmd = db.GetStoredProcCommand("InsertResultXMLIntoIntegartion");
            // The whole XML document goes in as one String parameter named XML, the same name the
            // mapper accepts.
            db.AddInParameter(cmd, "XML", System.Data.DbType.String, xml);
            return cmd;
        }

        /// <summary>
        /// The match is case-sensitive, so only "XML" maps; other names throw.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "XML")
            {
                return "XML";
            }
            throw new System.ArgumentException(dbParameter);
        }
    }
}

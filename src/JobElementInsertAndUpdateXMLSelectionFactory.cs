/*
 * Builds the InsertAndUpdateJobElementXML stored-procedure command, which takes a whole XML
 * document as one string parameter, and maps that parameter's name.
 */
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Encapsulates the <b>InsertAndUpdateJobElementXML</b> stored procedure
    /// </summary>
    internal sealed class JobElementInsertAndUpdateXMLSelectionFactory : IDeleteFactory<string>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// This is the single command method of IDeleteFactory&lt;string&gt;. The procedure it
        /// names is InsertAndUpdateJobElementXML.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, string xml)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("InsertAndUpdateJobElementXML");
            // The XML text is sent as one DbType.String parameter named "XML" and is not inspected
            // here. The name matches the mapper's only case label.
            db.AddInParameter(dbCommand, "XML", System.Data.DbType.String, xml);
            return dbCommand;
        }

        /// <summary>
        /// The match is case-sensitive, so only "XML" maps.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            ///Default mapping.
            switch (dbParameter)
            {
                case "XML":
                    return "XML";
                default:
                    // Any other name throws, with the name as the exception message.
                    throw new System.ArgumentException(dbParameter);
            }

        }
    }
}

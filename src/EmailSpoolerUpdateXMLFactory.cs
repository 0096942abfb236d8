/*
 * Builds the stored procedure command that sends one XML string to UpdateEmailSpoolersXML. It also
 * maps that procedure's single parameter name back to an entity property name for error reporting.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class EmailSpoolerUpdateXMLFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, string xml)
        {
            var dbCommand = db.GetStoredProcCommand("UpdateEmailSpoolersXML");

            db.AddInParameter(dbCommand, "XML", DbType.String, xml);

            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "XML":
                    return "XML";
                default:
                    // Any other name is rejected, and the exception message here is the unknown
                    // name itself.
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}

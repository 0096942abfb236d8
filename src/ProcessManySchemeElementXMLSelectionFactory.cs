/*
 * Sends a caller-built XML string to the stored procedure ProcessManySchemeElementXML as a single
 * String parameter named XML. The text is not checked or parsed here, so an empty or null string
 * goes to the procedure as is.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Transactions;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ProcessManySchemeElementXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            var dbCommand = db.GetStoredProcCommand("ProcessManySchemeElementXML");
            db.AddInParameter(dbCommand, "XML", DbType.String, itemXML);
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "XML":
                    return "XML";

                default:
                    // Unlike the other mappers in these files, the exception message here is just
                    // the rejected name, with no resource text.
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}

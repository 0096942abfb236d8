/*
 * Builds the ProcessManyResultSpecXML stored-procedure command, passing the whole caller-supplied
 * XML text as one string parameter named "XML". The name mapper recognises only that single
 * parameter.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ProcessManyResultSpecXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<string> Members

        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("ProcessManyResultSpecXML");
            // The XML is bound as-is with no parsing or validation here, so malformed or empty
            // text reaches the procedure unchanged.
            db.AddInParameter(dbCommand, "XML", DbType.String, itemXML);
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "XML")
            {
                return "XML";
            }
            // For any other name, the exception's message is the name itself.
            throw new ArgumentException (dbParameter);
        }

        #endregion

    }
}

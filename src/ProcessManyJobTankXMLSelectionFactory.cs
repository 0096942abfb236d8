/*
 * Builds the ProcessManyJobTankXML stored procedure command, passing a whole XML document as one
 * string parameter named XML. The text is not parsed or validated here; it goes to the procedure
 * as given.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;

using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ProcessManyJobTankXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter) {
                case "XML":
                    return "XML";
                default:
                    // Unlike the other mappers, the exception message is the bare parameter name
                    // rather than a resource text.
                    throw new ArgumentException(dbParameter);
            }
        }

        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            DbCommand cmd;
            cmd = db.GetStoredProcCommand("ProcessManyJobTankXML");

            db.AddInParameter(cmd, "XML", DbType.String, itemXML);
            return cmd;
        }
    }
}

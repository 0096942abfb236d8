/*
 * Wraps an XML string as the single XML parameter of the ProcessManySQCGroupXML procedure; the
 * rows it returns are turned into SQCGroup objects by ProcessManySQCGroupXMLFactory.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using Bravenor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ProcessManySQCGroupXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        #region Construction
        public ProcessManySQCGroupXMLSelectionFactory()
        {
        }
        #endregion

        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            DbCommand cmd = db.GetStoredProcCommand("ProcessManySQCGroupXML");
            // Sent as DbType.String, so the XML goes over as plain text.
            db.AddInParameter(cmd, "XML", DbType.String, itemXML);
            return cmd;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "XML":
                    return "XML";

                default:
                    // Unlike the other mappers, the unknown name becomes the exception message
                    // itself rather than the parameter name.
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}

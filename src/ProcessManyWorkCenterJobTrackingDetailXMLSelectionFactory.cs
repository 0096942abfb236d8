/*
 * Wraps a caller-built XML string into the single XML parameter of the batch detail procedure and
 * maps that parameter name to itself for validation errors. The string is sent as DbType.String
 * with no parsing here, so its structure must match what the procedure reads.
 */
using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;


namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ProcessManyWorkCenterJobTrackingDetailXMLSelectionFactory
        : ISelectionFactory<String>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory implementation

        public DbCommand ConstructSelectCommand(
            Database db,
            String itemXML)
        {
            DbCommand command = db.GetStoredProcCommand("ProcessManyWorkCenterJobTrackingDetailXML");

            db.AddInParameter(command, "XML", DbType.String, itemXML);

            return command;
        }

        #endregion

        #region IBusinessEntityNameMapper implementation

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "XML":
                    return "XML";

                default:
                    // Unlike the other mappers, this exception carries the unknown name as its
                    // message rather than a formatted resource text.
                    throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}

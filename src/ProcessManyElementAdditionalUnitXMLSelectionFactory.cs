/*
 * Wraps a caller-supplied XML string as the single input to the
 * ProcessManyElementAdditionalUnitXML stored procedure, whose result rows are built by the
 * matching domain factory.
 */
using System;
using System.Linq;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Builds the command object for fetching data from the database.
    /// </summary>
    internal sealed class ProcessManyElementAdditionalUnitXMLSelectionFactory : ISelectionFactory<String>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<String> Members

        public DbCommand ConstructSelectCommand(Database db, String itemXML)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("ProcessManyElementAdditionalUnitXML");
            // The XML is sent as a string parameter without being parsed or checked here, so any
            // malformed content is left for the procedure to reject.
            db.AddInParameter(dbCommand, "XML", DbType.String, itemXML);
            return dbCommand;
        }


        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            switch (dbParameter)
            {
                case "XML": return "XML";
                // Unlike the other mappers, this exception carries only the unmatched name as its
                // message, with no resource text and no separate parameter name.
                default: throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}

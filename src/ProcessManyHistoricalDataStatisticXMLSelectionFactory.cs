using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    // Private implementations ---------------------------------------------

    /// <summary>
    /// Selection factory for processing many HistoricalDataStatistic items from XML
    /// </summary>
    internal sealed class ProcessManyHistoricalDataStatisticXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// The XML is passed as a single string parameter, with no parsing or validation here.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            DbCommand command = db.GetStoredProcCommand("ProcessManyHistoricalDataStatisticXML");

            // DbType.String maps to nvarchar. The procedure must accept that type for its XML
            // parameter.
            db.AddInParameter(command, "XML", DbType.String, itemXML);
            return command;
        }

        /// <summary>
        /// Maps Db parameter names to business entity class.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only "XML" is mapped. Here the message for an unknown name is the name itself, not
            // the resource text used by the other factories.
            switch (dbParameter)
            {
                case "XML":
                    return "XML";

                default:
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}

using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

using Fact = BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Selection factory based on BusinessEntityProperty and parameter names
    /// </summary>
    internal sealed class ProcessManySampleXMLSelectionFactory : Fact.ISelectionFactory<string>, Fact.IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// ProcessManySampleXMLSelectionFactory Constructor
        /// </summary>
        public ProcessManySampleXMLSelectionFactory() : base()
        {
        }

        /// <summary>
        /// Constructs the select command
        /// </summary>
        /// <param name="db"></param>
        /// <param name="itemXML"></param>
        /// <returns></returns>
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            // The whole batch of samples travels as one XML text parameter, so one call sends
            // every sample to the procedure in one round trip.
            DbCommand sqlCommand = db.GetStoredProcCommand("ProcessManySampleXML");

            // Because DbType.String is used, the XML is sent as Unicode text, and the procedure
            // has to read it from that text.
            db.AddInParameter(sqlCommand, "XML", DbType.String, itemXML);

            return sqlCommand;
        }

        /// <summary>
        /// Maps db parameters to business entity properties
        /// </summary>
        /// <param name="dbParameter"></param>
        /// <returns></returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // "XML" is the only parameter this command has, so every other name is rejected.
            switch (dbParameter)
            {
                case "XML":
                    return "XML";

                default:
                    // Unlike the other selection factories, the exception message here is just the
                    // parameter name, with no resource text.
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}

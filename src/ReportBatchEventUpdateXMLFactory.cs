using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Entities = BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Class ReportBatchEventUpdateXMLFactory.
    /// </summary>
    internal sealed class ReportBatchEventUpdateXMLFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the select command.
        /// </summary>
        /// <param name="db">The db.</param>
        /// <param name="xml">The item XML.</param>
        /// <returns>DbCommand.</returns>
        public DbCommand ConstructSelectCommand(Database db, string xml)
        {
            // The whole batch travels as one string parameter; its shape is defined by the
            // procedure, not here.
            DbCommand command = db.GetStoredProcCommand("UpdateReportBatchEventsXML");
            db.AddInParameter(command, "XML", DbType.String, xml);
            return command;
        }

        /// <summary>
        /// Maps the db parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        /// <returns>System.String.</returns>
        /// <exception cref="ArgumentException"></exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only "XML", the parameter the command adds, is accepted.
            if (dbParameter == "XML")
            {
                return "XML";
            }
            throw new ArgumentException(dbParameter);
        }
    }
}

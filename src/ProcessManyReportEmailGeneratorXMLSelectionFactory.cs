using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Entities = BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Select Factory Class for method ProcessManyReportEmailGeneratorXML.
    /// </summary>
    internal sealed class ProcessManyReportEmailGeneratorXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the select command.
        /// </summary>
        /// <param name="db">The database.</param>
        /// <param name="itemXML">The ReportEmailGenerator items as XML.</param>
        /// <returns>DbCommand.</returns>
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
               // All items are sent in one string parameter and the procedure returns rows mapped
               // by the matching domain factory.
               DbCommand command = db.GetStoredProcCommand("ProcessManyReportEmailGeneratorXML");
               db.AddInParameter(command, "XML", DbType.String, itemXML);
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
			// Unlike the report batch XML mapper, this one accepts the uppercase name actually
			// added to the command.
			if(dbParameter == "XML")
			{
				return "XML";
			}
            // The exception message is the raw parameter name rather than the shared resource
            // text.
            throw new ArgumentException(dbParameter);	
        }
	}
}

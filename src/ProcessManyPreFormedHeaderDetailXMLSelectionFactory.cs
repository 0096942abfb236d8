/*
 * Builds the command that sends a single XML string to ProcessManyPreFormedHeaderDetailXML. The
 * selection input is the XML text itself rather than an identity object. The rows the procedure
 * returns can be mapped by ProcessManyPreFormedHeaderDetailXMLFactory.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class ProcessManyPreFormedHeaderDetailXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
	{
        /// <summary>
        /// The XML is not parsed or checked here. The caller's string, including null or empty
        /// text, is forwarded as is.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
		{
            DbCommand dbCommand;

            dbCommand = db.GetStoredProcCommand("ProcessManyPreFormedHeaderDetailXML");

            // The whole document goes in one String parameter named XML.
            db.AddInParameter(dbCommand, "XML", DbType.String, itemXML);

            return dbCommand;
		}

        #region IDbToBusinessEntityNameMapper members

        /// <summary>
        /// Map the given parameter name to its corresponding BusinessEntity property name.
        /// </summary>
        /// <param name="dbParameter">The DB parameter name.</param>
        /// <returns>The mapped BusinessEntity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
              
                case "XML":
                    return "XML";              
                default:
                    // Unlike the other mappers, this one throws ArgumentException with the
                    // rejected name as the message and not the shared resource text.
                    throw new ArgumentException(dbParameter);
            }
        }
        #endregion
	}
}

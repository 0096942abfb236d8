using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Handles contruction of command used to select all ProcessManyClientContactToPhoneEmailXML objects.
    /// </summary>
    internal sealed class ProcessManyClientContactToPhoneEmailXMLSelectionFactory : ISelectionFactory<string>
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public ProcessManyClientContactToPhoneEmailXMLSelectionFactory()
            : base()
        {
        }

        /// <summary>
        /// Gets a command object that can be executed to retrieve all 
        /// ProcessManyClientContactToPhoneEmailXML objects.
        /// </summary>
        /// <param name="db">db reference</param>
        /// <param name="itemXML">XML string containing items for manipulation.</param>
        /// <returns>Command object that can be used to select all ProcessManyClientContactToPhoneEmail objects.</returns>
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            // The whole batch travels as one string parameter. Its XML layout is defined by the
            // stored procedure, not here.
            DbCommand dbCommand = db.GetStoredProcCommand("ProcessManyClientContactToPhoneEmailXML");
            db.AddInParameter(dbCommand, "XML", System.Data.DbType.String, itemXML);
            return dbCommand;
        }

        #region IDbNameMapper Members

        /// <summary>
        /// Maps database to business entities.
        /// </summary>
        /// <param name="dbParameter">name of database parameter.</param>
        /// <returns>Name of the property in the ClientContactToPhoneEmail business entity.</returns>
        /// <exception cref="ArgumentException">Thrown on invalid parameter name.</exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // This comparison is ordinal and case-sensitive. Only the exact parameter name "XML"
            // maps, and it maps to itself.
            if (dbParameter == "XML")
            {
                return "XML";
            }
            else
            {
                // Unlike the other mappers, this message holds only the raw parameter name, not
                // the shared resource text.
                throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}

namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using global::BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;


    /// <summary>
    /// Factory that constructs database commands and parameters for processing
    /// many SQCAction instances described by an XML document.
    /// </summary>
    /// <remarks>
    /// This class was auto-generated on 9/12/2011 10:48:17 AM by abstract factory generation tool.
    /// </remarks>
    internal sealed class ProcessManySQCActionXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<SQCAction> Members
        /// <summary>
        /// Constructs a database command used for processing the items described by the given XML.
        /// </summary>
        /// <param name="db">A entlib Database instance.  Used to create command and set parameters.</param>
        /// <param name="itemXML">The XML describing the items to process.</param>
        /// <returns>A fully configured DbCommand instance.</returns>
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            // Sends the batch as one stored-procedure call.
            DbCommand command = db.GetStoredProcCommand("ProcessManySQCActionXML");

            // The XML goes as a single string parameter named XML, which is the one name the
            // mapper accepts.
            db.AddInParameter(command, "XML", DbType.String, itemXML);

            return command;            
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members
        /// <summary>
        /// Maps the db query or parameter name to a corresponding SQCAction property.
        /// </summary>
        /// <param name="dbParameter">The db parameter name to map.</param>
        /// <returns>The corresponding SQCAction property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // XML is the only parameter, so it is the only name an error can refer to.
            if(dbParameter == "XML")
            {
                return "XML";
            }
            else
            {
                // Unlike the other mappers, this ArgumentException carries just the raw name as
                // its message.
                throw new ArgumentException(dbParameter);
            }
        }
        #endregion
    }
}

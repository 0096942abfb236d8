using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess {     
    /// <summary>
    /// SelectionFactory for getting a  ProcessManyNotificationTempQueueXML from the database and constructing a ProcessManyNotificationTempQueueXML.
    /// </summary>
    internal sealed class ProcessManyNotificationTempQueueXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper {

        #region Constructor(s)


        #endregion Constructor(s)

        #region ISelectionFactory Members

        /// <summary>
        /// Constructs Stored Proc command for retrieving ProcessManyNotificationTempQueueXML.
        /// </summary>
        /// <param name="db">The Enterprise Library database object used to construct the command.</param>
        /// <param name="itemXML">The Notification Queue items as XML</param>
        /// <returns>A configured command ready to execute the ProcessManyNotificationTempQueueXML Stored Procedure.</returns>
        public DbCommand ConstructSelectCommand(Database db, string itemXML) {
            // The procedure works on many records in one call; the XML string is its only input.
            DbCommand command = db.GetStoredProcCommand("ProcessManyNotificationTempQueueXML");

            // The XML goes in as a plain string; it is not checked here, and a null value is
            // passed as is.
            db.AddInParameter(command, "XML", DbType.String, itemXML);

            return command;
        }

        /// <summary>
        /// Maps database parameter name to business entity name.
        /// </summary>
        /// <param name="dbParameter">Parameter name as defined in the Stored Procedure</param>
        /// <returns>Business Entity Name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter) {

            switch (dbParameter) {
                // Unlike the other mappers, the default case throws with the parameter name only
                // and no resource message.
                case "XML":
                    return "XML";
               
                default:
                    throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    
   
     }
}

using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This class returns the database command using the ProcessManyJobStorageRegimeXML.
    /// </summary>
    internal sealed class ProcessManyJobStorageRegimeXMLSelectionFactory : ISelectionFactory<string>
    {
        #region Methods

        /// <summary>
        /// Return the database select command.
        /// </summary>
        /// <param name="db">Database containing the command to get a ProcedureCommand</param>
        /// <param name="itemXML">Xml holding the job storage regime items to process.</param>
        /// <returns>Returns the command that processes the items held in the xml</returns>
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            // Runs the bulk procedure as a select, so the rows it returns are mapped back into
            // entities.
            var command = db.GetStoredProcCommand("ProcessManyJobStorageRegimeXML");
            // The XML travels as one string parameter, so every item is processed in one call.
            db.AddInParameter(command, "XML", System.Data.DbType.String, itemXML);

            return command;
        }

        #endregion Methods

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps the business entity property to db parameter.
        /// </summary>
        /// <param name="dbParameter">The DB parameter.</param>
        /// <returns>Mapped Property Name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // The only parameter the procedure can name in a validation error. Any other name
                // throws ArgumentException.
                case "XML":
                    return "XML";

                default:
                    throw new System.ArgumentException(dbParameter);
            }
        }

        #endregion IDbToBusinessEntityNameMapper Members
    }
}

using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// ProcessManyTransactionLogXMLSelectionFactory - Class for the selection factory.
    /// </summary>
    internal sealed class ProcessManyTransactionLogXMLSelectionFactory : ISelectionFactory<string>
    {
        /// <summary>
        /// Constructs the Select Command object.
        /// </summary>
        /// <param name="db">Database object</param>
        /// <param name="itemXML">item XML string.</param>
        /// <returns> Returns the database command that will be executed </returns>
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            // The whole batch goes in one XML string parameter, so the procedure handles all
            // entries in one call and returns the rows that the domain factory maps.
            DbCommand command = db.GetStoredProcCommand("ProcessManyTransactionLogXML");
            db.AddInParameter(command, "XML", DbType.String, itemXML);

            return command;
        }

        /// <exception cref="ArgumentException">Thrown when invalid parameter name is inputted.</exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // XML is the only parameter, so any other name in a validation error throws, with the
            // raw name as the message.
            if (dbParameter == "XML")
            {
                return "XML";
            }
            else
            {
                throw new ArgumentException(dbParameter);
            }
        }
    }
}

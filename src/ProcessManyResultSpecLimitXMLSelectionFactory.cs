using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Summary description for ProcessManyResultSpecLimitXMLSelectionFactory.
    /// </summary>
    internal sealed class ProcessManyResultSpecLimitXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<string> Members

        /// <summary>
        /// Constructs the select command.
        /// </summary>
        /// <param name="db">The db.</param>
        /// <param name="itemXML">The item XML.</param>
        /// <returns></returns>
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
             // The whole batch goes as one XML string in one call, so the rows returned come from
             // the procedure and not from separate calls per item.
             DbCommand command = db.GetStoredProcCommand("ProcessManyResultSpecLimitXML");

			// Sent as DbType.String; a null itemXML is passed to the procedure unchanged.
			db.AddInParameter(command, "XML", DbType.String, itemXML);

            return command;
        }

        /// <summary>
        /// Maps the db parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        /// <returns></returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // The name is case sensitive: "XML" here, while the bulk delete factory uses
                // "xml".
                case "XML":
                    return "XML";
                default:
                    throw new ArgumentException(dbParameter);
            }

        }
        #endregion
    }
}

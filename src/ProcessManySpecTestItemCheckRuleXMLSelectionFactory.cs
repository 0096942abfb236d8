/*
 * Builds the command that sends a block of check-rule XML, as one string parameter, to the
 * procedure that processes many rules at once.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System.Data;
    using System.Data.Common;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using global::BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    internal sealed class ProcessManySpecTestItemCheckRuleXMLSelectionFactory : ISelectionFactory<string>
    {
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            // Get db command
            DbCommand dbCommand = db.GetStoredProcCommand("ProcessManySpecTestItemCheckRuleXML");
            // Add in-parameters
            db.AddInParameter(dbCommand, "XML", DbType.String, itemXML);
            return dbCommand;
        }

        /// <summary>
        /// Only "XML" is known. Any other name throws an ArgumentException whose message is that
        /// name itself, with no parameter name set.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "XML")
            {
                return "XML";
            }

            throw new System.ArgumentException(dbParameter);
        }
    }
}

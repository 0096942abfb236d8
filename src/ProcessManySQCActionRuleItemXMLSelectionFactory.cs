using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    sealed class ProcessManySQCActionRuleItemXMLSelectionFactory : ISelectionFactory<string>
    {
        /// <summary>
        /// Associates parameters in the supplied DbCommand with an SQCActionRuleItem business entity.
        /// </summary>
        /// <param name="db">A Database object to create the DbCommand.</param>
        /// <param name="itemXML">The XML holding the items to process.</param>
        /// <returns>The constructed DbCommand.</returns>
        #region ISelectionFactory<string> Members

        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            // The whole document goes in as one string parameter named "XML".
            DbCommand command = db.GetStoredProcCommand("ProcessManySQCActionRuleItemXML");
            db.AddInParameter(command, "XML", DbType.String, itemXML);
            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The comparison is exact; the mapped name is the parameter name unchanged.
            if (dbParameter == "XML")
            {
                return "XML";
            }
            // Unlike the other factories, the exception message here is just the parameter name,
            // with no resource text.
            throw new ArgumentException(dbParameter);
        }

        #endregion
    }
}

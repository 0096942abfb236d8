/*
 * Builds the ProcessManyJobVerifuelSealXML command, passing the caller's whole XML document as one
 * string parameter. It also serves as the name mapper when that batch call fails with a validation
 * error.
 */
using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ProcessManyJobVerifuelSealXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<string> Members

        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            DbCommand command = db.GetStoredProcCommand("ProcessManyJobVerifuelSealXML");
            // The XML is sent unparsed as DbType.String. Nothing here checks it for null or empty
            // content before the call.
            db.AddInParameter(command, "XML", DbType.String, itemXML);
            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// "XML" maps to itself. Any other name throws an ArgumentException whose message is just
        /// that name, not the resource text the other mappers use.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch(dbParameter)
            {
                case "XML":
                    return "XML";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}

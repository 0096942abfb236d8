using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Summary description for ResultSpecLimitDeleteBySampleIDsAndSpecIDsFactory.
    /// </summary>
    internal sealed class ResultSpecLimitDeleteBySampleIDsAndSpecIDsFactory : IDeleteFactory<string>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory<string> Members

        /// <summary>
        /// Constructs the delete command.
        /// </summary>
        /// <param name="db">The db.</param>
        /// <param name="itemXML">The XML.</param>
        /// <returns></returns>
        public DbCommand ConstructDeleteCommand(Database db, string itemXML)
        {
            // Deletes many sample and spec pairs passed as one XML string, so the whole set is
            // removed in a single call.
            DbCommand command =
                db.GetStoredProcCommand("DeleteResultSpecLimitsBySampleIDsAndSpecIDs");
            db.AddInParameter(command, "xml", DbType.String, itemXML);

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
                // The parameter is "xml" in lowercase, and it maps to the property name "XML".
                case "xml":
                    return "XML";
                default:
                    throw new ArgumentException(dbParameter);
            }

        }
        #endregion
    }
}

using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Summary description for ResultSpecLimitDeleteFactory.
    /// </summary>
    internal sealed class ResultSpecLimitDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory<int> Members

        /// <summary>
        /// Constructs the delete command.
        /// </summary>
        /// <param name="db">The db.</param>
        /// <param name="ResultSpecLimitID">The result spec limit ID.</param>
        /// <returns></returns>
        public DbCommand ConstructDeleteCommand(Database db, int ResultSpecLimitID)
        {
            // Deletes a single limit by its key; the int key can never be null.
            DbCommand command =
                db.GetStoredProcCommand("DeleteResultSpecLimit");

            // The parameter name is PascalCase here, while the insert factory uses
            // "resultSpecLimitID" for its output parameter.
            db.AddInParameter(command, "ResultSpecLimitID", DbType.Int32, ResultSpecLimitID);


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

                // Only the one key parameter is known; any other name throws.
                case "ResultSpecLimitID":
                    return "ResultSpecLimitID";

                default:
                    throw new ArgumentException( 
						string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName ), 
						dbParameter);
            }

        }
        #endregion
    }
}

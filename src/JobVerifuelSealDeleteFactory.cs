/*
 * Builds the DeleteJobVerifuelSeal stored procedure command that Remove in the repository runs for
 * one id. It also maps the command's single parameter name for HandleSqlException when a delete
 * fails with a validation error.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class JobVerifuelSealDeleteFactory: IDeleteFactory<long>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory<long> Members

        public DbCommand ConstructDeleteCommand(Database db, long JobVerifuelSealID)
        {
            DbCommand command = db.GetStoredProcCommand("DeleteJobVerifuelSeal");
            db.AddInParameter(command, "JobVerifuelSealID", DbType.Int64, JobVerifuelSealID);
            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Only "JobVerifuelSealID" is recognised, spelled exactly as the parameter added above.
        /// Any other name throws ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch(dbParameter)
            {
                case "JobVerifuelSealID":
                    return "JobVerifuelSealID";
                default:
                    throw new ArgumentException(
                        string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }

        #endregion
    }
}

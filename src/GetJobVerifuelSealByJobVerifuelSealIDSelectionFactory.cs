/*
 * Builds the command for the by-ID lookup: the GetJobVerifuelSealByJobVerifuelSealID stored
 * procedure with one Int64 parameter. It also maps that parameter's name back to the entity
 * property, so the repository's HandleSqlException can report a validation error against it.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetJobVerifuelSealByJobVerifuelSealIDSelectionFactory: ISelectionFactory<long>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<long> Members

        public DbCommand ConstructSelectCommand(Database db, long JobVerifuelSealID)
        {
            DbCommand command = db.GetStoredProcCommand("GetJobVerifuelSealByJobVerifuelSealID");
            db.AddInParameter(command, "JobVerifuelSealID", DbType.Int64, JobVerifuelSealID);
            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Only the one parameter name is known. Any other name taken from a validation error
        /// message throws ArgumentException, which then escapes in place of a
        /// RepositoryValidationException.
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

/*
 * Builds the command that runs the DeleteSchemeElement stored procedure for one scheme element ID,
 * and names the entity property behind its single parameter.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    sealed class SchemeElementDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        public SchemeElementDeleteFactory() { }

        #region IDeleteFactory<Int32> Members

        /// <summary>
        /// The ID is bound as given, with no range check, so zero or a negative value is still
        /// sent.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, int schemeElementID)
        {
            DbCommand result = db.GetStoredProcCommand
               ("DeleteSchemeElement");

            db.AddInParameter(result, "schemeElementID", DbType.Int32, schemeElementID);

            return result;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Matches "schemeElementID" exactly and returns it unchanged, first letter still lower
        /// case. Any other name throws ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "schemeElementID":
                    return "schemeElementID";
                default:
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}

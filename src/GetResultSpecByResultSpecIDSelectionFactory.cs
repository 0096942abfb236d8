#region Using Directives

using System;
using System.Data;
using System.Globalization;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

#endregion //Using Directives

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// GetResultSpecByResultSpecIDSelectionFactory Selection Factory.
    /// </summary>
    internal sealed class GetResultSpecByResultSpecIDSelectionFactory : ISelectionFactory<Int64>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<Int64> Members

        /// <summary>
        /// Constructs a select command for <see cref="resultspec"/> object.
        /// </summary>
        /// <param name="db">Database object.</param>
        /// <returns>DbCommand object.</returns>
        public DbCommand ConstructSelectCommand(Database db, Int64 ResultSpecID)
        {
            string sqlCmd = @"GetResultSpecByResultSpecID";

            DbCommand cmd = db.GetStoredProcCommand(sqlCmd);

			#region Input Parameters

				// The parameter is declared as Int64, matching the bigint key read back by the
				// reader factory.
				db.AddInParameter(cmd, @"ResultSpecID", DbType.Int64, ResultSpecID);

			#endregion //Input Parameters

            return cmd;
        }
        #endregion //ISelectionFactory<Int64> Members

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps database parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">Database parameter to map.</param>
        /// <returns>Business Entity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
				// Only ResultSpecID can be named in a validation error from this query; any other
				// name throws ArgumentException.
				case @"ResultSpecID":

					return @"ResultSpecID";

                default:

                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion //IDbToBusinessEntityNameMapper Members
    }
}

/*
 * Builds a command for the GetAllFromWorkCenterJobTrackingDetail stored procedure with no
 * parameters attached.
 */
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromWorkCenterJobTrackingDetailSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<NullableIdentity> Members

        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The command is returned without being run; executing it is left to the caller.
            return db.GetStoredProcCommand("GetAllFromWorkCenterJobTrackingDetail");
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// The command has no parameters, so there is no name to translate. Every call throws
        /// ArgumentException, with the resource message as its message and the given name as
        /// ParamName.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new ArgumentException(
                    string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                    dbParameter);
        }

        #endregion
    }

}

/*
 * Builds the GetLegacyQCSampleSearch stored-procedure command from a
 * GetLegacyQCSampleSearchIdentity and maps parameter names for error reports. Each of the six
 * identity properties becomes one input parameter named in camelCase.
 */
using System;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetLegacyQCSampleSearchSelectionFactory : ISelectionFactory<GetLegacyQCSampleSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<GetLegacyQCSampleSearchIdentity> Members

        /// <summary>
        /// domainObject is read for every property, so a null identity throws
        /// NullReferenceException.
        /// </summary>
        public System.Data.Common.DbCommand ConstructSelectCommand(Database db, GetLegacyQCSampleSearchIdentity domainObject)
        {
            var command = db.GetStoredProcCommand("GetLegacyQCSampleSearch");

            // Null values go straight into AddInParameter, and no branch distinguishes them from
            // set values.
            db.AddInParameter(command, "clientID", DbType.Int32, domainObject.ClientID);
            db.AddInParameter(command, "jobName", DbType.String, domainObject.JobName);
            db.AddInParameter(command, "clientSampleNo", DbType.String, domainObject.ClientSampleNo);
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);

            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "clientID": return "clientID";
                case "clientSampleNo": return "clientSampleNo";
                case "jobName": return "jobName";
                case "currentPage": return "currentPage";
                case "pageSize": return "pageSize";
                case "sortBy": return "sortBy";
                // Each known name maps to itself. Anything else throws ArgumentException, with the
                // InvalidParameterName resource text as its message and the name as its ParamName.
                default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName, new object[0]), dbParameter);
            }
        }


        #endregion

    }
}

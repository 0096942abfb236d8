/*
 * Builds the GetBerthSearch command by binding all seven properties of a GetBerthSearchIdentity as
 * input parameters. It also maps those parameter names for error reporting. Each value is bound
 * directly, so a null filter produces a parameter with a null Value rather than DBNull, and
 * ADO.NET treats it as not supplied.
 */
using System;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetBerthSearchSelectionFactory
        : ISelectionFactory<GetBerthSearchIdentity>,
            IDbToBusinessEntityNameMapper
    {
        public GetBerthSearchSelectionFactory() { }

        /// <summary>
        /// Boxing an empty nullable gives a null reference. For example, a missing LoadPortID
        /// reaches AddInParameter as null.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetBerthSearchIdentity domainObject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetBerthSearch");
            db.AddInParameter(dbCommand, "active", System.Data.DbType.Boolean, domainObject.Active);
            db.AddInParameter(dbCommand, "loadPortID", System.Data.DbType.Int32, domainObject.LoadPortID);
            db.AddInParameter(dbCommand, "berthName", System.Data.DbType.String, domainObject.BerthName);
            db.AddInParameter(dbCommand, "berthDescription", System.Data.DbType.String, domainObject.BerthDescription);
            db.AddInParameter(dbCommand, "currentPage", System.Data.DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", System.Data.DbType.Int32, domainObject.PageSize);
            db.AddInParameter(dbCommand, "sortBy", System.Data.DbType.String, domainObject.SortBy);

            return dbCommand;
        }

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Only "active" is capitalised. For example, "active" becomes "Active", while "loadPortID"
        /// and the other five names come back exactly as given.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "active":
                    return "Active";
                case "loadPortID":
                    return "loadPortID";
                case "berthName":
                    return "berthName";
                case "berthDescription":
                    return "berthDescription";
                case "currentPage":
                    return "currentPage";
                case "pageSize":
                    return "pageSize";
                case "sortBy":
                    return "sortBy";
                default:
                    // The message comes from GenericResources.InvalidParameterName, and the
                    // unrecognised name goes into ParamName.
                    throw new ArgumentException(String.Format(
                        CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}

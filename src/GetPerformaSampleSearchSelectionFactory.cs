/*
 * Builds the stored procedure command for a paged performa sample search from a
 * GetPerformaSampleSearchIdentity. It also turns parameter names back into entity property names.
 * ConstructSelectCommand adds a fixed set of seven input parameters, one per identity property,
 * and passes every value on as it is, null included. The mapper runs the reverse direction, from
 * parameter name to property name.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetPerformaSampleSearchSelectionFactory : ISelectionFactory<GetPerformaSampleSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetPerformaSampleSearchSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, GetPerformaSampleSearchIdentity domainObject)
        {
            // Each name here must match the procedure's parameter name; the identity's SampleName
            // goes out as performaSampleName.
            DbCommand storedProcCommand = db.GetStoredProcCommand("GetPerformaSampleSearch");
            db.AddInParameter(storedProcCommand, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(storedProcCommand, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(storedProcCommand, "performaSampleName", DbType.String, domainObject.SampleName);
            db.AddInParameter(storedProcCommand, "performaID", DbType.Int32, domainObject.PerformaID);
            db.AddInParameter(storedProcCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(storedProcCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(storedProcCommand, "sortBy", DbType.String, domainObject.SortBy);
            return storedProcCommand;
        }

        /// <summary>
        /// Only "active", "locationID", "performaSampleName" and "performaID" can be mapped. The
        /// paging and sort parameters throw ArgumentException if an error names them.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "active")
            {
                return "Active";
            }
            if (dbParameter == "locationID")
            {
                return "LocationID";
            }
            if (dbParameter == "performaSampleName")
            {
                return "PerformaSampleName";
            }
            if (dbParameter == "performaID")
            {
                return "PerformaID";
            }
            // The format argument array is empty, so the message comes from the resource text
            // alone; the rejected name travels only as the exception's parameter name.
            object[] formatArgs = new object[0];
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName, formatArgs), dbParameter);
        }
    }
}

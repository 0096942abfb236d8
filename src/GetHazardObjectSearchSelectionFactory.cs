/*
 * Turns a GetHazardObjectSearchIdentity into a GetHazardObjectSearch stored-procedure command,
 * with one input parameter per identity property. It also maps those parameter names back to
 * property names, so a validation error raised by the procedure can name the property involved.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetHazardObjectSearchSelectionFactory : ISelectionFactory<GetHazardObjectSearchIdentity>
    {
        public GetHazardObjectSearchSelectionFactory()
        {
        }
        public DbCommand ConstructSelectCommand(Database db, GetHazardObjectSearchIdentity domainObject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetHazardObjectSearch");
            // Each value is added as it stands, nulls included, so a null filter still sends the
            // parameter rather than omitting it. These names must match both the procedure's
            // parameters and the cases in the mapper below.
            db.AddInParameter(dbCommand, "hazardID", DbType.Int32, domainObject.HazardID);
            db.AddInParameter(dbCommand, "noteID", DbType.Int32, domainObject.NoteID);
            db.AddInParameter(dbCommand, "severity", DbType.String, domainObject.Severity);
            db.AddInParameter(dbCommand, "belongsTo", DbType.String, domainObject.BelongsTo);
            db.AddInParameter(dbCommand, "recordID", DbType.String, domainObject.RecordID);
            db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
            return dbCommand;
        }
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Names match case-sensitively: "pageSize" returns "PageSize", while "PageSize" falls
            // to the default and throws ArgumentException.
            switch (dbParameter)
            {
                case "hazardID": return "HazardID";
                case "noteID": return "NoteID";
                case "severity": return "Severity";
                case "belongsTo": return "BelongsTo";
                case "recordID": return "RecordID";
                case "active": return "Active";
                case "flags": return "Flags";
                case "currentPage": return "CurrentPage";
                case "pageSize": return "PageSize";
                case "sortBy": return "SortBy";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}

/*
 * Prepares the lookup of one ReportEventOrder by its integer key, passed as the only parameter of
 * the GetReportEventOrderByReportEventOrderID procedure. The mapper translates that one parameter
 * name back to the property of the same name.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetReportEventOrderByReportEventOrderIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region Constructors 

        public GetReportEventOrderByReportEventOrderIDSelectionFactory() { }

        #endregion

        #region Interface members 

        public DbCommand ConstructSelectCommand(Database db, int ReportEventOrderID)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetReportEventOrderByReportEventOrderID");

            // This spelling matches the single name the mapper below accepts, so a validation
            // message that names this parameter maps back cleanly.
            db.AddInParameter(cmd, "ReportEventOrderID", DbType.Int32, ReportEventOrderID);

            return cmd;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper implementation

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The comparison is case-sensitive, so "reportEventOrderID" would throw.
            if (dbParameter == "ReportEventOrderID")
                return "ReportEventOrderID";
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}

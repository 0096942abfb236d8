/*
 * Builds the command that deletes one ReportEventItem by key through the DeleteReportEventItem
 * procedure. It also maps that key's parameter name back to its property name, so database errors
 * can name the field.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ReportEventItemDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region Constructors 

        public ReportEventItemDeleteFactory() { }

        #endregion

        #region Interface members 

        public DbCommand ConstructDeleteCommand(Database db, int ReportEventItemID)
        {
            DbCommand cmd = db.GetStoredProcCommand("DeleteReportEventItem");

            // The parameter is spelled ReportEventItemID with a capital R, which is exactly the
            // spelling the mapper below accepts.
            db.AddInParameter(cmd, "ReportEventItemID", DbType.Int32, ReportEventItemID);

            return cmd; 
        }

        #endregion

        #region IDbToBusinessEntityNameMapper implementation

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Case-sensitive match, so any other name throws.
            if (dbParameter == "ReportEventItemID")
                return "ReportEventItemID";
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}

/*
 * Turns a detail search identity into a command for the detail search stored procedure, adding
 * seven input parameters from the identity's properties. The mapper translates the same
 * lower-camel parameter names back to the entity's property names. For example, when the procedure
 * raises a validation error naming statusID, the repository reports it against StatusID. Any name
 * outside those seven throws ArgumentException.
 */
using System;
using System.Globalization;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;


namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetWorkCenterJobTrackingDetailSearchSelectionFactory : ISelectionFactory<GetWorkCenterJobTrackingDetailSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory implementation

        public DbCommand ConstructSelectCommand(
            Database db,
            GetWorkCenterJobTrackingDetailSearchIdentity domainObject)
        {
            DbCommand command = db.GetStoredProcCommand("GetWorkCenterJobTrackingDetailSearch");

            // Nullable values are handed over without unwrapping. A filter with no value reaches
            // the command as a null parameter value rather than a zero or false.
            db.AddInParameter(command, "workCenterJobTrackingDetailID", DbType.Int64, domainObject.WorkCenterJobTrackingDetailID);

            db.AddInParameter(command, "workCenterJobTrackingID", DbType.Int64, domainObject.WorkCenterJobTrackingID);

            db.AddInParameter(command, "statusID", DbType.Int32, domainObject.StatusID);

            db.AddInParameter(command, "isValid", DbType.Boolean, domainObject.IsValid);

            // currentPage and pageSize reach the procedure exactly as the caller supplied them;
            // any paging arithmetic happens in the procedure.
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);

            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);

            // sortBy is the only reference-typed parameter here and may also be null.
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);

            return command;
        }

        #endregion

        #region IBusinessEntityNameMapper implementation

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The match is case-sensitive and must use the exact spellings given to AddInParameter
            // above. "isValid" maps to "IsValid", but a procedure reporting "IsValid" falls to the
            // default and throws.
            switch (dbParameter)
            {
				case "workCenterJobTrackingDetailID":
					return "WorkCenterJobTrackingDetailID";
				case "workCenterJobTrackingID":
					return "WorkCenterJobTrackingID";
				case "statusID":
					return "StatusID";
				case "isValid":
					return "IsValid";
				case "currentPage":
					return "CurrentPage";
				case "pageSize":
					return "PageSize";
				case "sortBy":
					return "SortBy";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}

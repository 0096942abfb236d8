using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    // This class implements the ISelectionFactory interface. Each instance
    // of a class which implements ISelectionFactory is responsible for
    // producing a DbCommand object which will select some entity or set of 
    // entities from the database given some identity object which uniquely 
    // identifies entities within the problem domain.
    internal sealed class GetFormTypeSearchSelectionFactory : ISelectionFactory<GetFormTypeSearchIdentity>
    {

        /// <summary>
        /// Every filter is added even when it is null, so the procedure always receives all six
        /// parameters in this order.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetFormTypeSearchIdentity domainObject)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetFormTypeSearch");
            db.AddInParameter(cmd, "formTypeID", DbType.Int32, domainObject.FormTypeID);
            db.AddInParameter(cmd, "formTypeName", DbType.String, domainObject.FormTypeName);
            db.AddInParameter(cmd, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(cmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
            // Paging values pass through unchecked. Zero, negative or null page sizes are left to
            // the procedure to handle.
            db.AddInParameter(cmd, "pageSize", DbType.Int32, domainObject.PageSize);
            // SortBy is sent as a plain string parameter, and the procedure decides which values
            // it accepts.
            db.AddInParameter(cmd, "sortBy", DbType.String, domainObject.SortBy);
            return cmd;
        }

        /// <summary>
        /// The names here are lowercase, unlike the ById factory. They must match the case of the
        /// names the procedure reports in its validation messages, or ArgumentException replaces
        /// the validation error.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "formTypeID":
                    return "FormTypeID";
                case "formTypeName":
                    return "FormTypeName";
                case "flags":
                    return "Flags";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

    }
}

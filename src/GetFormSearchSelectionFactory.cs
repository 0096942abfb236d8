/*
 * Builds the GetFormSearch stored-procedure command from a GetFormSearchIdentity, and maps its
 * parameter names back to identity property names. Unlike the insert and update factories, it adds
 * every parameter in a single call with the raw value, null or not, and declares no output
 * parameter.
 */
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
    internal sealed class GetFormSearchSelectionFactory : ISelectionFactory<GetFormSearchIdentity>
    {

        public DbCommand ConstructSelectCommand(Database db, GetFormSearchIdentity domainObject)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetFormSearch");
            // All twelve parameters are added even when their values are null, so the procedure
            // always receives the full list. Paging values are passed as given, without range
            // checks.
            db.AddInParameter(cmd, "formID", DbType.Int32, domainObject.FormID);
            db.AddInParameter(cmd, "formName", DbType.String, domainObject.FormName);
            db.AddInParameter(cmd, "desc", DbType.String, domainObject.Desc);
            db.AddInParameter(cmd, "formTypeID", DbType.Int32, domainObject.FormTypeID);
            db.AddInParameter(cmd, "formSubTypeID", DbType.Int32, domainObject.FormSubTypeID);
            db.AddInParameter(cmd, "version", DbType.Int32, domainObject.Version);
            db.AddInParameter(cmd, "statusID", DbType.Int32, domainObject.StatusID);
            db.AddInParameter(cmd, "extractor", DbType.String, domainObject.Extractor);
            db.AddInParameter(cmd, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(cmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(cmd, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(cmd, "sortBy", DbType.String, domainObject.SortBy);
            return cmd;
        }

        /// <summary>
        /// Maps the twelve search parameter names, case-sensitively, to the identity's property
        /// names; for example "pageSize" gives "PageSize". FormRepository uses this to name the
        /// field in a validation error raised by the search procedure.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "formID":
                    return "FormID";
                case "formName":
                    return "FormName";
                case "desc":
                    return "Desc";
                case "formTypeID":
                    return "FormTypeID";
                case "formSubTypeID":
                    return "FormSubTypeID";
                case "version":
                    return "Version";
                case "statusID":
                    return "StatusID";
                case "extractor":
                    return "Extractor";
                case "flags":
                    return "Flags";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
            }
            // Any other name throws ArgumentException, including a Form-only column such as
            // "validationFile".
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

    }
}

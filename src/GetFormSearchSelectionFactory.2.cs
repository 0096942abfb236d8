using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region GetFormSearchSelectionFactory
    /// <summary>
    /// Get the Selection Factory to search forms with the given search criteria
    /// </summary>    
    internal sealed class GetFormSearchSelectionFactory : ISelectionFactory<GetFormSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory Members

        /// <summary>
        /// Constructs and returns an ADO.NET command for a SELECT call
        /// </summary>
        /// <param name="db">
        /// The database object to use to construct the command object with.
        /// </param>        
        /// <param name="domainObject">Domain Object containing values to be used as SQL parameters.</param>
        /// <returns>
        /// A Strongly typed ADO.NET command for a SELECT call
        /// </returns>
        public DbCommand ConstructSelectCommand(Database db, GetFormSearchIdentity domainObject)
        {
            // The parameter names added below must match the stored procedure's parameter names,
            // and must match the keys handled by the name mapper further down.
            DbCommand dbCommand = db.GetStoredProcCommand("GetFormSearch");
            
            // Null nullable values are passed through unchanged; how an unset filter is treated is
            // left to the procedure.
            db.AddInParameter(dbCommand, "formID", DbType.Int32, domainObject.FormID);
            db.AddInParameter(dbCommand, "formName", DbType.String, domainObject.FormName);
            db.AddInParameter(dbCommand, "desc", DbType.String, domainObject.Desc);
            db.AddInParameter(dbCommand, "formTypeID", DbType.Int32, domainObject.FormTypeID);
            db.AddInParameter(dbCommand, "formSubTypeID", DbType.Int32, domainObject.FormSubTypeID);
            db.AddInParameter(dbCommand, "version", DbType.Int32, domainObject.Version);
            db.AddInParameter(dbCommand, "statusID", DbType.Int32, domainObject.StatusID);
            db.AddInParameter(dbCommand, "extractor", DbType.String, domainObject.Extractor);
            db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
            // Paging and sorting are passed to the procedure too, so the page is chosen on the
            // server rather than here.
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);

            return dbCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps between the name of SQL parameter and the name of corresponding Business Entity property.
        /// </summary>
        /// <param name="dbParameter">Name of the SQL parameter to be mapped.</param>
        /// <returns>Name of the corresponding Business Entity property; throws if no corresponding Business Entity property is found</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Keep these cases in step with the parameters added in ConstructSelectCommand; a
            // parameter added there without a case here makes this method throw.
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
                // Any parameter name not listed is rejected with an ArgumentException that names
                // the parameter.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
    #endregion
}

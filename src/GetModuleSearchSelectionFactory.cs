/*
 * Holds the module search inputs and turns them into a call to the GetModuleSearch procedure.
 * ModuleRepository.GetModuleSearch packs its five arguments into a GetModuleSearchIdentity and
 * passes it to Find with this factory. GetModuleSearchFactory then maps each returned row to a
 * Module. The mapper recognises exactly the five parameter names the command adds.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Header

    /// <summary>
    /// Selection factory for Module business entities. 
    /// </summary>

    #endregion
    internal class GetModuleSearchIdentity
    {
        /// <summary>
        /// Stores the arguments as given without checks. Nulls stay null, and paging values are not
        /// range-checked, so a currentPage of 0 or a negative pageSize reaches the procedure
        /// unchanged.
        /// </summary>
        public GetModuleSearchIdentity(int? locationID, string moduleName, int? currentPage, int? pageSize, string sortBy) 
        {
            LocationID  = locationID;
            ModuleName  = moduleName;
            CurrentPage = currentPage;
            PageSize    = pageSize;
            SortBy      = sortBy;

        }

        public int? LocationID { get; set; }
        public string ModuleName { get; set; }
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }
    }

    internal sealed class GetModuleSearchSelectionFactory : ISelectionFactory<GetModuleSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetModuleSearchSelectionFactory()
            : base()
        {
        }

        /// <summary>
        /// All five parameters are added on every call, including when a value is null. There is no
        /// null branch like the one the update factories use.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetModuleSearchIdentity domainObject)
        {
            DbCommand command = db.GetStoredProcCommand("GetModuleSearch");

            // These names must match the case labels in MapDbParameterToBusinessEntityProperty
            // exactly. Renaming only one side makes an error on that parameter throw
            // ArgumentException instead of mapping.
            db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(command, "moduleName", DbType.String, domainObject.ModuleName);
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);

            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Each known name is returned as is, in lower camelCase. Any other name throws an
            // ArgumentException with that name as ParamName.
            switch (dbParameter)
            {
                case "locationID":
                    return "locationID";
                case "moduleName":
                    return "moduleName";
                case "currentPage":
                    return "currentPage";
                case "pageSize":
                    return "pageSize";
                case "sortBy":
                    return "sortBy";
                default:
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}

using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This class constructs an GetSelectCommand for GetInspectionLocationSearch objects.
    /// </summary>
    internal sealed class GetInspectionLocationSearchSelectionFactory : ISelectionFactory<GetInspectionLocationSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region Constructors
        /// <summary>
        /// The constructor for the GetInspectionLocationSearchSelectionFactory class.
        /// </summary>
        public GetInspectionLocationSearchSelectionFactory()
        {
        }
        #endregion

        #region ConstructSelectCommand method
		/// <summary>
        /// Interface IRetrieveGetCommandFactory member.
        /// This method constructs the GetInspectionLocationSearch select command.
        /// </summary>
		/// <param name="db">The Database being used for this Get.</param>
		/// <param name="domainObject">An instance of GetInspectionLocationSearchIdentity</param>
        /// <returns>A constructed DbCommand object.</returns>
        public DbCommand ConstructSelectCommand(Database db, GetInspectionLocationSearchIdentity domainObject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetInspectionLocationSearch");
            // A null nullable value is passed straight through as the parameter value, with no
            // null branch as in the insert and update factories.
            db.AddInParameter(dbCommand, "inspectionLocationID", DbType.Int32, domainObject.InspectionLocationID);
            db.AddInParameter(dbCommand, "inspectionLocationName", DbType.String, domainObject.InspectionLocationName);
            db.AddInParameter(dbCommand, "description", DbType.String, domainObject.Description);
            db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(dbCommand, "inspectionLocationTypeName", DbType.String, domainObject.InspectionLocationTypeName);
            db.AddInParameter(dbCommand, "divisionID", DbType.Int16, domainObject.DivisionID);
            // Country and city are sent to the procedure but have no case in the mapper below, so
            // a validation error that names either one throws ArgumentException.
            db.AddInParameter(dbCommand, "country", DbType.String, domainObject.Country);
            db.AddInParameter(dbCommand, "city", DbType.String, domainObject.City);
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
            return dbCommand;
        }
        #endregion

        #region MapDbParameterToBuisinessEntityProperty
        /// <summary>
        /// Interface member IDbToBusinessEntityNameMapper.
        /// This maps database parameters to businesss entity properties.
        /// Used for error handling to map where errors occur so the calling code
        /// can match up the field that had the error to the UI.
        /// </summary>
        /// <param name="dbParameter">The database parameter name.</param>
        /// <returns>The name of the business entity object</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "inspectionLocationID":
                    return "InspectionLocationID";
                case "inspectionLocationName":
                    return "InspectionLocationName";
                case "description":
                    return "Description";
                case "active":
                    return "Active";
                case "flags":
                    return "Flags";
                case "inspectionLocationTypeName":
                    return "InspectionLocationTypeName";
                case "divisionID":
                    return "DivisionID";
                // Paging and sort parameters are mapped to identity property names, not to entity
                // properties.
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}

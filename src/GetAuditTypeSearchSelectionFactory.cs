using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using GetAuditTypeSearchResources = BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This GetAuditTypeSearchSelectionFactory class is used to represent the Selection Factory for AuditType.
    /// </summary>
    internal sealed class GetAuditTypeSearchSelectionFactory : ISelectionFactory<GetAuditTypeSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region Constructor
        /// <summary>
        /// This is a GetAuditTypeSearchSelectionFactory constructor.
        /// </summary>
        public GetAuditTypeSearchSelectionFactory()
        {
        }
        #endregion Constructor

        #region Method to ConstructSelectCommand
        /// <summary>
        /// This Method to ConstructSelectCommandof GetAuditTypeSearch
        ///</summary>
        ///<remarks>
        ///  This method will Retrieve the GetAuditTypeSearch based on the Database
        ///</remarks>
        ///<param name="db">Database object representing the metadatabase.</param>
        ///<param name="domainObject"> to retrieving GetAuditTypeSearch.</param>
        ///<returns> Details for GetAuditTypeSearch</returns>
        public DbCommand ConstructSelectCommand(Database db, GetAuditTypeSearchIdentity domainObject)
        {
            // Each criterion is added even when it is null, so the procedure always receives all
            // five parameters.
            DbCommand getAuditTypeSearchDbCommand = db.GetStoredProcCommand("GetAuditTypeSearch");
            db.AddInParameter(getAuditTypeSearchDbCommand, "locationID", System.Data.DbType.Int32, domainObject.LocationID);
            db.AddInParameter(getAuditTypeSearchDbCommand, "AuditTypeName", System.Data.DbType.String, domainObject.AuditTypeName);
            db.AddInParameter(getAuditTypeSearchDbCommand, "currentPage", System.Data.DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(getAuditTypeSearchDbCommand, "pageSize", System.Data.DbType.Int32, domainObject.PageSize);
            db.AddInParameter(getAuditTypeSearchDbCommand, "sortBy", System.Data.DbType.String, domainObject.SortBy);
            return getAuditTypeSearchDbCommand;
        }
        #endregion

        #region Method to MapDbParameterToBusinessEntity
        /// <summary>
        /// This Method to MapDbParameterToBusinessEntityProperty for Property Mapping of GetAuditTypeSearch
        ///</summary>
        ///<remarks>
        ///  This method will Map the Property of GetAuditTypeSearch
        ///</remarks>
        ///<param name="dbParameter"> to Mapping property of GetAuditTypeSearch.</param>
        ///<returns> Details for GetAuditTypeSearch</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // This maps parameter names from GetAuditTypeSearch validation messages to AuditType
            // properties. An unknown name throws ArgumentException with a resource message as its
            // text.
            switch (dbParameter)
            {
                case "AuditTypeName":
                    return "AuditTypeName";
                case "locationID":
                    return "LocationID";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                default:
                    throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, GetAuditTypeSearchResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}

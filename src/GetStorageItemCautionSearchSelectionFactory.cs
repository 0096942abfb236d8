using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    //
    // Summary:
    //		A factory for the selection of  StorageItemCaution business entities in LIMS...
    //
    //      Provides a database command that can be used to retrieve StorageItemCaution records from LIMS....  This class is
    //      used in conjunction with a Search stored procedure.  It will return a complete and pagenated list
    //      of StorageItemCaution records in LIMS.... If the storageItemID (as part of search criteria)
    //      parameter is supplied, then only the records that match that storageItemID will be returned.
    //
    internal sealed class GetStorageItemCautionSearchSelectionFactory : ISelectionFactory<GetStorageItemCautionSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        //
        // Summary:
        //		Constructor.
        //
        // Remarks:
        //		Instantiates the factory.
        //
        public GetStorageItemCautionSearchSelectionFactory() { }

        //
        // Summary:
        //      Constructs a command that can operate in LIMS... to retrieve 
        //      StorageItemCaution business entities.  Returns a paginated list of such entities.
        //
        // Parameters:
        //      db - the database object used to construct a command.
        //
        // Returns:
        //      The database command.
        //
        public DbCommand ConstructSelectCommand(Database db, GetStorageItemCautionSearchIdentity domainObject)
        {
            // construct the command object used to retrieve StorageItemCaution business entities 
            // from the LIMS... database.  This command object will be directly used 
            // by the database client persistence components when retrieving business entities.
            DbCommand dbCommand = db.GetStoredProcCommand("GetStorageItemCautionSearch");

            // Nullable values are passed straight to AddInParameter; the stored procedure decides
            // what a missing filter or page setting means.
            db.AddInParameter(dbCommand, "storageItemID", DbType.Int32, domainObject.StorageItemID);

            // CurrentPage and PageSize together select the page; their base and limits are set by
            // the stored procedure.
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);

            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);

            // SortBy is sent as plain text; how it is applied to the ordering depends on the
            // stored procedure.
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);

            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The cases must stay in step with the parameter names added in
            // ConstructSelectCommand.
            switch (dbParameter)
            {
                case "storageItemID":
                    return "StorageItemID";

                case "currentPage":
                    return "CurrentPage";

                case "pageSize":
                    return "PageSize";

                case "sortBy":
                    return "SortBy";
            }

            // Any other name is reported as unknown with the formatted resource message.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);

        }
    }
}

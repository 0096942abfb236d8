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
    //		A factory for the selection of StorageItemCaution business entities in LIMS....
    //
    //      Provides a database command that can be used to retrieve StorageItemCaution records
    //      from LIMS....
    //      
    //      This class is
    //      used in conjunction with a Get stored procedure.
    //
    //
    internal sealed class GetStorageItemCautionByStorageItemCautionIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        //
        // Summary:
        //		Constructor.
        //
        // Remarks:
        //		Instantiates the factory.
        //
        public GetStorageItemCautionByStorageItemCautionIDSelectionFactory() { }

        //
        // Summary:
        //      Constructs a command that can operate in LIMS... to retrieve 
        //      StorageItemCautionByStorageItemCautionID business entities.
        //
        // Parameters:
        //      db - the database object used to construct a command.
        //      StorageItemCautionID - search criteria that is used to locate 
        //      particular business entity in LIMS...
        //
        // Returns:
        //      The database command.
        //
        public DbCommand ConstructSelectCommand(Database db, int StorageItemCautionID)
        {
            // construct the command object used to retrieve StorageItemCautionByStorageItemCautionID business entities 
            // from the LIMS... database.  This command object will be directly used 
            // by the database client persistence components when retrieving business entities.
            DbCommand dbCommand = db.GetStoredProcCommand("GetStorageItemCautionByStorageItemCautionID");

            // add a parameter to the command object and initialize the parameter
            // to the value of the search criteria.  Do this for each filter in the search criteria.
            db.AddInParameter(dbCommand, "StorageItemCautionID", DbType.Int32, StorageItemCautionID);

            // The command is handed back without being run; the caller executes and disposes it.
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The name here is capitalised differently from the other StorageItemCaution
            // procedures, so the match is exact on "StorageItemCautionID".
            if (dbParameter == "StorageItemCautionID") return "StorageItemCautionID";

            // Any other name is reported as unknown through the formatted resource message.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}

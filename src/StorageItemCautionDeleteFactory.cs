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
    //      A factory for deleting StorageItemCaution business entities from LIMS....
    //
    //
    internal sealed class StorageItemCautionDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        //
        // Summary
        //      Constructor for the factory, doesn't take any parameters.	
        //
        public StorageItemCautionDeleteFactory() { }


        //
        // Summary:
        //      Constructs a command that can operate in the data tier to
        //      delete StorageItemCaution records.
        //
        // Parameters:
        //      db - the database object used to construct a command.
        //      StorageItemCautionID - the identifier of the StorageItemCaution business entity
        //        to be deleted by the command.
        //
        public DbCommand ConstructDeleteCommand(Database db, int StorageItemCautionID)
        {
            // The caller executes the command; this factory only builds it.
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteStorageItemCaution");

            // The identifier is always sent as a 32-bit value.
            db.AddInParameter(dbCommand, "StorageItemCautionID", DbType.Int32, StorageItemCautionID);

            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The match is exact and case-sensitive on "StorageItemCautionID".
            if (dbParameter == "StorageItemCautionID") return "StorageItemCautionID";

            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}

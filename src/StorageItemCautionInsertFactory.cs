using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    //
    // Summary:
    //		A factory for inserting StorageItemCaution business entities into the  database
    //
    //      Provides a database insert command that can be used to insert a new StorageItemCaution record into the 
    //      database.
    //
    //
    internal sealed class StorageItemCautionInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<StorageItemCaution>
    {
        //
        // Summary
        //      Constructor for the factory, doesn't take any parameters.	
        //
        public StorageItemCautionInsertFactory() { }

        //
        // Summary:
        //      Constructs a command that can operate in the data tier to
        //      insert a new StorageItemCaution record.
        //
        // Parameters:
        //      db - the database object used to construct a command.
        //      storageItemCaution - the StorageItemCaution used by the command to obtain its data
        //        for the insert operation.
        //
        public DbCommand ConstructInsertCommand(Database db, StorageItemCaution storageItemCaution)
        {
            // Parameter names added below must match the stored procedure and the mapping method
            // at the end of this class.
            DbCommand dbCommand = db.GetStoredProcCommand("InsertStorageItemCaution");

            // StorageItemID is added without a null check, unlike the optional values that follow.
            db.AddInParameter(dbCommand, "storageItemID", DbType.Int32, storageItemCaution.StorageItemID);


            // A null value is still added as a parameter without a value, so the procedure
            // receives every parameter it declares.
            if (storageItemCaution.Caution == null)
            {
                db.AddInParameter(dbCommand, "caution", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "caution", DbType.String, storageItemCaution.Caution);
            }


            // Flags is compared with null, so the property is a nullable type.
            if (storageItemCaution.Flags == null)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, storageItemCaution.Flags);
            }


            if (storageItemCaution.CreatedOn == null)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, storageItemCaution.CreatedOn);
            }


            if (storageItemCaution.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, storageItemCaution.CreatedBy);
            }


            if (storageItemCaution.LastUpdatedOn == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, storageItemCaution.LastUpdatedOn);
            }


            if (storageItemCaution.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, storageItemCaution.LastUpdatedBy);
            }


            // Size 4 is the byte width of a 32-bit integer; the procedure writes the new key into
            // this parameter.
            db.AddOutParameter(dbCommand, "storageItemCautionID", DbType.Int32, 4);

            // SetNewID reads the output parameter back from this same command once it has run.
            return dbCommand;
        }

        //
        // Summary
        //      Sets the identifier for the newly created StorageItemCaution business entity in the database.
        //
        // Parameters
        //      db - the database object used as a service for access the select command object used in the
        //      operation.
        //
        //      command - the command object used to perform the insert of the new StorageItemCaution business entity in the data tier
        //      and retrieve its newly created primary key value.
        //
        //      storageItemCaution - the StorageItemCaution business entity to have its primary key value set.
        //
        public void SetNewID(Database db, DbCommand command, StorageItemCaution storageItemCaution)
        {
            // The cast to int throws if the output value is DBNull.
            int storageItemCautionID = (int)db.GetParameterValue(command, "StorageItemCautionID");
            storageItemCaution.StorageItemCautionID = storageItemCautionID;
        }

        //
        // Summary
        //      Maps the properties of the StorageItemCaution business entity to the parameters of the stored procedure in LIMS...
        //
        // Parameters
        //      dbParameter - the name of the business entity property to be mapped
        //
        // Returns
        //      The name of the business entity property associated with the database stored procedure
        //
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matching is case-sensitive; the names must match those the procedure reports in its
            // error messages.
            switch (dbParameter)
            {
                case "storageItemCautionID":
                    return "StorageItemCautionID";
                case "storageItemID":
                    return "StorageItemID";
                case "caution":
                    return "Caution";
                case "flags":
                    return "Flags";
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
            }
            // Any name not listed is reported as unknown with the formatted resource message.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}

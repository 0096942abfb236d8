using System;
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
    //		A factory for the selection of all  StorageItemCaution business entities in LIMS...
    //
    //      Provides a database command that can be used to retrieve all StorageItemCaution records from LIMS...  This class is
    //      used in conjunction with a GetAll stored procedure.  It will return a complete and unpaginated list
    //      of all StorageItemCaution records in LIMS....
    //
    //
    internal sealed class GetAllFromStorageItemCautionSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        //
        // Summary:
        //		Constructor.
        //
        // Remarks:
        //		Instantiates the factory.
        //
        public GetAllFromStorageItemCautionSelectionFactory() { }

        //
        // Summary:
        //      Constructs a command that can operate in LIMS... to retrieve 
        //      StorageItemCaution business entities.  Returns a complete list of such entities.
        //
        // Parameters:
        //      db - the database object used to construct a command.
        //
        // Returns:
        //      The database command.
        //
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity identity)
        {
            // construct the command object used to retrieve StorageItemCaution business entities 
            // from the LIMS... database.  This command object will be directly used 
            // by the database client persistence components when retrieving business entities.
            return db.GetStoredProcCommand("GetAllFromStorageItemCaution");
        }

        /// <summary>
        /// This command has no parameters, so every name is unknown and always causes an
        /// ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The resource text is the message and the parameter name is passed as the
            // ArgumentException's paramName.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}

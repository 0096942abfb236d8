using System;
using System.Data;
using System.Data.Common;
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
    //      Provides a database command that can be used to retrieve StorageItemCaution records from LIMS....
    //
    //
    internal sealed class ProcessManyStorageItemCautionXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        //
        // Summary:
        //		Constructor.
        //
        // Remarks:
        //		Instantiates the factory.
        //
        public ProcessManyStorageItemCautionXMLSelectionFactory() { }

        //
        // Summary:
        //      Constructs a command that can operate in LIMS... to process many 
        //      StorageItemCaution business entities supplied as XML.
        //
        // Parameters:
        //      db - the database object used to construct a command.
        //
        // Returns:
        //      The database command.
        //
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            // construct the command object used to retrieve StorageItemCaution business entities 
            // from the LIMS... database.  This command object will be directly used 
            // by the database client persistence components when retrieving business entities.
            DbCommand dbCommand = db.GetStoredProcCommand("ProcessManyStorageItemCautionXML");

            // add a parameter to the command object and initialize the parameter
            // to the value of the search criteria.  Do this for each filter in the search criteria.
            db.AddInParameter(dbCommand, "XML", DbType.String, itemXML);

            // The whole batch travels in the single XML string parameter, so its size is bounded
            // only by what the parameter allows.
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The XML parameter maps to a property of the same name.
            if (dbParameter == "XML") return "XML";

            // The raw name is the exception message here, with no formatted resource text.
            throw new ArgumentException(dbParameter);
        }
    }
}

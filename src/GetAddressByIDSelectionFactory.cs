/*
 * Builds the stored-procedure command that fetches one address by its integer ID. It also maps
 * that procedure's single parameter name back to a property name.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;


namespace BraveNor.LIMS.DAL.DataAccess
{
    sealed class GetAddressByIDSelectionFactory : ISelectionFactory<Int32>, IDbToBusinessEntityNameMapper
    {
        public GetAddressByIDSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, Int32 addressID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("dbo.GetAddressByAddressID");

            // The ID is sent as the Int32 input parameter addressID. The command is returned
            // without being executed, so running and disposing it is up to the caller.
            db.AddInParameter(dbCommand, "addressID", DbType.Int32, addressID);
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // addressID is the only recognised name and maps to itself. Any other name throws
                // ArgumentException, with dbParameter as the exception's parameter name.
                case "addressID": return "addressID";
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}

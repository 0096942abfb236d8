/*
 * Builds the DeleteVendor stored procedure call for one vendor ID. It also maps that single
 * parameter's name back to the VendorID property for error reporting.
 */
using System;
using System.Data;
using System.Globalization;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
        internal sealed class VendorDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
        {
            public DbCommand ConstructDeleteCommand(Database db, int VendorID)
            {
                DbCommand dbCommand = db.GetStoredProcCommand("DeleteVendor");
				// Only the ID is sent, as a 32-bit integer named VendorID; no other vendor data
				// goes into the command.
				db.AddInParameter(dbCommand, "VendorID", DbType.Int32, VendorID);

				return dbCommand;
            }

            public string MapDbParameterToBusinessEntityProperty(string dbParameter)
            {
                switch (dbParameter)
				{
				    case "VendorID": return "VendorID";
					default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
				}
            }
        } 
}

/*
 * Builds the command that runs GetManyVendorByVendorIDs with all the requested IDs in one string
 * parameter. It also maps that parameter's name back for error reporting.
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
        internal sealed class GetManyVendorByVendorIDsSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
        {
            public DbCommand ConstructSelectCommand(Database db, string VendorIDs)
			{
				DbCommand dbCommand = db.GetStoredProcCommand("GetManyVendorByVendorIDs");
				// The string is passed on unparsed as DbType.String; its format is whatever the
				// stored procedure expects.
				db.AddInParameter(dbCommand, "VendorIDs", DbType.String, VendorIDs);

				return dbCommand;
			}

            public string MapDbParameterToBusinessEntityProperty(string dbParameter)
            {
                if (dbParameter == "VendorIDs") return "VendorIDs";
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        } 
}

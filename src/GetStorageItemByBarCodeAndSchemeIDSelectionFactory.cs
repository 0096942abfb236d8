/*
 * Builds the command for the GetStorageItemByBarCodeAndSchemeID stored procedure from a
 * GetStorageItemCustomSearchIdentity. It also maps the command's two parameter names back to that
 * identity's property names.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetStorageItemByBarCodeAndSchemeIDSelectionFactory : ISelectionFactory<GetStorageItemCustomSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		public DbCommand ConstructSelectCommand(Database db, GetStorageItemCustomSearchIdentity domainObject)
		{
			DbCommand command = db.GetStoredProcCommand("GetStorageItemByBarCodeAndSchemeID");			
					
            // Only BarCode and SchemeID are sent; this factory ignores the identity's JobID.
            db.AddInParameter(command, "barCode", DbType.String, domainObject.BarCode);
			db.AddInParameter(command, "schemeID", DbType.Int32, domainObject.SchemeID);
			return command;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Labels must match the names added above exactly; any other name throws
			// ArgumentException with dbParameter as its parameter name.
			switch (dbParameter)
			{
				case "barCode":
                    return "BarCode";
				case "schemeID":
                    return "SchemeID";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}

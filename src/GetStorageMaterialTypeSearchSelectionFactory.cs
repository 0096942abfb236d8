/*
 * Turns a GetStorageMaterialTypeSearchIdentity into a command for the GetStorageMaterialTypeSearch
 * procedure, with one input parameter per identity property. It also maps parameter names back to
 * property names. The factory keeps no state, so each call builds a fresh command.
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
	internal sealed class GetStorageMaterialTypeSearchSelectionFactory : ISelectionFactory<GetStorageMaterialTypeSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		public DbCommand ConstructSelectCommand(Database db, GetStorageMaterialTypeSearchIdentity domainObject)
		{
			DbCommand command = db.GetStoredProcCommand("GetStorageMaterialTypeSearch");			
					
            // Parameters are bound by name, so the order here need not follow the procedure's. A
            // null property is still added, with null as its value.
            db.AddInParameter(command, "storageMaterialTypeName", DbType.String, domainObject.StorageMaterialTypeName);
			db.AddInParameter(command, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(command, "flagsOperator", DbType.Int32, domainObject.FlagsOperator);		
            db.AddInParameter(command, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
			// location is added last, but the mapper below has no entry for it or for active, so
			// those two names throw there.
			db.AddInParameter(command, "location", DbType.Int32, domainObject.Location);
			return command;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{			
            // The mapped names are matched exactly, including case, so the names added above are
            // listed beside their capitalised forms.
            switch (dbParameter)
			{
				case "storageMaterialTypeName":
				case "StorageMaterialTypeName":
                    return "StorageMaterialTypeName";
					case "flags":
					case "Flags":
                    return "Flags";
					case "flagsOperator":
					case "FlagsOperator":
                    return "FlagsOperator";
				// The paging and sort names come back unchanged in lower camel case, not as the
				// capitalised property names used in the entries above.
				case "currentPage":
                    return "currentPage";
				case "pageSize":
                    return "pageSize";
				case "sortBy":
                    return "sortBy";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}		
		}
	}
}

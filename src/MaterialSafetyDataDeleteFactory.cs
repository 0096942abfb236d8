/*
 * Builds the command that deletes one material safety data record by ID, and maps the procedure's
 * single parameter name back to the entity property for error reporting.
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
	/// <summary>
	/// MaterialSafetyDataDeleteFactory.
	/// </summary>
	internal sealed class MaterialSafetyDataDeleteFactory : IDeleteFactory<int>
	, IDbToBusinessEntityNameMapper
	{
		#region Constructors
		/// <summary>
		/// Creates a MaterialSafetyDataDeleteFactory instance.
		/// </summary>
		public MaterialSafetyDataDeleteFactory() : base()
		{
		}
		#endregion

		/// <summary>
		/// The ID value is not checked, so zero or negative IDs go to the procedure as given.
		/// </summary>
		public DbCommand ConstructDeleteCommand(Database db, int MaterialSafetyDataID)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("DeleteMaterialSafetyData");
			// The ID is sent under the name MaterialSafetyDataID, the only spelling the mapper
			// below accepts; any other name throws ArgumentException.
			db.AddInParameter(dbCommand, "MaterialSafetyDataID", DbType.Int32, MaterialSafetyDataID);

			return dbCommand;
		}

		public String MapDbParameterToBusinessEntityProperty(String dbParameter)
		{
			if (dbParameter == "MaterialSafetyDataID")
			{
				return "MaterialSafetyDataID";

			}
			throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}

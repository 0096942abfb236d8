/*
 * Builds the command for the material safety data search procedure from a
 * GetMaterialSafetyDataSearchIdentity. It adds one input parameter per identity property, twelve
 * in all: nine record fields plus currentPage, pageSize and sortBy. The mapper turns each
 * camelCase parameter name the database reports in an error into the matching PascalCase property
 * name.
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
	/// GetMaterialSafetyDataSearch selection factory.
	/// </summary>
	internal sealed class GetMaterialSafetyDataSearchSelectionFactory : ISelectionFactory<GetMaterialSafetyDataSearchIdentity>
	, IDbToBusinessEntityNameMapper
	{
		#region Constructors
		/// <summary>
		/// Creates a GetMaterialSafetyDataSearchSelectionFactory instance.
		/// </summary>
		public GetMaterialSafetyDataSearchSelectionFactory() : base()
		{
		}
		#endregion
		
		/// <summary>
		/// domainObject is dereferenced for every parameter, so it must not be null. Its nullable
		/// properties are handed over as they are, without any check.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, GetMaterialSafetyDataSearchIdentity domainObject)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("GetMaterialSafetyDataSearch");
			// Parameter names here are camelCase, unlike the by-ID lookup's MaterialSafetyDataID.
			// The procedure's declared names and the mapper's case labels must use exactly this
			// spelling.
			db.AddInParameter(dbCommand, "materialSafetyDataID", DbType.Int32, domainObject.MaterialSafetyDataID);
			db.AddInParameter(dbCommand, "locationID", DbType.Int32, domainObject.LocationID);
			db.AddInParameter(dbCommand, "divisionID", DbType.Int16, domainObject.DivisionID);
			db.AddInParameter(dbCommand, "belongsTo", DbType.String, domainObject.BelongsTo);
			db.AddInParameter(dbCommand, "recordID", DbType.String, domainObject.RecordID);
			db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
			db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);
			db.AddInParameter(dbCommand, "description", DbType.String, domainObject.Description);
			db.AddInParameter(dbCommand, "uNNumber", DbType.String, domainObject.UNNumber);
			// Paging and sorting values are passed without range checks, so zero, negative or null
			// values reach the procedure unchanged.
			db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
			return dbCommand;
		}
		
		/// <summary>
		/// A case-sensitive switch over all twelve parameter names. For example, "uNNumber" maps to
		/// "UNNumber", while anything else, including "UNNumber" itself, throws ArgumentException.
		/// </summary>
		public String MapDbParameterToBusinessEntityProperty(String dbParameter)
		{
			switch (dbParameter)
			{
				case "materialSafetyDataID":
					return "MaterialSafetyDataID";

				case "locationID":
					return "LocationID";

				case "divisionID":
					return "DivisionID";

				case "belongsTo":
					return "BelongsTo";

				case "recordID":
					return "RecordID";

				case "flags":
					return "Flags";

				case "active":
					return "Active";

				case "description":
					return "Description";

				case "uNNumber":
					return "UNNumber";

				case "currentPage":
					return "CurrentPage";

				case "pageSize":
					return "PageSize";

				case "sortBy":
					return "SortBy";

				default:
					throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}

/*
 * Builds the command that fetches one material safety data record by its ID, passing the ID as the
 * only parameter. It also maps that parameter's name back to the entity property when the database
 * reports an error.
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
	/// GetMaterialSafetyDataByMaterialSafetyDataID selection factory.
	/// </summary>
	internal sealed class GetMaterialSafetyDataByMaterialSafetyDataIDSelectionFactory : ISelectionFactory<Int32>
	, IDbToBusinessEntityNameMapper
	{
		#region Constructors
		/// <summary>
		/// Creates a GetMaterialSafetyDataByMaterialSafetyDataIDSelectionFactory instance.
		/// </summary>
		public GetMaterialSafetyDataByMaterialSafetyDataIDSelectionFactory() : base()
		{
		}
		#endregion
		
		public DbCommand ConstructSelectCommand(Database db, Int32 MaterialSafetyDataID)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("GetMaterialSafetyDataByMaterialSafetyDataID");
			// The procedure must declare a parameter with exactly this name. The mapper below uses
			// the same spelling, so renaming one requires renaming the other.
			db.AddInParameter(dbCommand, "MaterialSafetyDataID", DbType.Int32, MaterialSafetyDataID);
			return dbCommand;
		}
		
		public String MapDbParameterToBusinessEntityProperty(String dbParameter)
		{
			// This is an exact, case-sensitive match; any other name throws ArgumentException
			// naming it.
			if (dbParameter == "MaterialSafetyDataID")
			{
				return "MaterialSafetyDataID";

			}
			throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}

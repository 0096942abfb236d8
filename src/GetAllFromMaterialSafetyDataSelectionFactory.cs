/*
 * Creates the parameterless command for the stored procedure that lists all material safety data,
 * and supplies the name mapper the repository uses when reporting database errors.
 */
using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// GetAllFromMaterialSafetyData selection factory.
	/// </summary>
	internal sealed class GetAllFromMaterialSafetyDataSelectionFactory : ISelectionFactory<NullableIdentity>
	, IDbToBusinessEntityNameMapper
	{
		#region Constructors
		/// <summary>
		/// Creates a GetAllFromMaterialSafetyDataSelectionFactory instance.
		/// </summary>
		public GetAllFromMaterialSafetyDataSelectionFactory() : base()
		{
		}
		#endregion
		
		/// <summary>
		/// The identity argument is never read; it only fits the ISelectionFactory signature, so
		/// any value, null included, yields the same command.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db,NullableIdentity nullableIdentity)
		{
			return db.GetStoredProcCommand("GetAllFromMaterialSafetyData");
		}
		
		public String MapDbParameterToBusinessEntityProperty(String dbParameter)
		{
			// The command has no parameters, so every name is rejected.
			throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}

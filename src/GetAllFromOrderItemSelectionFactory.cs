/*
 * Builds the command for the parameterless GetAllFromOrderItem stored procedure and ignores its
 * NullableIdentity argument.
 */
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// OrderItem data access selection factory implementation.
	/// </summary>
	internal sealed class GetAllFromOrderItemSelectionFactory : ISelectionFactory<NullableIdentity>
	{
		#region Methods

		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			return db.GetStoredProcCommand("GetAllFromOrderItem");
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{	
			// With no parameters to map, every name is rejected with an ArgumentException that
			// names the offending parameter.
			throw new System.ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
		#endregion // Methods
	}
}

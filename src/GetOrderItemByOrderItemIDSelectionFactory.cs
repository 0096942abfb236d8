/*
 * Builds the GetOrderItemByOrderItemID procedure command with the requested ID as its one Int32
 * input, and maps that single parameter name back to the OrderItemID property.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// OrderItem data access selection factory implementation.
	/// </summary>
	internal sealed class GetOrderItemByOrderItemIDSelectionFactory : ISelectionFactory<int>
	{
		#region Methods

		public DbCommand ConstructSelectCommand(Database db, int OrderItemID)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("GetOrderItemByOrderItemID");
			// The parameter name must match the stored procedure's parameter, and it is the same
			// name the mapper below accepts.
			db.AddInParameter(dbCommand, "OrderItemID", DbType.Int32, OrderItemID);
			return dbCommand;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "OrderItemID":
					return "OrderItemID";				
				default:
					// Any name other than OrderItemID is rejected, since the command has no other
					// parameter.
					throw new System.ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion // Methods
	}
}

namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data;
	using System.Data.Common;
	using System.Globalization;
	using BraveNor.LIMS.DAL.BusinessEntities;
	using BraveNor.LIMS.DAL.DataAccess.Generic;
	using Microsoft.Practices.EnterpriseLibrary.Data;

	/// <summary>
	/// Builds the command that retrieves an order by its ID.
	/// </summary>
	internal sealed class GetOrderByOrderIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory<int> Members

		/// <summary>
		/// Constructs the select command.
		/// </summary>
		/// <returns>Database command.</returns>
		/// <param name="db">Database instance.</param>
		/// <param name="OrderID">OrderID instance.</param>
		public DbCommand ConstructSelectCommand(Database db, int OrderID)
		{
			// The parameter name "OrderID" must match the case in the mapper below. Parameter
			// names are compared case-sensitively.
			DbCommand dbCommand = db.GetStoredProcCommand("GetOrderByOrderID");

			db.AddInParameter(dbCommand, "OrderID", DbType.Int32, OrderID);

			return dbCommand;
		}
		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Maps the database parameter to business entity property. 
		/// </summary>
		/// <returns>Business entity property as a string.</returns>
		/// <param name="dbParameter">Database parameter.</param>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				// This is the only parameter the command has. Any other name, including "orderID",
				// throws ArgumentException.
				case "OrderID":
					return "OrderID";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}

		}
		#endregion
	}
}

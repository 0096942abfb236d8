using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Builds the command that deletes an order.
	/// </summary>
	internal sealed class OrderDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
	{
		#region IDeleteFactory<int> Members

		/// <summary>
		/// Constructs the delete command.
		/// </summary>
		/// <returns>Database command.</returns>
		/// <param name="db">Database instance.</param>
		/// <param name="OrderID">OrderID instance.</param>
		public DbCommand ConstructDeleteCommand(Database db, int OrderID)
		{
			// The parameter name "OrderID" must match the single case in the mapper below.
			DbCommand dbCommand = db.GetStoredProcCommand("DeleteOrder");

			db.AddInParameter(dbCommand, "OrderID", DbType.Int32, OrderID);

			return dbCommand;
		}
		#endregion

		#region IDbToBusinessEntityNameMapper members

		/// <summary>
		/// Maps the database parameter name to business entity property name.
		/// </summary>
		/// <returns>Name of the business entity property.</returns>
		/// <param name="dbParameter">Name of the database parameter.</param>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// "OrderID" is the only accepted name. Any other name, including a different casing,
			// throws ArgumentException.
			switch (dbParameter)
			{
				case "OrderID":
				return "OrderID";
				default:
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
		#endregion
	}
}

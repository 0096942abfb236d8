/*
 * Builds the delete stored procedure command for one product, passing the product's ID as its only
 * parameter, an Int32. The mapper translates that parameter name for
 * ProductRepository.HandleSqlException and rejects any other name with ArgumentException.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{

	internal sealed class ProductDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
	{
		#region IDeleteFactory<int> Members

		public DbCommand ConstructDeleteCommand(Database db, int ProductID)
		{
			DbCommand command = db.GetStoredProcCommand("DeleteProduct");

			db.AddInParameter(command, "ProductID", System.Data.DbType.Int32, ProductID);
			return command;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch(dbParameter)
			{
				case "ProductID":
				return "ProductID";
			}
			throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
		}


		#endregion
	}
}

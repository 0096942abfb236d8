using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Used to implement the construction of a select command for a search of the Product table.
	/// </summary>
	internal sealed class GetProductByProductIDSelectionFactory : ISelectionFactory<int>
	{
		/// <summary>
		/// Constructs a concrete implementation of the ISelection interface.
		/// </summary>
		/// <param name="db">The <see cref="Database"/> facade which provides access to Enterprise Library database functionality.</param>
		/// <param name="ProductID">int object which is used for parameterizing the database statement.</param>
		/// <returns>A DbCommand object.</returns>
        public DbCommand ConstructSelectCommand(Database db, int ProductID)
        {
            // Builds the command that fetches a single product by its key.
            DbCommand dbCommand = db.GetStoredProcCommand("GetProductByProductID");
			db.AddInParameter(dbCommand, "ProductID", DbType.Int32, ProductID);
            return dbCommand;
        }
		
		/// <summary>
		/// Used to implement the translation from a database parameter to a business entity field name.
		/// </summary>
		/// <param name="dbParameter">A database parameter name.</param>
        /// <returns>The business entity field that the database parameter maps to.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The match is exact and case-sensitive, so only "ProductID" maps. Any other name
            // throws.
            if(dbParameter == "ProductID")
            {
                return "ProductID";
            }
            else
            {
		        throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}

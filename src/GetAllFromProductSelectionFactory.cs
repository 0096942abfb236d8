using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Used to implement the construction of a select command for a search of the Product table.
	/// </summary>
	internal sealed class GetAllFromProductSelectionFactory : ISelectionFactory<NullableIdentity>
	{
		/// <summary>
		/// Constructs a concrete implementation of the ISelection interface.
		/// </summary>
		/// <param name="db">The <see cref="Database"/> facade which provides access to Enterprise Library database functionality.</param>
		/// <param name="nullableIdentity">NullableIdentity object which is used for parameterizing the database statement.</param>
		/// <returns>A DbCommand object.</returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The procedure takes no parameters, and the identity argument is ignored.
            return db.GetStoredProcCommand("GetAllFromProduct");
        }
		
		/// <summary>
		/// Used to implement the translation from a database parameter to a business entity field name.
		/// </summary>
		/// <param name="dbParameter">A database parameter name.</param>
        /// <returns>The business entity field that the database parameter maps to.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
	        // No parameters exist, so every name throws. A validation error raised by this
	        // procedure becomes ArgumentException instead of a validation exception.
	        throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
        }
    }
}

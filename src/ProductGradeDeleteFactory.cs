using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Builds the command that deletes one product grade by its key. It has no output parameter, so
    /// nothing is copied back to the caller after the delete runs.
    /// </summary>
    internal sealed class ProductGradeDeleteFactory : IDeleteFactory<int>
    {
		/// <summary>
		/// Constructs a concrete implementation of the IDelete interface.
		/// </summary>
		/// <param name="db">The <see cref="Database"/> facade which provides access to Enterprise Library database functionality.</param>
		/// <param name="ProductGradeID">int object which is used for parameterizing the database statement.</param>
		/// <returns>A DbCommand that can be used to delete an entry from the database that matches the criteria or throw an exception
		/// if the criteria does not provide an acceptable value.  No command will be returned if the criteria does not provide
		/// enough information to delete.</returns>
        public DbCommand ConstructDeleteCommand(Database db, int ProductGradeID)
        {
            // The parameter name must match the one the stored procedure declares, or the call
            // fails.
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteProductGrade");
            db.AddInParameter(dbCommand, "ProductGradeID", DbType.Int32, ProductGradeID);
            return dbCommand;
        }
		
		/// <summary>
		/// Used to implement the translation from a database parameter to a business entity field name.
		/// </summary>
		/// <param name="dbParameter">A database parameter name.</param>
        /// <returns>The business entity field that the database parameter maps to.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The comparison is case-sensitive, so only the exact name "ProductGradeID" is mapped.
            // Any other name, including the lower-case form used by the insert and update
            // factories, falls through to the ArgumentException below.
            if(dbParameter == "ProductGradeID")
            {
                return "ProductGradeID";
            }
            else
            {
		        throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}

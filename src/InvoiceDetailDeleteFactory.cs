using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// This is the factory class which will create the "DbCommand" instance for "InvoiceDetail" persistent domain type
	/// which is going to be deleted by primary key.
	/// </summary>
	internal sealed class InvoiceDetailDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
	{
		#region Methods
		#region IDeleteFactory Members

			/// <summary>
			/// Constructs a "DbCommand" instance for deleting the "InvoiceDetail" records in database
			/// by given values of primary key.
			/// </summary>
			/// <param name="db">
			/// The object which represents the database.
			/// </param>
			/// <param name="invoiceDetailID">
			/// The value of "InvoiceDetailID" parameter.
			/// </param>
			/// <returns>
			/// The command which has been initialized for deleting the records in database.
			/// </returns>
			public DbCommand ConstructDeleteCommand(Database db, int invoiceDetailID)
			{
				// The delete command only binds the primary key, so the stored procedure decides
				// whether the row is removed outright or marked inactive.
				DbCommand command = db.GetStoredProcCommand("DeleteInvoiceDetail");

			db.AddInParameter(command, "invoiceDetailID", DbType.Int32, invoiceDetailID);

			return command;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Maps a name of "DbParameter" to the corresponding name of property in "InvoiceDetail" type.
		/// </summary>
		/// <param name="dbParameter">
		/// The name of "DbParameter".
		/// </param>
		/// <returns>
		/// The name of property.
		/// </returns>
		/// <exception cref="System.ArgumentException">
		/// The <paramref name="dbParameter"/> contains unknown value which we cannot map to a property in given entity type.
		/// </exception>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The comparison is ordinal and case-sensitive, so only the exact parameter name used
			// in ConstructDeleteCommand maps; any other spelling throws.
			if (dbParameter == "invoiceDetailID")
			{
				// The returned name keeps the parameter's lower-case first letter instead of the
				// property's casing, unlike the insert mapper.
				return "invoiceDetailID";
			}

			// The parameter name is passed as the exception's paramName argument, so callers can
			// tell which name failed to map.
			throw new ArgumentException(
					String.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName),
					dbParameter);
		}
		#endregion
		#endregion
	}
}

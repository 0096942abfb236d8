using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data;
using System;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// This class is meant to execute the GetTransactionLogByTransactionLogID procedure.
	/// </summary>
	internal sealed class GetTransactionLogByTransactionLogIDSelectionFactory : ISelectionFactory<Int64>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// This method is used to construct the database command for the procedure.
		/// </summary>
		/// <param name="db">The database that the command will be executed on.</param>
		/// <param name="TransactionLogID">Transaction Log ID.</param>
		/// <returns>DbCommand to execute the command</returns>
		public DbCommand ConstructSelectCommand
		(
			Database db,
			Int64 TransactionLogID
		)
		{
			DbCommand command = db.GetStoredProcCommand("GetTransactionLogByTransactionLogID");
			
			// The parameter name is in Pascal case, and the mapper below must expect that exact
			// string.
			db.AddInParameter(command, "TransactionLogID", DbType.Int64, TransactionLogID);
			return command;
		}

		/// <summary>
		/// This method is used to map the database field with business class properties.
		/// </summary>
		/// <param name="dbParameter">The database field that needs to be mapped with business class properties</param>
		/// <returns>The business class properties name.</returns>
		/// <exception cref="ArgumentException">throws if passed param is not valid.</exception>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Only the key parameter can be named in a validation error. Every other name throws
			// ArgumentException.
			if (dbParameter == "TransactionLogID")
			{
				return "TransactionLogID";
			}
			
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}

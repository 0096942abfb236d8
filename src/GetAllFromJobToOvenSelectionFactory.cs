/*
 * Builds the command that runs the GetAllFromJobToOven stored procedure with no parameters; the
 * nullableIdentity argument is not read.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Globalization;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetAllFromJobToOvenSelectionFactory : ISelectionFactory<NullableIdentity>,
		IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory Members

		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			return db.GetStoredProcCommand("GetAllFromJobToOven");
		}

		#region IDbToBusinessEntityNameMapper Members
		/// <summary>
		/// The command carries no parameters, so every name is rejected with an ArgumentException
		/// whose paramName is the given name.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
		}

		#endregion

		#endregion
	}
}

using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// This class is meant to execute the GetAllFromTransactionLog procedure.
	/// </summary>
	internal sealed class GetAllFromTransactionLogSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// This method is used to construct the database command for the procedure.
		/// </summary>
		/// <param name="db">The database that the command will be executed on.</param>
		/// <param name="nullableIdentity">IdentityClass object</param>
		/// <returns>DbCommand to execute the command</returns>
		public DbCommand ConstructSelectCommand
		(
			Database db,
			NullableIdentity nullableIdentity
			
		)
		{
			// The procedure takes no parameters, so the identity argument is ignored.
			return db.GetStoredProcCommand("GetAllFromTransactionLog");
		}

		/// <summary>
		/// This method is used to map the database field with business class properties.
		/// </summary>
		/// <param name="dbParameter">The database field that needs to be mapped with business class properties</param>
		/// <returns>The business class properties name.</returns>
		/// <exception cref="ArgumentException">throws if passed param is not valid.</exception>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// This command binds no parameters, so there is no name that can be mapped. Any
			// lookup, including one made while handling an error, throws ArgumentException.
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}

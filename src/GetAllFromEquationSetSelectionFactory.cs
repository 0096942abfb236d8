/*
 * Creates the parameterless GetAllFromEquationSet command and ignores the identity argument. Its
 * mapper rejects every name, so a validation error during this read surfaces from
 * HandleSqlException as ArgumentException.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetAllFromEquationSetSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{

		#region Constructors

		public GetAllFromEquationSetSelectionFactory()
		{
		}

		#endregion


		#region Construct Select command methods

		public DbCommand ConstructSelectCommand(Database db,  NullableIdentity nullableIdentity)
		{
			return db.GetStoredProcCommand("GetAllFromEquationSet");
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			throw new ArgumentException(dbParameter);
		}
		#endregion
	}
}

/*
 * Builds the GetEquationSetByEquationSetID command, with the key as its only input. Its mapper
 * accepts only equationSetID and returns it unchanged rather than as a property name. Any other
 * name throws ArgumentException.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetEquationSetByEquationSetIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
	{
		#region Construct Select command methods

		public DbCommand ConstructSelectCommand(Database db,  int equationSetID)
		{
			DbCommand command = db.GetStoredProcCommand("GetEquationSetByEquationSetID");
			db.AddInParameter(command, "equationSetID", DbType.Int32, equationSetID);
			return command;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			if (dbParameter == "equationSetID")
			{
				return "equationSetID";
			}
			throw new ArgumentException(dbParameter);
		}
		#endregion
	}
}

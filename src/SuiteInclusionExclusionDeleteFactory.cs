/*
 * Builds the DeleteSuiteInclusionExclusion command from a bare record ID and maps its single
 * parameter name for the repository's error handling.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Usings

	#endregion

    internal sealed class SuiteInclusionExclusionDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
	{
		private const String SuiteInclusionExclusionIDParameterName = "suiteInclusionExclusionID";

		/// <summary>
		/// The ID is sent unchecked, so zero or a negative value reaches the procedure as it is.
		/// </summary>
		public DbCommand ConstructDeleteCommand(Database db, int suiteInclusionExclusionID)
		{
			DbCommand cmd = db.GetStoredProcCommand("DeleteSuiteInclusionExclusion");
			db.AddInParameter(cmd, "suiteInclusionExclusionID", System.Data.DbType.Int32, suiteInclusionExclusionID);

			return cmd;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case SuiteInclusionExclusionIDParameterName:
					// Returns the name in the same lower camel case as the parameter, whereas the
					// other mappers return PascalCase property names.
					return "suiteInclusionExclusionID";
				default:
					throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}

/*
 * Builds the stored procedure command that fetches one record by its integer ID. It also maps that
 * procedure's single parameter name back to the entity property of the same name, for error
 * reporting.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetSchemeToStandardRevisionBySchemeToStandardRevisionIDSelectionFactory : ISelectionFactory<Int32>, IDbToBusinessEntityNameMapper
	{
		#region Construct Operation/s
		/// <summary>
		/// Query Parameterspecific to Find &amp; FindOne operation/s.
		/// </summary>
		/// <param name="database">database parameter is Microsoft Enterprise Library database.</param>
		/// <param name="SchemeToStandardRevisionID">The schemetostandardrevision ID form the Querystring.</param>
		public DbCommand ConstructSelectCommand(Database database, Int32 SchemeToStandardRevisionID)
		{
			DbCommand dbCommand = database.GetStoredProcCommand("GetSchemeToStandardRevisionBySchemeToStandardRevisionID");
			// The ID is bound as an Int32 input parameter under exactly the name that the mapper
			// below accepts.
			database.AddInParameter(dbCommand, "SchemeToStandardRevisionID", DbType.Int32, SchemeToStandardRevisionID);
			return dbCommand;
		}
		#endregion Construct Operation/s

		public String MapDbParameterToBusinessEntityProperty(String dbParameter)
		{
			switch (dbParameter)
			{
				// Only this exact, case-sensitive name maps. Here the parameter name and property
				// name are the same, unlike the camel-case names the search factory uses.
				case "SchemeToStandardRevisionID":
					return "SchemeToStandardRevisionID";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}

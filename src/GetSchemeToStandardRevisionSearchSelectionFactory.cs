/*
 * Builds the search stored procedure command from a GetSchemeToStandardRevisionSearchIdentity,
 * binding each of its eight criteria as an input parameter. It also maps those parameter names
 * back to property names. The mapper reverses the binding: each camel-case parameter name added in
 * ConstructSelectCommand has a case that returns the Pascal-case identity property of the same
 * name.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetSchemeToStandardRevisionSearchSelectionFactory : ISelectionFactory<GetSchemeToStandardRevisionSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		#region Construct Operation/s
		/// <summary>
		/// Query Parameterspecific to Find &amp; FindOne operation/s.
		/// </summary>
		/// <param name="database">database parameter is Microsoft Enterprise Library database.</param>
		/// <param name="domainObject">domainObject.</param>
		public DbCommand ConstructSelectCommand(Database database, GetSchemeToStandardRevisionSearchIdentity domainObject)
		{
			DbCommand dbCommand = database.GetStoredProcCommand("GetSchemeToStandardRevisionSearch");

			// domainObject is dereferenced for every parameter, so a null identity throws before
			// the command is returned. Null property values are passed through unchanged.
			database.AddInParameter(dbCommand, "schemeToStandardRevisionID", DbType.Int32, domainObject.SchemeToStandardRevisionID);
			database.AddInParameter(dbCommand, "schemeID", DbType.Int32, domainObject.SchemeID);
			database.AddInParameter(dbCommand, "digestCode", DbType.String, domainObject.DigestCode);
			database.AddInParameter(dbCommand, "standardRevisionNo", DbType.String, domainObject.StandardRevisionNo);
			database.AddInParameter(dbCommand, "status", DbType.String, domainObject.Status);
			database.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
			database.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
			database.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);

			return dbCommand;
		}
		#endregion Construct Operation/s

		public String MapDbParameterToBusinessEntityProperty(String dbParameter)
		{
			// Matching is exact and case-sensitive. For example, "digestCode" returns
			// "DigestCode", while "DigestCode" falls to the default case and throws an
			// ArgumentException naming it.
			switch (dbParameter)
			{
				case "schemeToStandardRevisionID":
					return "SchemeToStandardRevisionID";
				case "schemeID":
					return "SchemeID";
				case "digestCode":
					return "DigestCode";
				case "standardRevisionNo":
					return "StandardRevisionNo";
				case "status":
					return "Status";
				case "currentPage":
					return "CurrentPage";
				case "pageSize":
					return "PageSize";
				case "sortBy":
					return "SortBy";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}

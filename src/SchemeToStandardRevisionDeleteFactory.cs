using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Builds the DeleteSchemeToStandardRevision call from the key alone.
	/// </summary>
	internal sealed class SchemeToStandardRevisionDeleteFactory : IDeleteFactory<Int32>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// Constructs the delete command for the supplied SchemeToStandardRevision ID.
		/// </summary>
		/// <param name="database">database parameter is Microsoft Enterprise Library database.</param>
		/// <param name="SchemeToStandardRevisionID">SchemeToStandardRevisionID as a valid Int32 value.</param>
		/// <returns>A command type DbCommand for the delete operation.</returns>
		public DbCommand ConstructDeleteCommand(Database database, Int32 SchemeToStandardRevisionID)
		{
			DbCommand dbCommand = database.GetStoredProcCommand("DeleteSchemeToStandardRevision");
			// This name must match the case in the mapper below so that validation errors on the
			// key can be mapped.
			database.AddInParameter(dbCommand, "SchemeToStandardRevisionID", DbType.Int32, SchemeToStandardRevisionID);
			return dbCommand;
		}

		/// <summary>
		/// Maps the parameter name being used in the stored procedure to the suitable Business Entity property.
		/// </summary>
		/// <param name="dbParameter">It is valid parameter name.</param>
		/// <returns>A string representing the property name to which the database stored procedure parameter is mapped.</returns>
		public String MapDbParameterToBusinessEntityProperty(String dbParameter)
		{
			switch (dbParameter)
			{
				case "SchemeToStandardRevisionID":
					return "SchemeToStandardRevisionID";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}

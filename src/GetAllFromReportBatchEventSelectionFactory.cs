namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data.Common;
	using Microsoft.Practices.EnterpriseLibrary.Data;
	using BraveNor.LIMS.DAL.BusinessEntities;
	using BraveNor.LIMS.DAL.DataAccess.Generic;

	/// <summary>
	/// SelectionFactory for GetAllFromReportBatchEvent</summary>
    internal sealed class GetAllFromReportBatchEventSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
		/// <summary>
		/// Returns the command used to return a list of all ReportBatchEvent objects</summary>
		/// <param name="db">Database on which to construct the selecting DbCommand</param>
		/// <param name="nullableIdentity">Not used.</param>
		/// <returns>Returns the command used to return a list of all ReportBatchEvent objects</returns>
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
            // The procedure takes no parameters, so the identity argument is ignored.
            return db.GetStoredProcCommand("GetAllFromReportBatchEvent");
        }

		/// <summary>
		/// Maps a stored procedure parameter to its appropriate business entity property</summary>
		/// <param name="dbParameter">DbParameter to be mapped.</param>
		/// <returns>N/A</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// With no parameters to map, any name passed in throws, including one from a
			// validation error.
			throw new ArgumentException(
				String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
				dbParameter);
		}
	}
}

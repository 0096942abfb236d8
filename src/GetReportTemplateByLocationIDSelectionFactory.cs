using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Creates the select command for retrieving ReportTemplate objects.
	/// </summary>
	/// <remarks>This class is internal.  You would not use this class from code outside of its assembly.</remarks>
	internal sealed class GetReportTemplateByLocationIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory Members

		/// <summary>
		/// Construct the database command for selecting ReportTemplate from the
		/// database <see cref="Database"/>.
		/// </summary>
		/// <param name="db">The <see cref="Database"/> containing ReportTemplate.</param>
		/// <returns>A <see cref="DbCommand"/> for selecting ReportTemplate objects from the database.</returns>
		public DbCommand ConstructSelectCommand(Database db, int locationID)
		{
			DbCommand dbCommand = db.GetStoredProcCommand(@"GetReportTemplateByLocationID");
			// The location ID is not nullable, so the procedure is always called with a concrete
			// value.
			db.AddInParameter(dbCommand, "locationID", DbType.Int32, locationID);
			// Return the database command.
			return dbCommand;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Maps the name of the database parameter to the name of the equivalent business entity property.
		/// </summary>
		/// <param name="dbParameter"></param>
		/// <returns></returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The returned name keeps the lowercase parameter spelling rather than the property
			// name LocationID.
			switch (dbParameter)
			{
				case "locationID":
					return "locationID";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion
	}
}

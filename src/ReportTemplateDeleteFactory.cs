using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Defines methods used to create commands used to delete ReportTemplate objects in a database.
	/// <seealso cref="IDeleteFactory"/>
	/// </summary>
	/// <remarks>This class is internal.  You would not use this class from code outside of its assembly.</remarks>
	internal sealed class ReportTemplateDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
	{
		#region IDeleteFactory Members

		/// <summary>
		/// Constructs the actual <see cref="DbCommand"/> that calls the database.
		/// </summary>
		/// <param name="db">The <see cref="Database"/> the command operates against.</param>
		/// <param name="reportTemplateID">The ID of the ReportTemplate to be deleted.</param>
		/// <returns>A <see cref="DbCommand"/> with all the parameter set.</returns>
		public DbCommand ConstructDeleteCommand(Database db, int reportTemplateID)
		{
			DbCommand dbCommand = db.GetStoredProcCommand(@"DeleteReportTemplate");
			// Only the ID is sent; which rows the procedure removes is decided in the database.
			db.AddInParameter(dbCommand, "reportTemplateID", DbType.Int32, reportTemplateID);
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
			// Only reportTemplateID is recognised; a validation error naming any other parameter
			// becomes an ArgumentException.
			switch (dbParameter)
			{
				case "reportTemplateID":
					return "reportTemplateID";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion
	}
}

using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
	/// Class for creating selects for for SQCChartTemplate objects
	/// 
	/// </summary>
	internal sealed class GetSQCChartTemplateBySQCChartTemplateIDSelectionFactory : ISelectionFactory<System.Int16>, IDbToBusinessEntityNameMapper
	{
		#region Implementation of ISelectionFactory

		/// <summary>
		/// Constructs the select command.
		/// </summary>
		/// <param name="db">The db.</param>
		/// <param name="SQCChartTemplateID">The s q c chart template ID.</param>
		/// <returns></returns>
		public System.Data.Common.DbCommand ConstructSelectCommand(Database db, System.Int16 SQCChartTemplateID)
		{
			var command = db.GetStoredProcCommand("GetSQCChartTemplateBySQCChartTemplateID");
			// Parameter name matching is case-sensitive on the mapper side; the error text must
			// use "SQCChartTemplateID" exactly.
			db.AddInParameter(command, "SQCChartTemplateID", DbType.Int16, SQCChartTemplateID);
			return command;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Maps the db parameter to business entity property.
		/// </summary>
		/// <param name="dbParameter">The db parameter.</param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentException">if an invalid field name is passed to the method</exception>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				// Unlike the search factory, this mapper expects the parameter name with an
				// upper-case first letter.
				case "SQCChartTemplateID" : return "SQCChartTemplateID";
				default : throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion
	}
}

using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Factory that provides the database command and Select 
	/// member function for performing selects on a database.
	/// </summary>
	internal sealed class GetAllFromChartConfigurationSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory<NullableIdentity> Members

		/// <summary>
		/// Constructs the Select command.
		/// </summary>
		/// <param name='db'>
		/// Database object.
		/// </param>
		/// <param name='nullableIdentity'>
		/// The identity of the General object.
		/// </param>
		/// <returns>
		/// Database command object.
		/// </returns>
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity) { 
			{
				// The command carries no parameters; the identity argument is ignored.
				return db.GetStoredProcCommand("GetAllFromChartConfiguration");
			}
		}

		/// <summary>
		/// Utility method that maps the parameter names from the Search page to 
		/// the property names in the business entity.
		/// </summary>
		/// <param name='dbParameter'>
		/// The database parameter.
		/// </param>
		/// <returns>
		/// Business entity property name.
		/// </returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The procedure has no parameters, so any name it reports in an error has no mapping
			// and makes this method throw.
			throw new ArgumentException(String.Format(CultureInfo.CurrentCulture,
					DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
 		}

		#endregion
	}
}

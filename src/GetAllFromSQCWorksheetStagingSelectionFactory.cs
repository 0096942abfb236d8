using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Used to construct SQLCommand that will fetch data from database
	/// </summary>
	internal sealed class GetAllFromSQCWorksheetStagingSelectionFactory : ISelectionFactory<NullableIdentity>
	{
		public GetAllFromSQCWorksheetStagingSelectionFactory() { }
		/// <summary>
		/// Create select command that will fetch data from database
		/// </summary>
		/// <param name="db">Database instance retrieved from connection manager</param>
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity) 
		{
			// The procedure takes no parameters, so the identity argument is ignored.
			return db.GetStoredProcCommand("GetAllFromSQCWorksheetStaging");
		}
		/// <summary>
		/// Map database parameter to business entity property for GetAllFromSQCWorksheetStaging
		/// </summary>
		/// <param name="dbParameter">database parameter to map</param>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// There are no parameters to map, so any name coming back in a validation error throws
			// ArgumentException.
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
			                                          GenericResources.InvalidParameterName),
			                                          dbParameter);
		}
	}
}

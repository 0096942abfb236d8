using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Provides a sets attributes for objects of type NullableIdentity...
	/// </summary>
	internal sealed class GetAllFromListEntrySelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// Initializes a new instance of the GetAllFromListEntrySelectionFactory class.
		/// </summary>
		public GetAllFromListEntrySelectionFactory()
		{
		}

		/// <summary>
		/// The ConstructSelectCommand method...
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			// GetAllFromListEntry takes no parameters; the identity argument is ignored.
			return db.GetStoredProcCommand("GetAllFromListEntry");
		}

		/// <summary>
		/// The MapDbParameterToBusinessEntityProperty method...
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// No parameters are sent, so any name reported back by a database error cannot be
			// mapped and always throws.
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
				dbParameter);
		}

	}
}

using System;
using System.Globalization;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Class that provides the mapping and database argument generation methods for the "GetAllFromJobReportsDetail" Select Factory.
	/// </summary>
	internal sealed class GetAllFromJobReportsDetailSelectionFactory: ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		public GetAllFromJobReportsDetailSelectionFactory() { }

		/// <summary>
		/// The procedure takes no arguments, so nullableIdentity is not used.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
            //Create Command
			return db.GetStoredProcCommand("GetAllFromJobReportsDetail");
		}

		/// <summary>
		/// No parameter is mapped, so every name throws.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}

using System;
using System.Globalization;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Class that provides the mapping and database argument generation methods for the "GetAllFromJobReportControl" Select Factory.
	/// </summary>
	internal sealed class GetAllFromJobReportControlSelectionFactory: ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// Stateless. The procedure takes no arguments, so the nullableIdentity passed in is
		/// ignored.
		/// </summary>
		public GetAllFromJobReportControlSelectionFactory() { }

		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
            //Create Command
			return db.GetStoredProcCommand("GetAllFromJobReportControl");
		}

		/// <summary>
		/// No parameter is mapped, so any name passed in throws.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}

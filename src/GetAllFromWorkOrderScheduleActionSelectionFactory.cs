/*
 * Supplies the command for the "GetAllFromWorkOrderScheduleAction" stored procedure, which is
 * called with no parameters.
 */
using System;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromWorkOrderScheduleActionSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory Members

		/// <summary>
		/// The identity argument is ignored and the command gets no parameters.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity )
		{
            return db.GetStoredProcCommand("GetAllFromWorkOrderScheduleAction");
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Member

		/// <summary>
		/// There are no parameters to map, so every name is rejected with an ArgumentException
		/// carrying the name it was given.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
            throw new ArgumentException( string.Format( CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName ),  dbParameter );
		}

		#endregion
	}
}

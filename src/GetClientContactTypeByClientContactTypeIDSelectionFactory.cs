using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
    /// Handles contruction of command used to select a specific ClientContactType.
	/// </summary>
	sealed class GetClientContactTypeByClientContactTypeIDSelectionFactory : ISelectionFactory<int>
	{
		/// <summary>
        /// Default constructor
		/// </summary>
		public GetClientContactTypeByClientContactTypeIDSelectionFactory()
			: base()
		{
		}

		/// <summary>
        /// Gets a command object that can be executed to retrieve a specific 
        /// ClientContactType.
		/// </summary>
        /// <param name="db">db reference</param>
        /// <param name="ClientContactTypeID">Identifies the ClientContactType to be fetched.</param>
        /// <returns>Command object that can be used to select a specific ClientContactType.</returns>
		public DbCommand ConstructSelectCommand(Database db, int ClientContactTypeID)
		{
			// The single parameter is named with a capital C, and the mapper below matches that
			// exact casing.
			DbCommand dbCommand = db.GetStoredProcCommand("GetClientContactTypeByClientContactTypeID");
			db.AddInParameter(dbCommand, "ClientContactTypeID", System.Data.DbType.Int32, ClientContactTypeID);
			
            return dbCommand;
		}

		#region IDbNameMapper Members

		/// <summary>
        /// Maps database to business entities.
		/// </summary>
		/// <param name="dbParameter">name of database parameter.</param>
        /// <returns>Name of the property in the ClientContactType business entity.</returns>
        /// <exception cref="ArgumentException">Thrown on invalid parameter name.</exception>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			if (dbParameter == "ClientContactTypeID")
				return "ClientContactTypeID";
			else
                throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
		}

		#endregion
	}
}

using System;
using System.Data;
using System.Globalization;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
		/// <summary>
	/// This class implements the IDeleteFactory interface which is responsible for
	/// constructing the DbCommand with the DeleteCommandTemplate of the stored proc defined
	/// in the stored command file
	/// </summary>
	internal sealed class SpecSubGroupRuleDeleteFactory
        : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
	{


        /// <summary>
        /// Holds no state, so a new instance per Remove call costs only an allocation.
        /// </summary>
        public SpecSubGroupRuleDeleteFactory()
        {
        }

        /// <summary>
		/// Build the Delete Stored Proc Command for specSubGroupRule
		/// </summary>
		/// <param name="db">The database instance</param>
		/// <param name="SpecSubGroupRuleID">The SpecSubGroupRuleID of the entity to delete</param>
		/// <returns>A DbCommand</returns>
		public DbCommand ConstructDeleteCommand(Database db, int SpecSubGroupRuleID)
        {
            // Deletes by key alone. No concurrency value is passed, so the procedure cannot check
            // whether the row was changed since it was read.
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteSpecSubGroupRule");
			db.AddInParameter(dbCommand, "SpecSubGroupRuleID",DbType.Int32, SpecSubGroupRuleID);	
            return dbCommand;
        }

		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "SpecSubGroupRuleID": return "SpecSubGroupRuleID";
				// The parameter name goes in as the ArgumentException paramName, and the message
				// comes from the shared resource text.
				default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,GenericResources.InvalidParameterName), dbParameter);
			}
		}
		#endregion


	}

}

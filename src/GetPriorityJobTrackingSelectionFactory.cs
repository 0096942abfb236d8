using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Used to implement the construction of a select command for a search of the GetPriorityJobTracking table.
	/// </summary>
	internal sealed class GetPriorityJobTrackingSelectionFactory : ISelectionFactory<int>
	{
		/// <summary>
		/// Constructs a concrete implementation of the ISelection interface.
		/// </summary>
		/// <param name="db">The <see cref="Database"/> facade which provides access to Enterprise Library database functionality.</param>
		/// <param name="locationID">int object which is used for parameterizing the database statement.</param>
		/// <returns>A DbCommand object.</returns>
        public DbCommand ConstructSelectCommand(Database db, int locationID)
        {
            // Builds the command that fetches tracking status rows for one location.
            DbCommand dbCommand = db.GetStoredProcCommand("GetPriorityJobTracking");
			db.AddInParameter(dbCommand, "locationID", DbType.Int32, locationID);
            return dbCommand;
        }
		
		/// <summary>
		/// Used to implement the translation from a database parameter to a business entity field name.
		/// </summary>
		/// <param name="dbParameter">A database parameter name.</param>
        /// <returns>The business entity field that the database parameter maps to.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The returned property name is "locationID" in lower camel case, the same as the
            // parameter name.
            if(dbParameter == "locationID")
            {
                return "locationID";
            }
            else
            {
		        // The exception message here is the bare parameter name, unlike the other
		        // factories, which format a resource message.
		        throw new ArgumentException(dbParameter);
            }
        }
    }
}

using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{

    /// <summary>
    /// Creates the command used to call the GetFleetByFleetID procedure.
    /// </summary>
    internal sealed class GetFleetByFleetIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the command used to call the GetFleetByFleetID procedure.
        /// </summary>
        /// <param name="db">An instance of the <see cref="Database" /> class.</param>
        /// <param name="FleetID">The ID of the fleet to select.</param>
        /// <returns></returns>
        public DbCommand ConstructSelectCommand(Database db, int FleetID)
        {
            // The parameter name "FleetID" is case-sensitive when it is looked up in the mapper
            // below.
            DbCommand cmd = db.GetStoredProcCommand("GetFleetByFleetID");

            // FleetID is a non-nullable int, so this parameter always carries a value.
            db.AddInParameter(cmd, "FleetID", DbType.Int32, FleetID);

            return cmd;
        }

        /// <summary>
        /// Translates the DB parameter name to the name of the business entity property so
        /// users can see the business-friendly name in the exception.
        /// </summary>
        /// <param name="dbParameter">The DB parameter name from the stored procedure.</param>
        /// <returns>
        ///    Returns the business friendly name of the business entity property, or it
        ///    throws an exception.
        /// </returns>
        /// <exception cref="System.ArgumentException">
        ///    Thrown if the mapping between the DB parameter and the property is not found.
        /// </exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only FleetID is mapped; any other name reported by the procedure throws
            // ArgumentException.
            switch (dbParameter)
            {
                case "FleetID":
                    return "FleetID";
                                
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

    }
}

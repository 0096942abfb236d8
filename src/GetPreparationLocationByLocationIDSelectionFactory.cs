/*
 * Builds the GetPreparationLocationByLocationID stored-procedure command with one Int32 input, and
 * maps that input's name back for error reporting. The parameter name given to AddInParameter and
 * the case label in the mapper must stay identical, so that an error naming the parameter can be
 * mapped.
 */
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Defines a factory to select PreparationLocation by location ID.
    /// </summary> 
    internal sealed class GetPreparationLocationByLocationIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Creates a new command on each call, so no parameters linger from an earlier lookup.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, int locationID)
        {
            var cmd = db.GetStoredProcCommand("GetPreparationLocationByLocationID");
            // The int is passed as given. Zero or negative IDs are not rejected here.
            db.AddInParameter(cmd, "locationID", DbType.Int32, locationID);
            return cmd;
        }

        /// <summary>Defines the GetPreparationLocationByLocationIDSelectionFactory.MapDbParameterToBusinessEntityProperty method.</summary>
        /// <exception cref="ArgumentException">Unknown DB parameter.</exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The match is exact and case-sensitive. "locationID" maps to itself, while
            // "LocationID", null or any other name throws ArgumentException.
            switch (dbParameter)
            {
                case "locationID": return "locationID";
                default: throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}

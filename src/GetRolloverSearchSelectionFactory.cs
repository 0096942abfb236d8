using System.Data.Common;
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    
	/// <summary>
    /// Provides the select statement for the rollover search.
    /// </summary>
    internal sealed class GetRolloverSearchSelectionFactory : ISelectionFactory<GetRolloverSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        
	    /// <summary>
        /// Initializes a new instance. Explicit default constructor 
        /// declared to give it default access.
        /// </summary>
        public GetRolloverSearchSelectionFactory()
        {        
        }

        /// <summary>
        /// Provides a command that searches rollovers by the given criteria.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db , GetRolloverSearchIdentity domainObject )
        {        
            // Only five filters are sent. CurrentPage, PageSize and SortBy on the identity never
            // reach the procedure.
            var selectCommand = db.GetStoredProcCommand("GetRolloverSearch");    
            // Null values in the identity are added as null-valued parameters, and the procedure
            // decides how to treat them.
            db.AddInParameter(selectCommand, "locationID", System.Data.DbType.Int32, domainObject.LocationID);
            db.AddInParameter(selectCommand, "rollerID", System.Data.DbType.Int32, domainObject.RollerID);
            db.AddInParameter(selectCommand, "unitID", System.Data.DbType.Int32, domainObject.UnitID);
            db.AddInParameter(selectCommand, "newUnitID", System.Data.DbType.Int32, domainObject.NewUnitID);
            db.AddInParameter(selectCommand, "active", System.Data.DbType.Boolean, domainObject.Active);
            return selectCommand;
        }
      
        /// <summary>
        /// Maps a specific constraint on the repository to a specific business entity property.
        /// </summary>
        /// <param name="dbParameter">The symbolic constraint to map.</param>
        /// <returns>The corresponding entity property.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
        
            // No names are mapped, so any validation error from the search throws
            // ArgumentException.
            throw new ArgumentException(dbParameter);
        }
    }
}

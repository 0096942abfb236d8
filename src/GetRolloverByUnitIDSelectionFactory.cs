using System.Data.Common;
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    
	/// <summary>
    /// Provides the select statement for rollovers by unit.
    /// </summary>
    internal sealed class GetRolloverByUnitIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        
	    /// <summary>
        /// Initializes a new instance. Explicit default constructor 
        /// declared to give it default access.
        /// </summary>
        public GetRolloverByUnitIDSelectionFactory()
        {        
        }

        /// <summary>
        /// Provides a command that selects the rollovers of the given unit.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db , int unitID )
        {        
            // Adds one Int32 parameter, "unitID", which must match the procedure's declared name.
            var selectCommand = db.GetStoredProcCommand("GetRolloverByUnitID");    
            db.AddInParameter(selectCommand, "unitID", System.Data.DbType.Int32, unitID);
            return selectCommand;
        }
      
        /// <summary>
        /// Maps a specific constraint on the repository to a specific business entity property.
        /// </summary>
        /// <param name="dbParameter">The symbolic constraint to map.</param>
        /// <returns>The corresponding entity property.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
        
            // The match is case-sensitive, so only "unitID" maps; other names throw.
            if(dbParameter == "unitID")
            {
                return "UnitID";
            }            
            throw new ArgumentException(dbParameter);
        }
    }
}

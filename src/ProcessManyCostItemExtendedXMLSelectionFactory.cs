using System;

using Microsoft.Practices.EnterpriseLibrary.Data;

using System.Data;
using System.Data.Common;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// CommandBuilder that provides a Database XML update command for CostItemExtended.
    /// </summary>
    sealed class ProcessManyCostItemExtendedXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs a CommandBuilder that calls the stored procedure ProcessManyCostItemExtendedXML.
        /// </summary>
        /// <param name="db">The Database used to create parameters and stored procedure commands.</param>
        /// <param name="itemXML">The XML passed to the stored procedure.</param>
        /// <returns>A Database command that will process the CostItemExtended items in the XML.</returns>
        public DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, string itemXML)
        {
            // The whole batch is sent as one XML string in a single parameter, so this builds one
            // command for many items.
            DbCommand selectCommand = db.GetStoredProcCommand("ProcessManyCostItemExtendedXML");

            // Passed as DbType.String, so a null itemXML is sent as given, with no check here.
            db.AddInParameter(selectCommand, "XML", DbType.String, itemXML);

            return selectCommand;
        }

        /// <summary>
        /// Maps the name of a CostItem class property to the name of a 
        /// corresponding database parameter.
        /// </summary>
        /// <param name="dbParameter">The name of the database parameter to map.</param>
        /// <returns>A string that represents the name of the CostItem class
        /// property that corresponds to the specified database parameter.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the exact name "XML" maps, and it maps to itself.
            switch (dbParameter)
            {
                case "XML":
                    return "XML";
                default:
                    // Unlike the other mappers, this throws ArgumentException with the unknown
                    // name as the message, not as the parameter name.
                    throw new ArgumentException(dbParameter);
            }
        }

    }
}

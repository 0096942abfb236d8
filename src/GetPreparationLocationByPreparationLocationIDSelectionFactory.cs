/*
 * Builds the GetPreparationLocationByPreparationLocationID stored-procedure command with one Int32
 * input, and provides the matching name mapper. The name added to the command and the single case
 * in the mapper must stay spelled the same, or a database error naming the parameter cannot be
 * mapped.
 */
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Defines a factory to select PreparationLocation by preparation location ID.
    /// </summary> 
    internal sealed class GetPreparationLocationByPreparationLocationIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// A new command is built on every call, holding just the one ID parameter.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, int preparationLocationID)
        {
            var cmd = db.GetStoredProcCommand("GetPreparationLocationByPreparationLocationID");
            // The ID is sent as given. No range check is made, so 0 or a negative number reaches
            // the procedure unchanged.
            db.AddInParameter(cmd, "preparationLocationID", DbType.Int32, preparationLocationID);
            return cmd;
        }

        /// <summary>Defines the GetPreparationLocationByPreparationLocationIDSelectionFactory.MapDbParameterToBusinessEntityProperty method.</summary>
        /// <exception cref="ArgumentException">Unknown DB parameter.</exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The match is exact and case-sensitive. Only "preparationLocationID" maps, and it
            // maps to itself; null or any other spelling throws ArgumentException.
            switch (dbParameter)
            {
                case "preparationLocationID": return "preparationLocationID";
                default: throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}

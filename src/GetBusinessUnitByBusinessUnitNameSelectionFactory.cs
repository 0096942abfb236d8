/*
 * Builds the GetBusinessUnitByBusinessUnitName command from a single name string. Its mapper
 * accepts only "businessUnitName", returning it unchanged, and throws ArgumentException for
 * anything else.
 */
using System;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetBusinessUnitByBusinessUnitNameSelectionFactory : ISelectionFactory <string>, IDbToBusinessEntityNameMapper	
	{
        public GetBusinessUnitByBusinessUnitNameSelectionFactory() { }

        /// <summary>
        /// The name is bound directly as a String. A null name produces a parameter with a null
        /// Value, not DBNull.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, string businessUnitName)
        {
			DbCommand dbCommand = db.GetStoredProcCommand("GetBusinessUnitByBusinessUnitName");
			db.AddInParameter(dbCommand, "businessUnitName", System.Data.DbType.String, businessUnitName);

			return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "businessUnitName")
            {
				return "businessUnitName";
            }
            throw new ArgumentException(dbParameter);
        }
    } 
} 

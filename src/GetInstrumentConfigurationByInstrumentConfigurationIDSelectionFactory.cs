/*
 * Builds the command that fetches one instrument configuration by ID through its stored procedure,
 * and maps that procedure's single parameter name.
 */
using System;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetInstrumentConfigurationByInstrumentConfigurationIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {

        public DbCommand ConstructSelectCommand(Database db, int InstrumentConfigurationID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetInstrumentConfigurationByInstrumentConfigurationID");
			
 
			// The ID is bound as Int32 with no range check, so zero or a negative value reaches
			// the procedure unchanged.
			db.AddInParameter(dbCommand, "InstrumentConfigurationID", System.Data.DbType.Int32 , InstrumentConfigurationID);

            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
 
			// Only the exact, case-sensitive name "InstrumentConfigurationID" maps, to itself.
			if (dbParameter == "InstrumentConfigurationID")
				return "InstrumentConfigurationID";
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
    }
}

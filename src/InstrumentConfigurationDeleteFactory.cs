/*
 * Builds the DeleteInstrumentConfiguration command for a single ID, which the repository's Remove
 * uses, and maps that parameter's name.
 */
using System;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class InstrumentConfigurationDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {


        public DbCommand ConstructDeleteCommand(Database db, int InstrumentConfigurationID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteInstrumentConfiguration");
            
 
			// The ID is the only value sent, so the delete is keyed on it alone. The command is
			// returned unexecuted for the caller to run.
			db.AddInParameter(dbCommand, "InstrumentConfigurationID", System.Data.DbType.Int32 , InstrumentConfigurationID);

            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
 
			if (dbParameter == "InstrumentConfigurationID")
				return "InstrumentConfigurationID";
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
    }
}

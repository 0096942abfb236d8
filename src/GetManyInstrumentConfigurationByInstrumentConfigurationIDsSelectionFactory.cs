/*
 * Builds the command that fetches several instrument configurations in one call. All requested IDs
 * go into a single string parameter, and that parameter's name is mapped for error reporting.
 */
using System;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetManyInstrumentConfigurationByInstrumentConfigurationIDsSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {

        public DbCommand ConstructSelectCommand(Database db, string InstrumentConfigurationIDs)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetManyInstrumentConfigurationByInstrumentConfigurationIDs");
			
 
			// The IDs travel as one String that this method neither splits nor validates. Its
			// format is therefore decided entirely by the stored procedure.
			db.AddInParameter(dbCommand, "instrumentConfigurationIDs", System.Data.DbType.String , InstrumentConfigurationIDs);

            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
 
			// Only the lower-camel name "instrumentConfigurationIDs" is accepted.
			if (dbParameter == "instrumentConfigurationIDs")
				return "instrumentConfigurationIDs";
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
    }
}

/*
 * Supplies the parameterless command for the GetAllFromInstrumentConfiguration procedure and a
 * name mapper that accepts no names.
 */
using System;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromInstrumentConfigurationSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {

        /// <summary>
        /// The identity argument is never read.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromInstrumentConfiguration");
        }


        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Every call throws ArgumentException, with dbParameter given as the parameter name.
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
    }
}

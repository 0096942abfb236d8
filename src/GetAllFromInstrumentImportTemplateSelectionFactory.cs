/*
 * Builds the command for the stored procedure that returns every InstrumentImportTemplate. It
 * sends no parameters, so its name mapper rejects every name.
 */
using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromInstrumentImportTemplateSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// The NullableIdentity argument is not read; the command is built the same way whatever is
        /// passed.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromInstrumentImportTemplate");
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // No parameter is ever added to this command, so no name can map to a property. The
            // incoming name goes into the exception as its parameter name.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}

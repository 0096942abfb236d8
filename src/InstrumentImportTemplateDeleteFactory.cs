/*
 * Builds the command that deletes one InstrumentImportTemplate by its integer ID. The mapper
 * accepts only that single parameter name.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class InstrumentImportTemplateDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Only the command is built here; whether a matching row exists is not checked, so a
        /// missing ID is the procedure's concern.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, int InstrumentImportTemplateID)
        {
            DbCommand deleteCommand = db.GetStoredProcCommand("DeleteInstrumentImportTemplate");
            db.AddInParameter(deleteCommand, "InstrumentImportTemplateID", DbType.Int32, InstrumentImportTemplateID);

            return deleteCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Exact, case-sensitive match: only "InstrumentImportTemplateID" maps, and any other
            // name throws with that name as the exception's parameter name.
            switch (dbParameter)
            {
                case "InstrumentImportTemplateID":
                    return "InstrumentImportTemplateID";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}

/*
 * Builds the command that fetches one InstrumentImportTemplate by its integer ID. The mapper
 * translates the command's one parameter name back to the entity property.
 */
using System;
using System.Globalization;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetInstrumentImportTemplateByInstrumentImportTemplateIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// The ID is passed as-is with DbType.Int32; no range check is done, so zero or a negative
        /// value still reaches the procedure.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, int InstrumentImportTemplateID)
        {
            DbCommand retval = db.GetStoredProcCommand("GetInstrumentImportTemplateByInstrumentImportTemplateID");
            db.AddInParameter(retval, "InstrumentImportTemplateID", DbType.Int32, InstrumentImportTemplateID);

            return retval;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matching is exact and case-sensitive: "InstrumentImportTemplateID" returns the same
            // text, while "instrumentImportTemplateID" throws.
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

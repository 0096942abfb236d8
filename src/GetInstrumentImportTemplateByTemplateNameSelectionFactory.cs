/*
 * Builds the command that looks up an InstrumentImportTemplate by its template name. The mapper
 * accepts only that one parameter name.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetInstrumentImportTemplateByTemplateNameSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, string templateName)
        {
            DbCommand retval = db.GetStoredProcCommand("GetInstrumentImportTemplateByTemplateName");
            // The name goes in as DbType.String without trimming or an empty-string check.
            db.AddInParameter(retval, "templateName", DbType.String, templateName);

            return retval;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // Returns the name unchanged, still starting with a lowercase letter.
                case "templateName":
                    return "templateName";
                default:
                    // Here the unknown name becomes the exception's message, whereas the sibling
                    // factories pass it as the parameter name.
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}

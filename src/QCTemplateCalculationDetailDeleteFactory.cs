/*
 * Builds the command that runs DeleteQCTemplateCalculationDetail for one Int32 key, and maps that
 * one parameter name back for error reporting. Any other name throws an ArgumentException with the
 * resource message, carrying the unknown name as its parameter name.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    internal sealed class QCTemplateCalculationDetailDeleteFactory :
        IDeleteFactory<int>
    {
        public DbCommand ConstructDeleteCommand(Database db, int qCTemplateCalculationDetailID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteQCTemplateCalculationDetail");
            db.AddInParameter(dbCommand, "qCTemplateCalculationDetailID", DbType.Int32, qCTemplateCalculationDetailID);

            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            string mappedParameter;
            switch (dbParameter)
            {
                case "qCTemplateCalculationDetailID":
                    // The single known name is returned unchanged, in its lower-camel form.
                    mappedParameter = "qCTemplateCalculationDetailID";
                    break;
                default:
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }

            return mappedParameter;
        }
    }
}

/*
 * Builds the command that fetches one cross standard calculation template by its 64-bit id. It
 * also maps that single parameter name back to the entity property.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    using BraveNor.LIMS.DAL.DataAccess.Generic;

    /// <summary>
    /// GetCrossStandardCalculationTemplateByCrossStandardCalculationTemplateIDSelectionFactory class that will execute GetCrossStandardCalculationTemplateByCrossStandardCalculationTemplateID Stored Procedure
    /// </summary>

    internal sealed class GetCrossStandardCalculationTemplateByCrossStandardCalculationTemplateIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, long CrossStandardCalculationTemplateID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetCrossStandardCalculationTemplateByCrossStandardCalculationTemplateID");


            // The id is sent as Int64, matching the long key and the GetInt64 read of the same
            // column in the row factory.
            db.AddInParameter(dbCommand, "CrossStandardCalculationTemplateID", DbType.Int64, CrossStandardCalculationTemplateID);


            return dbCommand;

        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {

            switch (dbParameter)
            {
                case "CrossStandardCalculationTemplateID":
                    return "CrossStandardCalculationTemplateID";
                default:
                    // Only the exact name "CrossStandardCalculationTemplateID" maps. Anything else
                    // throws ArgumentException with the name as ParamName.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}

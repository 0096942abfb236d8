/*
 * Builds the GetObjectTranslationByObjectTranslationID procedure command with its single Int32 key
 * and maps that key's parameter name back to the entity property.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetObjectTranslationByObjectTranslationIDSelectionFactory : ISelectionFactory<int>,
                                                              IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, int ObjectTranslationID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetObjectTranslationByObjectTranslationID");
            // The parameter name is PascalCase here and must equal the mapper's case label below.
            db.AddInParameter(dbCommand, "ObjectTranslationID", DbType.Int32, ObjectTranslationID);
            return dbCommand;
        }

        /// <summary>
        /// The match is case-sensitive and covers only "ObjectTranslationID"; any other name raises
        /// ArgumentException with the resource message and the name as paramName.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "ObjectTranslationID":
                    return "ObjectTranslationID";
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}

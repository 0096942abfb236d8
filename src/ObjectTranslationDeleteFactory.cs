/*
 * Builds the DeleteObjectTranslation command for one ObjectTranslationID and maps that parameter
 * name back to the entity property.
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
    internal sealed class ObjectTranslationDeleteFactory : IDeleteFactory<int>,
                                                   IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Only the key is sent; the command is returned unexecuted, so running it and handling an
        /// unknown ID are up to the caller.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, int ObjectTranslationID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteObjectTranslation");
            db.AddInParameter(dbCommand, "ObjectTranslationID", DbType.Int32, ObjectTranslationID);
            return dbCommand;
        }

        /// <summary>
        /// Case-sensitive: only the PascalCase "ObjectTranslationID" maps; anything else throws
        /// ArgumentException with the name as paramName.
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

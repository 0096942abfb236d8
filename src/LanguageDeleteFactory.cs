using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Implementation of the delete factory for the Language entity.
    /// </summary>
    internal sealed class LanguageDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs a delete Command for the business entity.
        /// </summary>
        /// <param name="db">The database to use.</param>
        /// <param name="LanguageID">The language ID.</param>
        /// <returns>The constructed delete command.</returns> 
        public DbCommand ConstructDeleteCommand(Database db, int LanguageID)
        {
            // Deleting an ID that does not exist raises nothing here; any error comes from the
            // procedure.
            DbCommand LanguageCommand = db.GetStoredProcCommand("DeleteLanguage");
            db.AddInParameter(LanguageCommand, "LanguageID", DbType.Int32, LanguageID);
            return LanguageCommand;
        }
        /// <summary>
        /// Maps the name of the dataase column to the BusinessEntityproperty
        /// </summary>
        /// <param name="dbParameter">The name of the DataBase Column</param>
        /// <returns>Mapped business entity</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // Matching is case-sensitive and expects the capital L used in the parameter name
                // above.
                case "LanguageID":
                    return "LanguageID";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}

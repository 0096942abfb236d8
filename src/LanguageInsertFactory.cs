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
    /// Implementation of the Insert factory for language entity.
    /// </summary>
    internal sealed class LanguageInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<Language>
    {

        /// <summary>
        /// Constructs the insert command.
        /// </summary>
        /// <param name="db">The database to use.</param>
        /// <param name="language">Business entity used in constructing the insert command.</param>
        /// <returns>A Command object.</returns>
        public DbCommand ConstructInsertCommand(Database db, Language language)
        {
            // LanguageID is not sent as input; the procedure assigns it and returns it through the
            // output parameter added at the end.
            DbCommand LanguageCommand = db.GetStoredProcCommand("InsertLanguage");

            // Null references and empty nullables are sent as a null parameter value.
            if (language.LanguageName == null)
            {
                db.AddInParameter(LanguageCommand, "languageName", DbType.String, null);
            }
            else
            {
                db.AddInParameter(LanguageCommand, "languageName", DbType.String, language.LanguageName);
            }
            if (!language.Flags.HasValue)
            {
                db.AddInParameter(LanguageCommand, "flags", DbType.Int32, null);
            }
            else
            {
                db.AddInParameter(LanguageCommand, "flags", DbType.Int32, language.Flags);
            }
            if (!language.CreatedOn.HasValue)
            {
                db.AddInParameter(LanguageCommand, "createdOn", DbType.DateTime, null);
            }
            else
            {
                db.AddInParameter(LanguageCommand, "createdOn", DbType.DateTime, language.CreatedOn);
            }
            if (language.CreatedBy == null)
            {
                db.AddInParameter(LanguageCommand, "createdBy", DbType.String, null);
            }
            else
            {
                db.AddInParameter(LanguageCommand, "createdBy", DbType.String, language.CreatedBy);
            }
            if (!language.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(LanguageCommand, "lastUpdatedOn", DbType.DateTime, null);
            }
            else
            {
                db.AddInParameter(LanguageCommand, "lastUpdatedOn", DbType.DateTime, language.LastUpdatedOn);
            }
            if (language.LastUpdatedBy == null)
            {
                db.AddInParameter(LanguageCommand, "lastUpdatedBy", DbType.String, null);
            }
            else
            {
                db.AddInParameter(LanguageCommand, "lastUpdatedBy", DbType.String, language.LastUpdatedBy);
            }
            // Size 4 is the byte width of an Int32 output parameter.
            db.AddOutParameter(LanguageCommand, "languageID", DbType.Int32, 4);            
            return LanguageCommand;
        }
        /// <summary>
        /// Sets the businees entity's id to the newly created id.
        /// </summary>
        /// <param name="db">The database to use.</param>
        /// <param name="command">Command used in inserting business entity.</param>
        /// <param name="language">Business entity that was inserted.</param>
        /// <remarks>If the DB is configred correctly, then upon executing an insert
        /// command, the DB will return a new key that can then be given to the
        /// businees entity.</remarks>
        public void SetNewID(Database db, DbCommand command, Language language)
        { 
            // The name here uses a capital L while the output parameter was added as "languageID",
            // so the lookup depends on name matching being case-insensitive. The cast throws if
            // the procedure leaves the output NULL.
            int result = (int)db.GetParameterValue(command, "LanguageID");
            language.LanguageID = result;
        }
        /// <summary>
        /// Maps the name of the dataase column to the BusinessEntityproperty
        /// </summary>
        /// <param name="dbParameter">The name of the DataBase Column</param>
        /// <returns>Mapped business entity</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Case-sensitive; includes "languageID" so an error on the output parameter can also
            // be mapped.
            switch (dbParameter) 
            {

                case "languageID": 
                   return "LanguageID";
                case "languageName": 
                   return "LanguageName";
                case "flags": 
                   return "Flags";
                case "createdOn": 
                   return "CreatedOn";
                case "createdBy": 
                   return "CreatedBy";
                case "lastUpdatedOn": 
                   return "LastUpdatedOn";
                case "lastUpdatedBy": 
                   return "LastUpdatedBy";
                default: 
                   throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}

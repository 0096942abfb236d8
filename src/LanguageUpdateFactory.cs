/*
 * Turns a Language into an UpdateLanguage stored-procedure command and maps that procedure's
 * parameter names back to Language property names. LanguageRepository.Save hands this factory to
 * the base Save and, on a SqlException, to HandleSqlException, where the mapping names the failing
 * property. The parameter names added here and the case labels below must match exactly.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Implementation of the Update factory for language entity.
    /// </summary>
    internal class LanguageUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<Language>
    {
         /// <summary>
        /// Constructs the update command.
        /// </summary>
        /// <param name="db">The database to use.</param>
        /// <param name="language">Business entity used in constructing the update command.</param>
        /// <returns>A Command.</returns>
        public DbCommand ConstructUpdateCommand(Database db, Language language)
        {
            DbCommand LanguageCommand = db.GetStoredProcCommand("UpdateLanguage");

            // languageID is sent unconditionally as the entity's current LanguageID. That is the
            // value a read factory filled in or that LanguageInsertFactory.SetNewID assigned.
            db.AddInParameter(LanguageCommand, "languageID", DbType.Int32, language.LanguageID);
            // Seven parameters are built, and every one is added in both branches. LanguageCode,
            // which GetAllFromLanguageFactory reads, has no parameter here.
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
                // A nullable with a value boxes to its underlying value, so Flags of 3 is sent as
                // the plain int 3. An empty Flags goes through the branch above as null.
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
                // LastUpdatedOn is passed through from the entity, and this method sets no
                // timestamp of its own.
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
            // The command is returned without being executed.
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

                // Example: for the validation message "languageName:Too long", HandleSqlException
                // passes "languageName" here, gets "LanguageName" back, and uses "Too long" as the
                // message.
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
                // Any other name, compared case-sensitively, throws ArgumentException with that
                // name as ParamName, and that exception then escapes HandleSqlException.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}

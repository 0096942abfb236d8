using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic; 


namespace BraveNor.LIMS.DAL.DataAccess
{
   /// <summary>
    /// Implementation selection factory for GetLanguageSearch entity.
    /// </summary>
    internal sealed class GetLanguageSearchSelectionFactory : ISelectionFactory<GetLanguageSearchIdentity>, IDbToBusinessEntityNameMapper
    {

        /// <summary>
        /// Constructs the select command.
        /// </summary>
        /// <param name="db">The database to use.</param>
        /// <param name="domainObject">Identity to use in constructing the select command.</param>
        /// <returns>A select Command.</returns>
        public DbCommand ConstructSelectCommand(Database db, GetLanguageSearchIdentity domainObject)
        {
            // Parameters are added without null checks; Enterprise Library passes a null value on
            // to the procedure.
            DbCommand selectCommand = db.GetStoredProcCommand("GetLanguageSearch");

            db.AddInParameter(selectCommand, "languageID", DbType.Int32, domainObject.LanguageID);
            db.AddInParameter(selectCommand, "languageName", DbType.String, domainObject.LanguageName);
            db.AddInParameter(selectCommand, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(selectCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(selectCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            // The sort column name travels only as a parameter value; this code does not check it
            // against known columns.
            db.AddInParameter(selectCommand, "sortBy", DbType.String, domainObject.SortBy);

            return selectCommand;
        }
        /// <summary>
        /// Maps the name of the dataase column to the BusinessEntityproperty
        /// </summary>
        /// <param name="dbParameter">The name of the DataBase Column</param>
        /// <returns>Mapped business entity</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The cases cover every parameter added above, so any of them can be named in a
            // state-1 error.
            switch (dbParameter) 
            {

                case "languageID": 
                   return "LanguageID";
                case "languageName": 
                   return "LanguageName";
                case "flags": 
                   return "Flags";
                case "currentPage":
                   return "CurrentPage";
                case "pageSize":
                   return "PageSize";
                case "sortBy":
                   return "SortBy";
                default: 
                   throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }

}

using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic; 


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Implementation selection factory for GetLanguageByLanguageID entity.
    /// </summary>
    internal sealed class GetLanguageByLanguageIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the select command.
        /// </summary>
        /// <param name="db">The database to use.</param>
        /// <param name="LanguageID">The language ID.</param>
        /// <returns>A select Command.</returns> 
        public DbCommand ConstructSelectCommand(Database db, int LanguageID)
        {
            // The parameter name here must match the mapper case below exactly, including the
            // capital L.
            DbCommand selectCommand = db.GetStoredProcCommand("GetLanguageByLanguageID");
            db.AddInParameter(selectCommand, "LanguageID", DbType.Int32, LanguageID);
            return selectCommand;
        }
        /// <summary>
        /// Maps the name of the dataase column to the BusinessEntityproperty
        /// </summary>
        /// <param name="dbParameter">The name of the DataBase Column</param>
        /// <returns>Mapped business entity</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matching is case-sensitive, so "languageID" would not match here.
            switch (dbParameter) 
            {

                case "LanguageID": 
                    return "LanguageID";
                default: 
                   throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }

}

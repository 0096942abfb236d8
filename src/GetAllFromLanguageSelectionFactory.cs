/*
 * Supplies the GetAllFromLanguage stored-procedure command, which takes no parameters, for
 * LanguageRepository.GetAllFromLanguage. The identity argument is ignored.
 */
using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic; 


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Implementation selection factory for GetAllFromLanguage entity.
    /// </summary>
    internal sealed class GetAllFromLanguageSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the select command.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromLanguage");
        }

        /// <summary>
        /// Every name is rejected because the command has no parameters. When
        /// LanguageRepository.HandleSqlException maps a validation error through this factory, the
        /// ArgumentException, with the name as ParamName, is what escapes.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

    }

}

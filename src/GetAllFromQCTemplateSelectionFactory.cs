/*
 * Supplies the command that fetches every QCTemplate: the GetAllFromQCTemplate stored procedure
 * with no parameters, used by the repository's GetAllFromQCTemplate.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data.Common;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using System.Globalization;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    internal sealed class GetAllFromQCTemplateSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region Public Methods

        /// <summary>
        /// The NullableIdentity argument is not read, so the command is the same on every call.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromQCTemplate");
        }

        /// <summary>
        /// The repository passes this mapper to HandleSqlException, so a validation error raised by
        /// this procedure ends in this ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The stored procedure takes no parameters, so every parameter name is unknown.
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, 
                GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}

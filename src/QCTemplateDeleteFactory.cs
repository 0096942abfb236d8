namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data.Common;
    using System.Globalization;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    /// <summary>
    /// Builds the DeleteQCTemplate call for one key and maps its parameter name for validation
    /// errors.
    /// </summary>
    internal sealed class QCTemplateDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region Public Methods

        public DbCommand ConstructDeleteCommand(Database db, int qCTemplateID)
        {
            DbCommand deleteCommand = db.GetStoredProcCommand("DeleteQCTemplate");
            
            // The key is sent unchecked. A key that matches no row is handled by the procedure,
            // not here.
            db.AddInParameter(deleteCommand, "qCTemplateID", System.Data.DbType.Int32, qCTemplateID);
            
            return deleteCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // This method returns the property name mapped to the specified 
            // database parameter. If a database parameter name
            // does not match, an exception is thrown.
            if (dbParameter == "qCTemplateID")
            {
                // This returned name is used as the property name in a
                // RepositoryValidationException.
                return "qCTemplateID";
            }
            
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, 
                GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}

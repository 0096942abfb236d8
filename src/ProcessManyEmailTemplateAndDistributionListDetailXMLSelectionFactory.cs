/*
 * Builds the command that passes one XML string, supplied by the caller, to the ProcessMany
 * procedure, and maps its single parameter name.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    #region

    using System;
    using System.Data;
    using System.Data.Common;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    #endregion

    /// <summary>
    ///     Facory for retrieving data from database using
    ///     business entity type
    ///     <see cref="EmailTemplateAndDistributionListDetail" />
    /// </summary>
    internal sealed class ProcessManyEmailTemplateAndDistributionListDetailXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        #region Public Methods and Operators

        /// <summary>
        /// itemXML is sent as it is, with no parsing or validation here; a null string is added as
        /// the parameter value unchanged.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("ProcessManyEmailTemplateAndDistributionListDetailXML");
            db.AddInParameter(dbCommand, "XML", DbType.String, itemXML);
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "XML":
                    return "XML";
            }

            // Here the unknown name becomes the exception message itself rather than its parameter
            // name, and no resource text is used.
            throw new ArgumentException(dbParameter);
        }

        #endregion
    }
}

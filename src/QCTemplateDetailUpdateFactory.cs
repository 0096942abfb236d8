/*
 * Builds the UpdateQCTemplateDetail command from a QCTemplateDetail, sending its four key and
 * ordering values. It also maps each of those four parameter names back to a property name for
 * error reporting.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data.Common;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using System.Globalization;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    internal class QCTemplateDetailUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<QCTemplateDetail>
    {
        #region Public Methods

        /// <summary>
        /// All four values are added directly as Int32 parameters, with no null branch.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, QCTemplateDetail qCTemplateDetail)
        {
            DbCommand updateCommand = db.GetStoredProcCommand("UpdateQCTemplateDetail");
            
            db.AddInParameter(updateCommand, "qCTemplateCalculationID", System.Data.DbType.Int32, 
                qCTemplateDetail.QCTemplateCalculationID);

            db.AddInParameter(updateCommand, "qCTemplateDetailID", System.Data.DbType.Int32, 
                qCTemplateDetail.QCTemplateDetailID);

            db.AddInParameter(updateCommand, "qCTemplateID", System.Data.DbType.Int32, 
                qCTemplateDetail.QCTemplateID);

            db.AddInParameter(updateCommand, "sequence", System.Data.DbType.Int32, 
                qCTemplateDetail.Sequence);

            return updateCommand;
        }

        /// <summary>
        /// The lookup is an exact, case-sensitive match. For example, 'sequence' yields 'Sequence',
        /// while 'Sequence' falls through to the ArgumentException below.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "qCTemplateCalculationID")
            {
                return "QCTemplateCalculationID";
            }
            if (dbParameter == "qCTemplateDetailID")
            {
                return "QCTemplateDetailID";
            }
            if (dbParameter == "qCTemplateID")
            {
                return "QCTemplateID";
            }
            if (dbParameter == "sequence")
            {
                return "Sequence";
            }
            
            
            // Reached for any name other than the four added to the update command.
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, 
                GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}

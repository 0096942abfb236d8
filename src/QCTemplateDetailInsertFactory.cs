/*
 * Builds the InsertQCTemplateDetail command from a QCTemplateDetail and, after execution, copies
 * the key the procedure produces back into the entity; the repository's Add uses the same instance
 * as the name mapper for validation errors.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class QCTemplateDetailInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory
        <QCTemplateDetail>
    {
        public DbCommand ConstructInsertCommand(Database db, QCTemplateDetail qCTemplateDetail)
        {
            var command = db.GetStoredProcCommand("InsertQCTemplateDetail");

            db.AddInParameter(command, "qCTemplateCalculationID", DbType.Int32, 
                qCTemplateDetail.QCTemplateCalculationID);

            // Declared as an output so the procedure can return the new detail ID; the other three
            // values are plain Int32 inputs.
            db.AddOutParameter(command, "qCTemplateDetailID", DbType.Int32, 
                qCTemplateDetail.QCTemplateDetailID);

            db.AddInParameter(command, "qCTemplateID", DbType.Int32, qCTemplateDetail.QCTemplateID);

            db.AddInParameter(command, "sequence", DbType.Int32, qCTemplateDetail.Sequence);

            return command;
        }

        /// <summary>
        /// Reads the output and unboxes it to int, so it only works after the command has run; a
        /// DBNull output makes the cast throw before the entity is touched.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, QCTemplateDetail qCTemplateDetail)
        {
            int qCTemplateDetailID = (int)db.GetParameterValue
                (command, "qCTemplateDetailID");

            qCTemplateDetail.QCTemplateDetailID = qCTemplateDetailID;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            string dbProperty;

            // Has no case for the output parameter qCTemplateDetailID, so that name throws
            // ArgumentException like any unknown name.
            switch (dbParameter)
            {
                case "qCTemplateCalculationID": dbProperty = "QCTemplateCalculationID"; break;
                case "qCTemplateID": dbProperty = "QCTemplateID"; break;
                case "sequence": dbProperty = "Sequence"; break;

                default: throw new ArgumentException(string.Format
                            (CultureInfo.CurrentCulture, 
                            GenericResources.InvalidParameterName), dbParameter);
            }

            return dbProperty;
        }
    }
}

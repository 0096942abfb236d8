/*
 * Builds the InsertQCTemplateCalculation stored-procedure command from a QCTemplateCalculation,
 * reads back the key the procedure generates, and maps procedure parameter names to property
 * names. The repository's Add passes this one object both as the insert factory and, when a
 * SqlException is caught, as the name mapper used to build validation errors.
 * ConstructInsertCommand must run first and the command must then be executed; only after that can
 * SetNewID read the output value into the entity.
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
    internal sealed class QCTemplateCalculationInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory
        <QCTemplateCalculation>
    {
        /// <summary>
        /// Every nullable property is checked before it is added: when it is null, the overload
        /// without a value is used, so no entity value goes into that parameter; otherwise its
        /// value is passed with the stated DbType.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, QCTemplateCalculation qCTemplateCalculation)
        {
            var command = db.GetStoredProcCommand("InsertQCTemplateCalculation");

            if (qCTemplateCalculation.Active == null)
                db.AddInParameter(command, "active", DbType.Boolean);
            else
                db.AddInParameter(command, "active", DbType.Boolean, qCTemplateCalculation.Active);

            if (qCTemplateCalculation.ClientID == null)
                db.AddInParameter(command, "clientID", DbType.Int32);
            else
                db.AddInParameter(command, "clientID", DbType.Int32, qCTemplateCalculation.ClientID);

            if (qCTemplateCalculation.CreatedBy == null)
                db.AddInParameter(command, "createdBy", DbType.String);
            else
                db.AddInParameter(command, "createdBy", DbType.String, qCTemplateCalculation.CreatedBy);

            if (qCTemplateCalculation.CreatedOn == null)
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(command, "createdOn", DbType.DateTime, qCTemplateCalculation.CreatedOn);

            if (qCTemplateCalculation.Flags == null)
                db.AddInParameter(command, "flags", DbType.Int32);
            else
                db.AddInParameter(command, "flags", DbType.Int32, qCTemplateCalculation.Flags);

            if (qCTemplateCalculation.LastUpdatedBy == null)
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, qCTemplateCalculation.LastUpdatedBy);

            if (qCTemplateCalculation.LastUpdatedOn == null)
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, qCTemplateCalculation.LastUpdatedOn);

            // LocationID is added without a null check, so its value is always passed.
            db.AddInParameter(command, "locationID", DbType.Int32, qCTemplateCalculation.LocationID);

            if (qCTemplateCalculation.QCTemplateCalculationDescription == null)
                db.AddInParameter(command, "qCTemplateCalculationDescription", DbType.String);
            else
                db.AddInParameter(command, "qCTemplateCalculationDescription", DbType.String, 
                    qCTemplateCalculation.QCTemplateCalculationDescription);

            // The key is added as an output parameter rather than an input, so the procedure can
            // hand back the ID it creates for SetNewID to read.
            db.AddOutParameter(command, "qCTemplateCalculationID", DbType.Int32, 
                qCTemplateCalculation.QCTemplateCalculationID);

            if (qCTemplateCalculation.QCTemplateCalculationName == null)
                db.AddInParameter(command, "qCTemplateCalculationName", DbType.String);
            else
                db.AddInParameter(command, "qCTemplateCalculationName", DbType.String, 
                    qCTemplateCalculation.QCTemplateCalculationName);

            if (qCTemplateCalculation.Type == null)
                db.AddInParameter(command, "type", DbType.String);
            else
                db.AddInParameter(command, "type", DbType.String, qCTemplateCalculation.Type);

            return command;
        }

        /// <summary>
        /// Reads the output parameter and unboxes it to int, so the command must already have been
        /// executed; a DBNull or non-int value there makes the cast throw InvalidCastException and
        /// leaves the entity's ID unchanged.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, QCTemplateCalculation 
            qCTemplateCalculation)
        {
            int qCTemplateCalculationID = (int)db.GetParameterValue
                (command, "qCTemplateCalculationID");

            qCTemplateCalculation.QCTemplateCalculationID = qCTemplateCalculationID;
        }

        /// <summary>
        /// Maps each input parameter name to the property it came from, e.g. "lastUpdatedOn" to
        /// "LastUpdatedOn", so a validation error raised by the procedure can name the property;
        /// the output parameter qCTemplateCalculationID has no case and, like any unknown name,
        /// throws ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            string dbProperty;

            switch (dbParameter)
            {
                case "active": dbProperty = "Active"; break;
                case "clientID": dbProperty = "ClientID"; break;
                case "createdBy": dbProperty = "CreatedBy"; break;
                case "createdOn": dbProperty = "CreatedOn"; break;
                case "flags": dbProperty = "Flags"; break;
                case "lastUpdatedBy": dbProperty = "LastUpdatedBy"; break;
                case "lastUpdatedOn": dbProperty = "LastUpdatedOn"; break;
                case "locationID": dbProperty = "LocationID"; break;
                case "qCTemplateCalculationDescription": dbProperty = 
                        "QCTemplateCalculationDescription"; break;
                case "qCTemplateCalculationName": dbProperty = "QCTemplateCalculationName"; break;
                case "type": dbProperty = "Type"; break;
                default: throw new ArgumentException(string.Format
                            (CultureInfo.CurrentCulture, 
                            GenericResources.InvalidParameterName), dbParameter);
            }

            return dbProperty;
        }
    }
}

/*
 * Builds the UpdateQCTemplateCalculation stored-procedure command from a QCTemplateCalculation and
 * maps procedure parameter names back to property names for validation errors. It sends the same
 * columns as the insert factory, but the key travels as an ordinary input instead of an output,
 * and there is no step that reads anything back. The repository's Save uses one instance as both
 * the update factory and the mapper.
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
	internal class QCTemplateCalculationUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory
		<QCTemplateCalculation>
	{
		/// <summary>
		/// Parameters are added in alphabetical order of name; SQL Server stored-procedure calls
		/// bind them by name, so this order carries no meaning.
		/// </summary>
		public DbCommand ConstructUpdateCommand(Database db, QCTemplateCalculation qCTemplateCalculation)
		{
			var command = db.GetStoredProcCommand("UpdateQCTemplateCalculation");

            // For each nullable property, null selects the AddInParameter overload without a
            // value, and any other value is passed with the given DbType; e.g. Flags = 4 is sent
            // as Int32 4.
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

            // LocationID is passed without a null check.
            db.AddInParameter(command, "locationID", DbType.Int32, qCTemplateCalculation.LocationID);

            if (qCTemplateCalculation.QCTemplateCalculationDescription == null)
                db.AddInParameter(command, "qCTemplateCalculationDescription", DbType.String);
            else
                db.AddInParameter(command, "qCTemplateCalculationDescription", DbType.String, 
                    qCTemplateCalculation.QCTemplateCalculationDescription);

            // The key is sent as an input here, whereas the insert factory declares it as an
            // output.
            db.AddInParameter(command, "qCTemplateCalculationID", DbType.Int32, 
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
		/// Uses the same name translation as the insert factory, plus an entry for
		/// qCTemplateCalculationID because the key is an input here; e.g.
		/// "qCTemplateCalculationName" maps to "QCTemplateCalculationName", and any name not listed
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
                case "qCTemplateCalculationID": dbProperty = "QCTemplateCalculationID"; break;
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

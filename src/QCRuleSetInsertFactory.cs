/*
 * Builds the InsertQCRuleSet stored procedure command from a QCRuleSet, reads the generated ID
 * back into the object after execution, and maps the procedure's parameter names to property
 * names. Optional properties are added with no value when null and with their value otherwise, so
 * every parameter is always present. The command must be executed before SetNewID is called, since
 * the ID comes from the output parameter the command registers.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class QCRuleSetInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<QCRuleSet>
    {

        public QCRuleSetInsertFactory()
        {
        }

        public DbCommand ConstructInsertCommand(Database db, QCRuleSet qCRuleSet)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("InsertQCRuleSet");
            // The HasValue check chooses between the overload that adds a parameter with no value
            // and the one that passes the value.
            if (!qCRuleSet.Active.HasValue)
                db.AddInParameter(dbCommand, "active", DbType.Boolean);
            else
                db.AddInParameter(dbCommand, "active", DbType.Boolean, qCRuleSet.Active);
            if (qCRuleSet.CreatedBy == null)
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            else
                db.AddInParameter(dbCommand, "createdBy", DbType.String, qCRuleSet.CreatedBy);
            if (!qCRuleSet.CreatedOn.HasValue)
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, qCRuleSet.CreatedOn);
            if (!qCRuleSet.DepartmentID.HasValue)
                db.AddInParameter(dbCommand, "departmentID", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "departmentID", DbType.Int32, qCRuleSet.DepartmentID);
            if (!qCRuleSet.Flags.HasValue)
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "flags", DbType.Int32, qCRuleSet.Flags);
            if (qCRuleSet.LastUpdatedBy == null)
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, qCRuleSet.LastUpdatedBy);
            if (!qCRuleSet.LastUpdatedOn.HasValue)
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, qCRuleSet.LastUpdatedOn);
            // LocationID is the only input added without a null check, so it always carries the
            // object's current value.
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, qCRuleSet.LocationID);
            if (qCRuleSet.QCRuleSetDescription == null)
                db.AddInParameter(dbCommand, "qCRuleSetDescription", DbType.String);
            else
                db.AddInParameter(dbCommand, "qCRuleSetDescription", DbType.String, qCRuleSet.QCRuleSetDescription);
            // This is registered as an output parameter so the procedure can return the new row's
            // ID. SetNewID reads it back after execution.
            db.AddOutParameter(dbCommand, "qCRuleSetID", DbType.Int32, qCRuleSet.QCRuleSetID);
            if (qCRuleSet.QCRuleSetName == null)
                db.AddInParameter(dbCommand, "qCRuleSetName", DbType.String);
            else
                db.AddInParameter(dbCommand, "qCRuleSetName", DbType.String, qCRuleSet.QCRuleSetName);
            return dbCommand;
        }

        public void SetNewID(Database db, DbCommand command, QCRuleSet qCRuleSet)
        {
            // The returned value is cast straight to int. A DBNull or non-Int32 output makes the
            // cast throw InvalidCastException and leaves QCRuleSetID unchanged.
            int qCRuleSetIDField = (int)db.GetParameterValue(command, "qCRuleSetID");
            qCRuleSet.QCRuleSetID = qCRuleSetIDField;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matching is case-sensitive and uses the exact names added above. For example,
            // "createdBy" maps to "CreatedBy", but "CreatedBy" falls through to the default.
            switch (dbParameter)
            {
                case "active":
                    return "Active";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "departmentID":
                    return "DepartmentID";
                case "flags":
                    return "Flags";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "locationID":
                    return "LocationID";
                case "qCRuleSetDescription":
                    return "QCRuleSetDescription";
                case "qCRuleSetName":
                    return "QCRuleSetName";
                // The output parameter qCRuleSetID has no case, so that name also raises
                // ArgumentException with the name as its message.
                default:
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}

/*
 * Builds the command for the UpdateQCRuleSet stored procedure from a QCRuleSet, and maps that
 * procedure's parameter names back to entity property names. QCRuleSetRepository.Save creates this
 * factory and hands it to the base Save to build the command. When the procedure raises a
 * validation error, Save uses the same instance in HandleSqlException to name the offending
 * property. The parameter names here and the cases in the mapping switch must stay in step, since
 * an error naming a parameter the switch lacks surfaces as an ArgumentException.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    internal class QCRuleSetUpdateFactory : IUpdateFactory<QCRuleSet>
    {
        public DbCommand ConstructUpdateCommand(Database db, QCRuleSet qCRuleSet)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateQCRuleSet");

            // Every property is bound whether or not it is null. The null branch uses the overload
            // without a value, so the procedure always receives all eleven named parameters.
            if (qCRuleSet.Active == null)
            {
                db.AddInParameter(dbCommand, "active", DbType.Boolean);
            }
            else
            {
                // A non-null bool? is boxed as its underlying bool, so the parameter receives true
                // or false.
                db.AddInParameter(dbCommand, "active", DbType.Boolean, qCRuleSet.Active);
            }

            if (qCRuleSet.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, qCRuleSet.CreatedBy);
            }

            if (qCRuleSet.CreatedOn == null)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, qCRuleSet.CreatedOn);
            }

            if (qCRuleSet.DepartmentID == null)
            {
                db.AddInParameter(dbCommand, "departmentID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "departmentID", DbType.Int32, qCRuleSet.DepartmentID);
            }

            if (qCRuleSet.Flags == null)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, qCRuleSet.Flags);
            }

            if (qCRuleSet.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, qCRuleSet.LastUpdatedBy);
            }

            if (qCRuleSet.LastUpdatedOn == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, qCRuleSet.LastUpdatedOn);
            }

            // LocationID is bound with no null check, unlike the optional properties around it.
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, qCRuleSet.LocationID);

            if (qCRuleSet.QCRuleSetDescription == null)
            {
                db.AddInParameter(dbCommand, "qCRuleSetDescription", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "qCRuleSetDescription", DbType.String, qCRuleSet.QCRuleSetDescription);
            }

            // The rule set's key goes in as an ordinary input value, taken from the entity as it
            // stands.
            db.AddInParameter(dbCommand, "qCRuleSetID", DbType.Int32, qCRuleSet.QCRuleSetID);

            if (qCRuleSet.QCRuleSetName == null)
            {
                db.AddInParameter(dbCommand, "qCRuleSetName", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "qCRuleSetName", DbType.String, qCRuleSet.QCRuleSetName);
            }

            return dbCommand;
        }

        /// <summary>
        /// Translates a parameter name from a database error into the matching property name
        /// through an explicit table that capitalizes the first letter; for example,
        /// 'lastUpdatedOn' gives 'LastUpdatedOn'. Matching is case-sensitive, so 'LastUpdatedOn'
        /// itself is not found.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            string mappedParameter;
            switch (dbParameter)
            {
                case "active":
                    mappedParameter = "Active";
                    break;
                case "createdBy":
                    mappedParameter = "CreatedBy";
                    break;
                case "createdOn":
                    mappedParameter = "CreatedOn";
                    break;
                case "departmentID":
                    mappedParameter = "DepartmentID";
                    break;
                case "flags":
                    mappedParameter = "Flags";
                    break;
                case "lastUpdatedBy":
                    mappedParameter = "LastUpdatedBy";
                    break;
                case "lastUpdatedOn":
                    mappedParameter = "LastUpdatedOn";
                    break;
                case "locationID":
                    mappedParameter = "LocationID";
                    break;
                case "qCRuleSetDescription":
                    mappedParameter = "QCRuleSetDescription";
                    break;
                case "qCRuleSetID":
                    mappedParameter = "QCRuleSetID";
                    break;
                case "qCRuleSetName":
                    mappedParameter = "QCRuleSetName";
                    break;
                default:
                    // An unknown name throws an ArgumentException whose message is just that name,
                    // with no resource text and no parameter name set.
                    throw new ArgumentException(dbParameter);
            }

            return mappedParameter;
        }
    }
}

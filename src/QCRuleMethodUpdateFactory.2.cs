/*
 * Builds the command that updates a QCRuleMethod through the UpdateQCRuleMethod stored procedure,
 * and maps that command's parameter names back to the entity's property names. For each nullable
 * property it checks for null and adds the parameter either with no value or with the property's
 * value, so the command always carries the same ten parameters in the same order. LocationID and
 * QCRuleMethodID are added without that check. The mapper matches names exactly as the command
 * spells them, so its cases must change together with the names used in ConstructUpdateCommand.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Construct the SqlCommand need to update a BusinessEntity object in the datasource (UpdateQCRuleMethod Stored Procedure)
    /// </summary>
    internal class QCRuleMethodUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<QCRuleMethod>
    {

        /// <summary>
        /// Construct a QCRuleMethodUpdateFactory object
        /// </summary>
        public QCRuleMethodUpdateFactory()
        {
        }

        /// <summary>
        /// Construct a SQL Update Command.
        /// </summary>
        /// <param name="db">the database object</param>
        /// <param name="qCRuleMethod">the qCRuleMethod object</param>
        /// <returns>DBCommand</returns>
        public DbCommand ConstructUpdateCommand(Database db, QCRuleMethod qCRuleMethod)
        {
            DbCommand cmd = db.GetStoredProcCommand("UpdateQCRuleMethod");

            // Both branches add the parameter, so it is never missing from the command; only the
            // value differs. For example, a null Active adds "active" with no value, while Active
            // true adds it with true.
            if (qCRuleMethod.Active == null)
            {
                db.AddInParameter(cmd, "active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(cmd, "active", DbType.Boolean, qCRuleMethod.Active);
            }

            // The string properties use the same test, so an empty string is sent as a value and
            // only null is sent without one.
            if (qCRuleMethod.CreatedBy == null)
            {
                db.AddInParameter(cmd, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "createdBy", DbType.String, qCRuleMethod.CreatedBy);
            }

            if (qCRuleMethod.CreatedOn == null)
            {
                db.AddInParameter(cmd, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "createdOn", DbType.DateTime, qCRuleMethod.CreatedOn);
            }

            if (qCRuleMethod.Flags == null)
            {
                db.AddInParameter(cmd, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "flags", DbType.Int32, qCRuleMethod.Flags);
            }

            if (qCRuleMethod.LastUpdatedBy == null)
            {
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, qCRuleMethod.LastUpdatedBy);
            }

            if (qCRuleMethod.LastUpdatedOn == null)
            {
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, qCRuleMethod.LastUpdatedOn);
            }

            // LocationID has no null branch, so whatever value the entity holds is sent as it is.
            db.AddInParameter(cmd, "locationID", DbType.Int32, qCRuleMethod.LocationID);

            // QCRuleMethodID is likewise passed directly, with no null branch.
            db.AddInParameter(cmd, "qCRuleMethodID", DbType.Int32, qCRuleMethod.QCRuleMethodID);

            if (qCRuleMethod.QCRuleMethodName == null)
            {
                db.AddInParameter(cmd, "qCRuleMethodName", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "qCRuleMethodName", DbType.String, qCRuleMethod.QCRuleMethodName);
            }

            // The parameter and the property are both spelled "sequance", and the mapper below
            // uses the same spelling, so renaming one means renaming all of them.
            if (qCRuleMethod.Sequance == null)
            {
                db.AddInParameter(cmd, "sequance", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "sequance", DbType.Int32, qCRuleMethod.Sequance);
            }


            // The command is returned without being executed; the caller runs it against db.
            return cmd;
        }

        #region IDbToBusinessEntityNameMapper Members
        /// <summary>
        /// Gets the Business Entity Name for the provided database field name
        /// </summary>
        /// <param name="dbParameter">The name of the database field</param>
        /// <returns>The correct business entity field name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The switch is case-sensitive, so "Active" or "QCRuleMethodID" would fall through to
            // the default and throw. Each case mirrors a parameter name added above; for example,
            // "qCRuleMethodName" maps to "QCRuleMethodName".
            switch (dbParameter)
            {
                case "active":
                    return "Active";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "flags":
                    return "Flags";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "locationID":
                    return "LocationID";
                case "qCRuleMethodID":
                    return "QCRuleMethodID";
                case "qCRuleMethodName":
                    return "QCRuleMethodName";
                case "sequance":
                    return "Sequance";
                default:
                    // Any name outside the ten parameters throws ArgumentException, with the
                    // InvalidParameterName resource as its message and the unknown name as its
                    // paramName.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}

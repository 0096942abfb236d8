/*
 * Builds the UpdateQCRuleMethod command from a QCRuleMethod and maps the procedure's parameter
 * names back to entity property names. Unlike the insert factory, it sends the key as an ordinary
 * input parameter that identifies the row to change, so the entity's QCRuleMethodID must already
 * be set. QCRuleMethodRepository.Save passes an instance both to the base Repository and, on
 * SqlException, to HandleSqlException as the name mapper.
 */
using System;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class QCRuleMethodUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<QCRuleMethod>
    {
        #region Factory Methods

        #region ConstructUpdateCommand

        public System.Data.Common.DbCommand ConstructUpdateCommand(Database db, QCRuleMethod qCRuleMethod)
        {
            // Every column is sent, including the unchanged audit columns, so the procedure
            // receives the full entity rather than only the changed fields.
            System.Data.Common.DbCommand cmd = db.GetStoredProcCommand("UpdateQCRuleMethod");
            // A null property is added with no value and a set one with its value, so every
            // parameter name is declared whichever properties are set; the same pattern repeats
            // for each nullable column below.
            if (qCRuleMethod.Active == null)
            {
                db.AddInParameter(cmd, "active", System.Data.DbType.Boolean);
            }
            else
            {
                db.AddInParameter(cmd, "active", System.Data.DbType.Boolean, qCRuleMethod.Active);
            }

            if (qCRuleMethod.CreatedBy == null)
            {
                db.AddInParameter(cmd, "createdBy", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "createdBy", System.Data.DbType.String, qCRuleMethod.CreatedBy);
            }

            if (qCRuleMethod.CreatedOn == null)
            {
                db.AddInParameter(cmd, "createdOn", System.Data.DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "createdOn", System.Data.DbType.DateTime, qCRuleMethod.CreatedOn);
            }

            if (qCRuleMethod.Flags == null)
            {
                db.AddInParameter(cmd, "flags", System.Data.DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "flags", System.Data.DbType.Int32, qCRuleMethod.Flags);
            }

            if (qCRuleMethod.LastUpdatedBy == null)
            {
                db.AddInParameter(cmd, "lastUpdatedBy", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "lastUpdatedBy", System.Data.DbType.String, qCRuleMethod.LastUpdatedBy);
            }

            if (qCRuleMethod.LastUpdatedOn == null)
            {
                db.AddInParameter(cmd, "lastUpdatedOn", System.Data.DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "lastUpdatedOn", System.Data.DbType.DateTime, qCRuleMethod.LastUpdatedOn);
            }

            // LocationID and the key are added directly, with no null branch.
            db.AddInParameter(cmd, "locationID", System.Data.DbType.Int32, qCRuleMethod.LocationID);
            // An input here, not an output as on insert. Its value selects the row, so an entity
            // whose key was never loaded or assigned targets whatever row has that number.
            db.AddInParameter(cmd, "qCRuleMethodID", System.Data.DbType.Int32, qCRuleMethod.QCRuleMethodID);
            if (qCRuleMethod.QCRuleMethodName == null)
            {
                db.AddInParameter(cmd, "qCRuleMethodName", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "qCRuleMethodName", System.Data.DbType.String, qCRuleMethod.QCRuleMethodName);
            }

            if (qCRuleMethod.Sequance == null)
            {
                db.AddInParameter(cmd, "sequance", System.Data.DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "sequance", System.Data.DbType.Int32, qCRuleMethod.Sequance);
            }

            return cmd;
        }

        #endregion
        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps the name of the db parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Includes qCRuleMethodID because the key is an input to this command. A validation
            // error naming it therefore becomes a RepositoryValidationException for
            // "QCRuleMethodID". Any name not listed throws ArgumentException from inside
            // HandleSqlException.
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
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion

        #endregion
    }
}

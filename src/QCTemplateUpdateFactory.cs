/*
 * Builds the UpdateQCTemplate command from a QCTemplate and maps the procedure's parameter names
 * back to QCTemplate property names. The repository's Save hands this factory to the base Save,
 * and if a SqlException comes back, to HandleSqlException, which uses the mapper to name the
 * property behind a validation error. The parameter set mirrors QCTemplateInsertFactory, except
 * that qCTemplateID is an ordinary input, so the key is sent in rather than read back.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using System.Globalization;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    internal class QCTemplateUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<QCTemplate>
    {
        #region Public Methods

        /// <summary>
        /// Each nullable property is added bare when it has no value and with its value otherwise.
        /// Example: a null LastUpdatedBy adds lastUpdatedBy with no value, while an Active of true
        /// adds active carrying true.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, QCTemplate qCTemplate)
        {
            DbCommand updateCommand = db.GetStoredProcCommand("UpdateQCTemplate");
            // Active, CreatedOn, Flags and LastUpdatedOn go through HasValue, and strings go
            // through a null test, so an empty string is still sent as a value.
            if (!qCTemplate.Active.HasValue)
            {
                db.AddInParameter(updateCommand, "active", System.Data.DbType.Boolean);
            }
            else
            {
                db.AddInParameter(updateCommand, "active", System.Data.DbType.Boolean, qCTemplate.Active);
            }
            
            if (null == qCTemplate.AnalysisCodes)
            {
                db.AddInParameter(updateCommand, "analysisCodes", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "analysisCodes", System.Data.DbType.String, 
                    qCTemplate.AnalysisCodes);
            }

            if (null == qCTemplate.Blank1STDCode)
            {
                db.AddInParameter(updateCommand, "blank1STDCode", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "blank1STDCode", System.Data.DbType.String, 
                    qCTemplate.Blank1STDCode);
            }

            // createdBy and createdOn are sent on update as well, taken from whatever the object
            // currently holds.
            if (null == qCTemplate.CreatedBy)
            {
                db.AddInParameter(updateCommand, "createdBy", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "createdBy", System.Data.DbType.String, 
                    qCTemplate.CreatedBy);
            }

            if (!qCTemplate.CreatedOn.HasValue)
            {
                db.AddInParameter(updateCommand, "createdOn", System.Data.DbType.DateTime);
            }
            else
            {
                db.AddInParameter(updateCommand, "createdOn", System.Data.DbType.DateTime, 
                    qCTemplate.CreatedOn);
            }

            if (null == qCTemplate.DigestCodes)
            {
                db.AddInParameter(updateCommand, "digestCodes", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "digestCodes", System.Data.DbType.String, 
                    qCTemplate.DigestCodes);
            }

            if (!qCTemplate.Flags.HasValue)
            {
                db.AddInParameter(updateCommand, "flags", System.Data.DbType.Int32);
            }
            else
            {
                db.AddInParameter(updateCommand, "flags", System.Data.DbType.Int32, qCTemplate.Flags);
            }

            if (null == qCTemplate.LastUpdatedBy)
            {
                db.AddInParameter(updateCommand, "lastUpdatedBy", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "lastUpdatedBy", System.Data.DbType.String, 
                    qCTemplate.LastUpdatedBy);
            }

            if (!qCTemplate.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(updateCommand, "lastUpdatedOn", System.Data.DbType.DateTime);
            }
            else
            {
                db.AddInParameter(updateCommand, "lastUpdatedOn", System.Data.DbType.DateTime, 
                    qCTemplate.LastUpdatedOn);
            }

            // locationID has no null branch and is passed straight from LocationID.
            db.AddInParameter(updateCommand, "locationID", System.Data.DbType.Int32, qCTemplate.LocationID);
            if (null == qCTemplate.QCTemplateDescription)
            {
                db.AddInParameter(updateCommand, "qCTemplateDescription", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "qCTemplateDescription", System.Data.DbType.String, 
                    qCTemplate.QCTemplateDescription);
            }

            // Unlike in the insert factory, qCTemplateID is an input here, and the object's
            // current QCTemplateID is sent exactly as it stands.
            db.AddInParameter(updateCommand, "qCTemplateID", System.Data.DbType.Int32, qCTemplate.QCTemplateID);

            if (null == qCTemplate.QCTemplateName)
            {
                db.AddInParameter(updateCommand, "qCTemplateName", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "qCTemplateName", System.Data.DbType.String, 
                    qCTemplate.QCTemplateName);
            }

            // The command is only built here; nothing in this class executes it.
            return updateCommand;
        }

        /// <summary>
        /// Maps all thirteen parameters of the update command, including qCTemplateID, which the
        /// insert mapper lacks. Example: a validation error reported as 'lastUpdatedOn:invalid'
        /// maps to 'LastUpdatedOn'.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "active")
            {
                return "Active";
            }
            if (dbParameter == "analysisCodes")
            {
                return "AnalysisCodes";
            }
            if (dbParameter == "blank1STDCode")
            {
                return "Blank1STDCode";
            }
            if (dbParameter == "createdBy")
            {
                return "CreatedBy";
            }
            if (dbParameter == "createdOn")
            {
                return "CreatedOn";
            }
            if (dbParameter == "digestCodes")
            {
                return "DigestCodes";
            }
            if (dbParameter == "flags")
            {
                return "Flags";
            }
            if (dbParameter == "lastUpdatedBy")
            {
                return "LastUpdatedBy";
            }
            if (dbParameter == "lastUpdatedOn")
            {
                return "LastUpdatedOn";
            }
            if (dbParameter == "locationID")
            {
                return "LocationID";
            }
            if (dbParameter == "qCTemplateDescription")
            {
                return "QCTemplateDescription";
            }
            if (dbParameter == "qCTemplateID")
            {
                return "QCTemplateID";
            }
            if (dbParameter == "qCTemplateName")
            {
                return "QCTemplateName";
            }
            
            
            // Any other name, including one that differs only in case, ends here. The name becomes
            // the exception's parameter name, and the InvalidParameterName resource supplies its
            // message.
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, 
                GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}

/*
 * Builds the InsertQCTemplate command from a QCTemplate, reads back the key the procedure
 * produces, and maps procedure parameter names to property names. The repository's Add passes this
 * factory to the base Add, and on a SqlException passes it to HandleSqlException, whose validation
 * branch looks names up in the mapper. ConstructInsertCommand registers qCTemplateID as an output
 * parameter. SetNewID reads that output from the same command, so it only yields the new key after
 * that command has run.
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

    internal sealed class QCTemplateInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<QCTemplate>
    {
        #region Public Methods

        /// <summary>
        /// Parameters follow one rule: a null property adds the parameter with no value, and
        /// otherwise its value is supplied. Example: with AnalysisCodes null and Flags 3,
        /// analysisCodes is added bare and flags carries 3.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, QCTemplate qCTemplate)
        {
            DbCommand insertCommand = db.GetStoredProcCommand("InsertQCTemplate");
            // Active, CreatedOn, Flags and LastUpdatedOn are nullable value types, so they are
            // tested with HasValue, while the string properties are tested against null.
            if (!qCTemplate.Active.HasValue)
            {
                db.AddInParameter(insertCommand, "active", System.Data.DbType.Boolean);
            }
            else
            {
                db.AddInParameter(insertCommand, "active", System.Data.DbType.Boolean, qCTemplate.Active);
            }
            
            // An empty string is not null, so it is sent as a value, not as a bare parameter.
            if (null == qCTemplate.AnalysisCodes)
            {
                db.AddInParameter(insertCommand, "analysisCodes", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "analysisCodes", System.Data.DbType.String, 
                    qCTemplate.AnalysisCodes);
            }

            if (null == qCTemplate.Blank1STDCode)
            {
                db.AddInParameter(insertCommand, "blank1STDCode", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "blank1STDCode", System.Data.DbType.String, 
                    qCTemplate.Blank1STDCode);
            }

            if (null == qCTemplate.CreatedBy)
            {
                db.AddInParameter(insertCommand, "createdBy", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "createdBy", System.Data.DbType.String, 
                    qCTemplate.CreatedBy);
            }

            if (!qCTemplate.CreatedOn.HasValue)
            {
                db.AddInParameter(insertCommand, "createdOn", System.Data.DbType.DateTime);
            }
            else
            {
                db.AddInParameter(insertCommand, "createdOn", System.Data.DbType.DateTime, qCTemplate.CreatedOn);
            }

            if (null == qCTemplate.DigestCodes)
            {
                db.AddInParameter(insertCommand, "digestCodes", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "digestCodes", System.Data.DbType.String, 
                    qCTemplate.DigestCodes);
            }

            if (!qCTemplate.Flags.HasValue)
            {
                db.AddInParameter(insertCommand, "flags", System.Data.DbType.Int32);
            }
            else
            {
                db.AddInParameter(insertCommand, "flags", System.Data.DbType.Int32, qCTemplate.Flags);
            }

            if (null == qCTemplate.LastUpdatedBy)
            {
                db.AddInParameter(insertCommand, "lastUpdatedBy", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "lastUpdatedBy", System.Data.DbType.String, 
                    qCTemplate.LastUpdatedBy);
            }

            if (!qCTemplate.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(insertCommand, "lastUpdatedOn", System.Data.DbType.DateTime);
            }
            else
            {
                db.AddInParameter(insertCommand, "lastUpdatedOn", System.Data.DbType.DateTime, 
                    qCTemplate.LastUpdatedOn);
            }

            // locationID is added directly from LocationID, without the null branch used for the
            // fields around it.
            db.AddInParameter(insertCommand, "locationID", System.Data.DbType.Int32, qCTemplate.LocationID);
            if (null == qCTemplate.QCTemplateDescription)
            {
                db.AddInParameter(insertCommand, "qCTemplateDescription", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "qCTemplateDescription", System.Data.DbType.String, 
                    qCTemplate.QCTemplateDescription);
            }

            // qCTemplateID is an output, not an input; whatever the procedure writes to it is what
            // SetNewID reads back.
            db.AddOutParameter(insertCommand, "qCTemplateID", System.Data.DbType.Int32, qCTemplate.QCTemplateID);

            if (null == qCTemplate.QCTemplateName)
            {
                db.AddInParameter(insertCommand, "qCTemplateName", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "qCTemplateName", System.Data.DbType.String, 
                    qCTemplate.QCTemplateName);
            }

            // This method only builds the command; nothing here executes it.
            return insertCommand;
        }

        /// <summary>
        /// Must be given the same DbCommand instance after it has executed. It overwrites
        /// QCTemplateID on the object passed in.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, QCTemplate qCTemplate)
        {
            // The direct cast to int requires a non-null integer, so a DBNull output value would
            // make it throw InvalidCastException.
            int id = (int)db.GetParameterValue(command, "qCTemplateID");
            qCTemplate.QCTemplateID = id;
        }

        /// <summary>
        /// Covers the twelve input parameters. qCTemplateID has no entry, so a validation error
        /// naming it ends in ArgumentException instead of a RepositoryValidationException. Example:
        /// 'createdOn' returns 'CreatedOn'.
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
            
            if (dbParameter == "qCTemplateName")
            {
                return "QCTemplateName";
            }
            
            // The comparison is ordinal and case-sensitive, and an unmatched name is passed as the
            // exception's parameter name.
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, 
                GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}

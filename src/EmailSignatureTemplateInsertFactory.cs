/*
 * Turns an EmailSignatureTemplate into a call to the InsertEmailSignatureTemplate stored procedure
 * and, after execution, copies the key generated by the database back onto the entity.
 * ConstructInsertCommand adds one input parameter per entity field plus an output parameter for
 * the new key. SetNewID reads that output value, so it is useful only after the command has been
 * executed. MapDbParameterToBusinessEntityProperty translates the procedure's parameter names into
 * entity property names, so the repository can attach a validation failure to the right property.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Builds the command object for inserting data into the database.
    /// </summary>
    internal sealed class EmailSignatureTemplateInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<EmailSignatureTemplate>
    {
        #region IInsertFactory<EmailSignatureTemplate> Members

        public DbCommand ConstructInsertCommand(Database db, EmailSignatureTemplate emailSignatureTemplate)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("InsertEmailSignatureTemplate");
           
            // Each nullable field follows the same pattern. A null property adds the parameter
            // through the overload without a value. Otherwise the property value is passed. Either
            // way, the parameter is always present on the command.
            if (emailSignatureTemplate.SignatureName == null)
            {
                db.AddInParameter(dbCommand, "signatureName", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "signatureName", DbType.String, emailSignatureTemplate.SignatureName);
            }

            if (emailSignatureTemplate.SignatureBody == null)
            {
                db.AddInParameter(dbCommand, "signatureBody", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "signatureBody", DbType.String, emailSignatureTemplate.SignatureBody);
            }

            // DivisionID has no null branch, unlike the other fields, and is sent as a 16-bit
            // integer, so its value must fit the Int16 range of -32768 to 32767.
            db.AddInParameter(dbCommand, "divisionID", DbType.Int16, emailSignatureTemplate.DivisionID);
           
            if (emailSignatureTemplate.BelongTo == null)
            {
                db.AddInParameter(dbCommand, "belongTo", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "belongTo", DbType.String, emailSignatureTemplate.BelongTo);
            }

            if (emailSignatureTemplate.RecordID == null)
            {
                db.AddInParameter(dbCommand, "recordID", DbType.String);
            }
            else
            {
                // RecordID is sent as text for this entity; the reader factory reads it back with
                // GetString.
                db.AddInParameter(dbCommand, "recordID", DbType.String, emailSignatureTemplate.RecordID);
            }

            if (emailSignatureTemplate.Flags == null)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, emailSignatureTemplate.Flags);
            }

            if (emailSignatureTemplate.CreatedOn == null)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, emailSignatureTemplate.CreatedOn);
            }

            if (emailSignatureTemplate.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, emailSignatureTemplate.CreatedBy);
            }

            if (emailSignatureTemplate.LastUpdatedOn == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, emailSignatureTemplate.LastUpdatedOn);
            }

            if (emailSignatureTemplate.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, emailSignatureTemplate.LastUpdatedBy);
            }

            // The output parameter has size 4, the byte width of an Int32; the stored procedure
            // writes the generated key into it.
            db.AddOutParameter(dbCommand, "emailSignatureTemplateID", DbType.Int32, 4);
            return dbCommand;
        }

        public void SetNewID(Database db, DbCommand command, EmailSignatureTemplate emailSignatureTemplate)
        {
            // Reads the output parameter after the insert has run and unboxes it to int. A DBNull
            // value here makes the cast throw InvalidCastException.
            int newID = (int)db.GetParameterValue(command, "EmailSignatureTemplateID");
            emailSignatureTemplate.EmailSignatureTemplateID = newID;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matching is case-sensitive against the procedure's parameter names. For example,
            // "signatureName" returns "SignatureName", while "SignatureName" falls through to the
            // ArgumentException.
            switch (dbParameter)
            {
                case "emailSignatureTemplateID": return "EmailSignatureTemplateID";
                case "signatureName": return "SignatureName";
                case "signatureBody": return "SignatureBody";
                case "divisionID": return "DivisionID";
                case "belongTo": return "BelongTo";
                case "recordID": return "RecordID";
                case "flags": return "Flags";
                case "createdOn": return "CreatedOn";
                case "createdBy": return "CreatedBy";
                case "lastUpdatedOn": return "LastUpdatedOn";
                case "lastUpdatedBy": return "LastUpdatedBy";
                // The formatted resource text becomes the message, and the unmatched name is
                // passed as the exception's parameter name.
                default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}

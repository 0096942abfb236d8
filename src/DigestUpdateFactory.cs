/*
 * Turns a Digest entity into an UpdateDigest stored-procedure command and maps the procedure's
 * parameter names back to Digest property names. DigestRepository.Save creates one instance,
 * passes it to the base Save with the entity, and on an SqlException hands the same instance to
 * HandleSqlException as the mapper. The parameter list and the mapping table use the same
 * twenty-three names as DigestInsertFactory. A parameter added here without a matching case means
 * an error naming it surfaces as an ArgumentException instead of a validation exception.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class DigestUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<Digest>
    {
        #region IUpdateFactory<Digest> Members

        /// <summary>
        /// Sends every property of the entity, not only changed ones, so the procedure receives the
        /// full current state of the digest.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, Digest digest)
        {
            // The command is only built here, not executed.
            DbCommand updateCommand = db.GetStoredProcCommand("UpdateDigest");

            // An empty nullable uses the overload with no value argument, so the parameter is
            // still declared under its name and type. A present value is passed as is; for
            // example, CatchWeight = 2.5 becomes catchWeight Decimal 2.5.
            if (digest.Active.HasValue == false)
                db.AddInParameter(updateCommand, "active", System.Data.DbType.Boolean);
            else
                db.AddInParameter(updateCommand, "active", System.Data.DbType.Boolean, digest.Active);

            if (digest.CatchWeight.HasValue == false)
                db.AddInParameter(updateCommand, "catchWeight", System.Data.DbType.Decimal);
            else
                db.AddInParameter(updateCommand, "catchWeight", System.Data.DbType.Decimal, digest.CatchWeight);

            // Strings are tested against null only; an empty string is sent as an empty value.
            if (digest.CreatedBy == null)
                db.AddInParameter(updateCommand, "createdBy", System.Data.DbType.String);
            else
                db.AddInParameter(updateCommand, "createdBy", System.Data.DbType.String, digest.CreatedBy);

            // createdOn and createdBy are sent on update as well; whatever the entity holds,
            // including no value, is passed on.
            if (digest.CreatedOn.HasValue == false)
                db.AddInParameter(updateCommand, "createdOn", System.Data.DbType.DateTime);
            else
                db.AddInParameter(updateCommand, "createdOn", System.Data.DbType.DateTime, digest.CreatedOn);

            if (digest.Description == null)
                db.AddInParameter(updateCommand, "description", System.Data.DbType.String);
            else
                db.AddInParameter(updateCommand, "description", System.Data.DbType.String, digest.Description);

            // digestCode is sent like any other property, including when it is null.
            if (digest.DigestCode == null)
                db.AddInParameter(updateCommand, "digestCode", System.Data.DbType.String);
            else
                db.AddInParameter(updateCommand, "digestCode", System.Data.DbType.String, digest.DigestCode);

            if (digest.DigestName == null)
                db.AddInParameter(updateCommand, "digestName", System.Data.DbType.String);
            else
                db.AddInParameter(updateCommand, "digestName", System.Data.DbType.String, digest.DigestName);

            // digestTypeID has no null branch and always takes the entity's value.
            db.AddInParameter(updateCommand, "digestTypeID", System.Data.DbType.Int32, digest.DigestTypeID);

            if (digest.Flags.HasValue == false)
                db.AddInParameter(updateCommand, "flags", System.Data.DbType.Int32);
            else
                db.AddInParameter(updateCommand, "flags", System.Data.DbType.Int32, digest.Flags);

            if (digest.LastUpdatedBy == null)
                db.AddInParameter(updateCommand, "lastUpdatedBy", System.Data.DbType.String);
            else
                db.AddInParameter(updateCommand, "lastUpdatedBy", System.Data.DbType.String, digest.LastUpdatedBy);

            // lastUpdatedOn comes only from the entity; nothing here stamps the current time, so
            // the caller sets it before Save.
            if (digest.LastUpdatedOn.HasValue == false)
                db.AddInParameter(updateCommand, "lastUpdatedOn", System.Data.DbType.DateTime);
            else
                db.AddInParameter(updateCommand, "lastUpdatedOn", System.Data.DbType.DateTime, digest.LastUpdatedOn);

            // locationID, like digestTypeID, is always sent from the entity without a test.
            db.AddInParameter(updateCommand, "locationID", System.Data.DbType.Int32, digest.LocationID);

            if (digest.ReportTemplateID.HasValue == false)
                db.AddInParameter(updateCommand, "reportTemplateID", System.Data.DbType.Int32);
            else
                db.AddInParameter(updateCommand, "reportTemplateID", System.Data.DbType.Int32, digest.ReportTemplateID);

            if (digest.SamplePerCell.HasValue == false)
                db.AddInParameter(updateCommand, "samplePerCell", System.Data.DbType.Int32);
            else
                db.AddInParameter(updateCommand, "samplePerCell", System.Data.DbType.Int32, digest.SamplePerCell);

            if (digest.SamplePerPage.HasValue == false)
                db.AddInParameter(updateCommand, "samplePerPage", System.Data.DbType.Int32);
            else
                db.AddInParameter(updateCommand, "samplePerPage", System.Data.DbType.Int32, digest.SamplePerPage);

            if (digest.MinCatchWeight.HasValue == false)
                db.AddInParameter(updateCommand, "minCatchWeight", System.Data.DbType.Decimal);
            else
                db.AddInParameter(updateCommand, "minCatchWeight", System.Data.DbType.Decimal, digest.MinCatchWeight);

            if (digest.MaxCatchWeight.HasValue == false)
                db.AddInParameter(updateCommand, "maxCatchWeight", System.Data.DbType.Decimal);
            else
                db.AddInParameter(updateCommand, "maxCatchWeight", System.Data.DbType.Decimal, digest.MaxCatchWeight);

            if (digest.CommonName == null)
                db.AddInParameter(updateCommand, "commonName", System.Data.DbType.String);
            else
                db.AddInParameter(updateCommand, "commonName", System.Data.DbType.String, digest.CommonName);

            if (digest.LabelAbbr == null)
                db.AddInParameter(updateCommand, "labelAbbr", System.Data.DbType.String);
            else
                db.AddInParameter(updateCommand, "labelAbbr", System.Data.DbType.String, digest.LabelAbbr);

            if (digest.ASMethod == null)
                db.AddInParameter(updateCommand, "asMethod", System.Data.DbType.String);
            else
                db.AddInParameter(updateCommand, "asMethod", System.Data.DbType.String, digest.ASMethod);

            if (digest.CLTReportHeader == null)
                db.AddInParameter(updateCommand, "cltReportHeader", System.Data.DbType.String);
            else
                db.AddInParameter(updateCommand, "cltReportHeader", System.Data.DbType.String, digest.CLTReportHeader);

            if (digest.BatchLink == null)
                db.AddInParameter(updateCommand, "batchLink", System.Data.DbType.String);
            else
                db.AddInParameter(updateCommand, "batchLink", System.Data.DbType.String, digest.BatchLink);

            // divisionID uses DbType.Int16, the one 16-bit integer parameter in the command.
            if (digest.DivisionID.HasValue == false)
                db.AddInParameter(updateCommand, "divisionID", System.Data.DbType.Int16);
            else
                db.AddInParameter(updateCommand, "divisionID", System.Data.DbType.Int16, digest.DivisionID);

            // Returned unexecuted; exceptions from running it are caught in DigestRepository.Save.
            return updateCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matches exactly and case-sensitively the name HandleSqlException takes from the
            // error message before its first colon. The result becomes the property of the
            // RepositoryValidationException; for example, lastUpdatedOn gives LastUpdatedOn.
            switch (dbParameter)
            {
                case "active":
                    return "Active";
                case "catchWeight":
                    return "CatchWeight";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "description":
                    return "Description";
                case "digestCode":
                    return "DigestCode";
                case "digestName":
                    return "DigestName";
                case "digestTypeID":
                    return "DigestTypeID";
                case "flags":
                    return "Flags";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "locationID":
                    return "LocationID";
                case "reportTemplateID":
                    return "ReportTemplateID";
                case "samplePerCell":
                    return "SamplePerCell";
                case "samplePerPage":
                    return "SamplePerPage";
                case "minCatchWeight":
                    return "MinCatchWeight";
                case "maxCatchWeight":
                    return "MaxCatchWeight";
                case "commonName":
                    return "CommonName";
                case "labelAbbr":
                    return "LabelAbbr";
                // asMethod maps to ASMethod and cltReportHeader to CLTReportHeader, with the
                // leading letters upper-cased as a block rather than only the first.
                case "asMethod":
                    return "ASMethod";
                case "cltReportHeader":
                    return "CLTReportHeader";
                case "batchLink":
                    return "BatchLink";
                case "divisionID":
                    return "DivisionID";
                // Unknown or null names throw an ArgumentException with the unmatched name as the
                // parameter name. When called from HandleSqlException, this exception escapes in
                // place of the validation exception.
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}

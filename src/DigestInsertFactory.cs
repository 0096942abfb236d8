/*
 * Turns a Digest entity into an InsertDigest stored-procedure command and translates the
 * procedure's camel-case parameter names back to Digest property names. DigestRepository.Add
 * creates one instance and hands it to the base Add together with the entity. If SQL Server raises
 * an error, the same instance serves as the name mapper, so the parameters added in
 * ConstructInsertCommand and the cases in MapDbParameterToBusinessEntityProperty stay paired name
 * for name. SetNewID is empty, so the insert writes nothing back into the entity.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class DigestInsertFactory
        : IDbToBusinessEntityNameMapper, IInsertFactory<Digest>
    {


        #region IInsertFactory Members

        /// <summary>
        /// Adds one input parameter per Digest property, twenty-three in all, each named in camel
        /// case after its property. Every property except digestTypeID and locationID follows the
        /// same two-branch pattern; those two are added straight from the entity.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, Digest digest)
        {
            // GetStoredProcCommand only prepares a stored-procedure command; nothing is executed
            // in this class.
            DbCommand insertCommand = db.GetStoredProcCommand("InsertDigest");

            // When the entity has no value, the overload without a value argument is used, so the
            // parameter is still declared under its name and type but carries no value from the
            // entity. When a value is present, it is passed through. Example: Active = true adds
            // active as Boolean true, while Active = null adds active with no value.
            if (digest.Active.HasValue == false)
                db.AddInParameter(insertCommand, "active", System.Data.DbType.Boolean);
            else
                db.AddInParameter(insertCommand, "active", System.Data.DbType.Boolean, digest.Active);

            if (digest.CatchWeight.HasValue == false)
                db.AddInParameter(insertCommand, "catchWeight", System.Data.DbType.Decimal);
            else
                db.AddInParameter(insertCommand, "catchWeight", System.Data.DbType.Decimal, digest.CatchWeight);

            // Reference-typed properties such as CreatedBy use a null check instead of HasValue.
            // An empty string is not null and is sent as given.
            if (digest.CreatedBy == null)
                db.AddInParameter(insertCommand, "createdBy", System.Data.DbType.String);
            else
                db.AddInParameter(insertCommand, "createdBy", System.Data.DbType.String, digest.CreatedBy);

            if (digest.CreatedOn.HasValue == false)
                db.AddInParameter(insertCommand, "createdOn", System.Data.DbType.DateTime);
            else
                db.AddInParameter(insertCommand, "createdOn", System.Data.DbType.DateTime, digest.CreatedOn);

            if (digest.Description == null)
                db.AddInParameter(insertCommand, "description", System.Data.DbType.String);
            else
                db.AddInParameter(insertCommand, "description", System.Data.DbType.String, digest.Description);

            if (digest.DigestCode == null)
                db.AddInParameter(insertCommand, "digestCode", System.Data.DbType.String);
            else
                db.AddInParameter(insertCommand, "digestCode", System.Data.DbType.String, digest.DigestCode);

            if (digest.DigestName == null)
                db.AddInParameter(insertCommand, "digestName", System.Data.DbType.String);
            else
                db.AddInParameter(insertCommand, "digestName", System.Data.DbType.String, digest.DigestName);

            // DigestTypeID is added without any null test, so whatever the entity holds is sent as
            // an Int32 parameter.
            db.AddInParameter(insertCommand, "digestTypeID", System.Data.DbType.Int32, digest.DigestTypeID);

            if (digest.Flags.HasValue == false)
                db.AddInParameter(insertCommand, "flags", System.Data.DbType.Int32);
            else
                db.AddInParameter(insertCommand, "flags", System.Data.DbType.Int32, digest.Flags);

            if (digest.LastUpdatedBy == null)
                db.AddInParameter(insertCommand, "lastUpdatedBy", System.Data.DbType.String);
            else
                db.AddInParameter(insertCommand, "lastUpdatedBy", System.Data.DbType.String, digest.LastUpdatedBy);

            if (digest.LastUpdatedOn.HasValue == false)
                db.AddInParameter(insertCommand, "lastUpdatedOn", System.Data.DbType.DateTime);
            else
                db.AddInParameter(insertCommand, "lastUpdatedOn", System.Data.DbType.DateTime, digest.LastUpdatedOn);

            // Like digestTypeID, locationID always takes the entity's value directly.
            db.AddInParameter(insertCommand, "locationID", System.Data.DbType.Int32, digest.LocationID);

            if (digest.ReportTemplateID.HasValue == false)
                db.AddInParameter(insertCommand, "reportTemplateID", System.Data.DbType.Int32);
            else
                db.AddInParameter(insertCommand, "reportTemplateID", System.Data.DbType.Int32, digest.ReportTemplateID);

            if (digest.SamplePerCell.HasValue == false)
                db.AddInParameter(insertCommand, "samplePerCell", System.Data.DbType.Int32);
            else
                db.AddInParameter(insertCommand, "samplePerCell", System.Data.DbType.Int32, digest.SamplePerCell);

            if (digest.SamplePerPage.HasValue == false)
                db.AddInParameter(insertCommand, "samplePerPage", System.Data.DbType.Int32);
            else
                db.AddInParameter(insertCommand, "samplePerPage", System.Data.DbType.Int32, digest.SamplePerPage);

            if (digest.MinCatchWeight.HasValue == false)
                db.AddInParameter(insertCommand, "minCatchWeight", System.Data.DbType.Decimal);
            else
                db.AddInParameter(insertCommand, "minCatchWeight", System.Data.DbType.Decimal, digest.MinCatchWeight);

            if (digest.MaxCatchWeight.HasValue == false)
                db.AddInParameter(insertCommand, "maxCatchWeight", System.Data.DbType.Decimal);
            else
                db.AddInParameter(insertCommand, "maxCatchWeight", System.Data.DbType.Decimal, digest.MaxCatchWeight);

            if (digest.CommonName == null)
                db.AddInParameter(insertCommand, "commonName", System.Data.DbType.String);
            else
                db.AddInParameter(insertCommand, "commonName", System.Data.DbType.String, digest.CommonName);

            if (digest.LabelAbbr == null)
                db.AddInParameter(insertCommand, "labelAbbr", System.Data.DbType.String);
            else
                db.AddInParameter(insertCommand, "labelAbbr", System.Data.DbType.String, digest.LabelAbbr);

            if (digest.ASMethod == null)
                db.AddInParameter(insertCommand, "asMethod", System.Data.DbType.String);
            else
                db.AddInParameter(insertCommand, "asMethod", System.Data.DbType.String, digest.ASMethod);

            if (digest.CLTReportHeader == null)
                db.AddInParameter(insertCommand, "cltReportHeader", System.Data.DbType.String);
            else
                db.AddInParameter(insertCommand, "cltReportHeader", System.Data.DbType.String, digest.CLTReportHeader);

            if (digest.BatchLink == null)
                db.AddInParameter(insertCommand, "batchLink", System.Data.DbType.String);
            else
                db.AddInParameter(insertCommand, "batchLink", System.Data.DbType.String, digest.BatchLink);

            // divisionID is declared Int16 rather than the Int32 used for the other ID parameters;
            // DigestRepository.GetDigestSearch likewise takes the division as a short.
            if (digest.DivisionID.HasValue == false)
                db.AddInParameter(insertCommand, "divisionID", System.Data.DbType.Int16);
            else
                db.AddInParameter(insertCommand, "divisionID", System.Data.DbType.Int16, digest.DivisionID);

            // The command is returned unexecuted; running it, and any SqlException from it, is
            // left to the caller.
            return insertCommand;
        }

        /// <summary>
        /// Reads nothing from command and leaves digest unchanged, so after an insert the entity
        /// holds only the values it was sent with.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, Digest digest)
        {
            // nothing to do
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Translates a parameter name reported in a procedure error into the Digest property name
        /// used in validation errors.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Each case reverses one parameter added in ConstructInsertCommand. The match is exact
            // and case-sensitive, and it returns the property name, for example catchWeight gives
            // CatchWeight.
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
                // The property is ASMethod, not a simple capitalisation of asMethod;
                // cltReportHeader to CLTReportHeader follows the same pattern.
                case "asMethod":
                    return "ASMethod";
                case "cltReportHeader":
                    return "CLTReportHeader";
                case "batchLink":
                    return "BatchLink";
                case "divisionID":
                    return "DivisionID";
                default:
                    // Any name not listed, including null, throws an ArgumentException whose
                    // parameter name is the unmatched string. When this is called from
                    // HandleSqlException, that ArgumentException escapes in place of the
                    // validation exception.
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}

/*
 * Turns a Spec into an UpdateSpec stored-procedure command with sixteen input parameters, one per
 * Spec field, and maps each camel-cased parameter name back to its Pascal-cased property.
 * ConstructUpdateCommand binds specID directly and checks each of the other fifteen fields for
 * null first. A null field is added through the AddInParameter overload that takes no value, and a
 * non-null one through the overload that carries it. The mapper's sixteen cases match those
 * parameter names exactly.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class SpecUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<Spec>
    {
        #region IUpdateFactory<Spec> Members

        /// <summary>
        /// specID is bound unconditionally. Because spec is dereferenced at once, a null Spec
        /// throws at the first property read, before any parameter is added.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, Spec spec)
        {
            DbCommand cmd = db.GetStoredProcCommand("UpdateSpec");

            db.AddInParameter(cmd, "specID", DbType.Int32, spec.SpecID);

            // The same null test serves both string fields and nullable value fields. For example,
            // a Spec with SpecName null and StatusID 3 gets specName added with no value and
            // statusID added with the value 3.
            if (spec.VersionNo == null)
            {
                db.AddInParameter(cmd, "versionNo", DbType.String);
            }
            else
            {
             db.AddInParameter(cmd, "versionNo", DbType.String, spec.VersionNo);
            }

            // Both branches of each test use the same name and DbType, so only the presence of a
            // value differs between them. Keep the pair in step when changing a field's type.
            if (spec.SpecName == null)
            {
                db.AddInParameter(cmd, "specName", DbType.String);
            }
            else
            {
             db.AddInParameter(cmd, "specName", DbType.String, spec.SpecName);
            }

            if (spec.SpecDescription == null)
            {
                db.AddInParameter(cmd, "specDescription", DbType.String);
            }
            else
            {
             db.AddInParameter(cmd, "specDescription", DbType.String, spec.SpecDescription);
            }

            if (spec.StatusID == null)
            {
                db.AddInParameter(cmd, "statusID", DbType.Int32);
            }
            else
            {
             db.AddInParameter(cmd, "statusID", DbType.Int32, spec.StatusID);
            }

            if (spec.ParentSpecID == null)
            {
                db.AddInParameter(cmd, "parentSpecID", DbType.Int32);
            }
            else
            {
             db.AddInParameter(cmd, "parentSpecID", DbType.Int32, spec.ParentSpecID);
            }

            if (spec.Source == null)
            {
                db.AddInParameter(cmd, "source", DbType.String);
            }
            else
            {
             db.AddInParameter(cmd, "source", DbType.String, spec.Source);
            }

            if (spec.ApprovedBy == null)
            {
                db.AddInParameter(cmd, "approvedBy", DbType.String);
            }
            else
            {
             db.AddInParameter(cmd, "approvedBy", DbType.String, spec.ApprovedBy);
            }

            if (spec.ApprovedOn == null)
            {
                db.AddInParameter(cmd, "approvedOn", DbType.DateTime);
            }
            else
            {
             db.AddInParameter(cmd, "approvedOn", DbType.DateTime, spec.ApprovedOn);
            }

            if (spec.Flags == null)
            {
                db.AddInParameter(cmd, "flags", DbType.Int32);
            }
            else
            {
             db.AddInParameter(cmd, "flags", DbType.Int32, spec.Flags);
            }

            if (spec.CreatedBy == null)
            {
                db.AddInParameter(cmd, "createdBy", DbType.String);
            }
            else
            {
             db.AddInParameter(cmd, "createdBy", DbType.String, spec.CreatedBy);
            }

            if (spec.CreatedOn == null)
            {
                db.AddInParameter(cmd, "createdOn", DbType.DateTime);
            }
            else
            {
             db.AddInParameter(cmd, "createdOn", DbType.DateTime, spec.CreatedOn);
            }

            if (spec.LastUpdatedBy == null)
            {
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
            }
            else
            {
             db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, spec.LastUpdatedBy);
            }

            if (spec.LastUpdatedOn == null)
            {
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
             db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, spec.LastUpdatedOn);
            }

            if (spec.LocationID == null)
            {
                db.AddInParameter(cmd, "locationID", DbType.Int32);
            }
            else
            {
             db.AddInParameter(cmd, "locationID", DbType.Int32, spec.LocationID);
            }

            // divisionID is the one Int16 parameter; every other ID here is Int32.
            // UpdateManySpecsFactory reads DivisionID with GetInt16, so both directions treat it
            // as a 16-bit value.
            if (spec.DivisionID == null)
            {
                db.AddInParameter(cmd, "divisionID", DbType.Int16);
            }
            else
            {
             db.AddInParameter(cmd, "divisionID", DbType.Int16, spec.DivisionID);
            }

            // The command is returned without being run. This factory opens no connection and
            // reads no result.
            return cmd;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Inverts the parameter naming by switching on the exact camel-cased name. For example,
        /// "approvedOn" returns "ApprovedOn", while an unknown or differently cased name such as
        /// "SpecID" reaches the default and throws an ArgumentException built from the shared
        /// InvalidParameterName resource.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "specID":
                    return "SpecID";
                case "versionNo":
                    return "VersionNo";
                case "specName":
                    return "SpecName";
                case "specDescription":
                    return "SpecDescription";
                case "statusID":
                    return "StatusID";
                case "parentSpecID":
                    return "ParentSpecID";
                case "source":
                    return "Source";
                case "approvedBy":
                    return "ApprovedBy";
                case "approvedOn":
                    return "ApprovedOn";
                case "flags":
                    return "Flags";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "locationID":
                    return "LocationID";
                case "divisionID":
                    return "DivisionID";
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion

    }
}

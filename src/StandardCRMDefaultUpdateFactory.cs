/*
 * Builds the UpdateStandardCRMDefault stored-procedure command from a StandardCRMDefault entity,
 * adding 25 input parameters. For every field except the key, a null property adds its parameter
 * through the AddInParameter overload that takes no value, and a non-null property adds it with
 * its value. The key StandardCRMDefaultID is always added with its value.
 * StandardCRMDefaultRepository.Save hands this factory to the inherited Save and, on a
 * SqlException, passes it to HandleSqlException as the mapper, which is where
 * MapDbParameterToBusinessEntityProperty is called.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Keeps no state and implements both the update-command and the name-mapper interfaces, so the
    /// repository can use one instance for both roles.
    /// </summary>
    internal class StandardCRMDefaultUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<StandardCRMDefault>
    {
        /// <summary>
        /// standardCRMDefault must not be null, because its properties are read directly. Each
        /// parameter name added here must also appear as a case in the mapper below.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, StandardCRMDefault standardCRMDefault)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateStandardCRMDefault");
            // The null test selects the overload without a value, so the parameter is declared
            // with its DbType but no value is set. What the procedure then does with it is decided
            // on the database side.
            if (standardCRMDefault.CertifiedSTDDEV == null)
            {
                db.AddInParameter(dbCommand, "certifiedSTDDEV", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "certifiedSTDDEV", DbType.String, standardCRMDefault.CertifiedSTDDEV);
            }
            // Declared as DbType.String, as are the other measurement fields such as LCL, UCL,
            // STDError and Repeatability.
            if (standardCRMDefault.CertifiedValue == null)
            {
                db.AddInParameter(dbCommand, "certifiedValue", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "certifiedValue", DbType.String, standardCRMDefault.CertifiedValue);
            }
            // Only null takes the value-less branch; a value of 0 passes the test and is sent as
            // 0.
            if (standardCRMDefault.CertifiedValueUnitID == null)
            {
                db.AddInParameter(dbCommand, "certifiedValueUnitID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "certifiedValueUnitID", DbType.Int32, standardCRMDefault.CertifiedValueUnitID);
            }
            // createdBy and createdOn are sent on update as well, since the command makes no
            // distinction between creation fields and update fields.
            if (standardCRMDefault.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, standardCRMDefault.CreatedBy);
            }
            if (standardCRMDefault.CreatedOn == null)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, standardCRMDefault.CreatedOn);
            }
            // An empty DigestCode string is not null, so it is sent as an empty-string value
            // rather than through the value-less branch.
            if (standardCRMDefault.DigestCode == null)
            {
                db.AddInParameter(dbCommand, "digestCode", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "digestCode", DbType.String, standardCRMDefault.DigestCode);
            }
            if (standardCRMDefault.ElementSymbol == null)
            {
                db.AddInParameter(dbCommand, "elementSymbol", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "elementSymbol", DbType.String, standardCRMDefault.ElementSymbol);
            }
            // This parameter is lastUpdateBy, while the date parameter is lastUpdatedOn. The
            // mapper lists both spellings exactly as they are used here.
            if (standardCRMDefault.LastUpdateBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdateBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdateBy", DbType.String, standardCRMDefault.LastUpdateBy);
            }
            if (standardCRMDefault.LastUpdatedOn == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, standardCRMDefault.LastUpdatedOn);
            }
            // Parameter names keep the property's letters with only the first one lowered, so LCL
            // becomes lCL, and PTR, TPI and AD become pTR, tPI and aD. The mapper matches that
            // exact casing.
            if (standardCRMDefault.LCL == null)
            {
                db.AddInParameter(dbCommand, "lCL", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lCL", DbType.String, standardCRMDefault.LCL);
            }
            // The key is added unconditionally with its value; it is the only parameter without a
            // null branch.
            db.AddInParameter(dbCommand, "standardCRMDefaultID", DbType.Int32, standardCRMDefault.StandardCRMDefaultID);
            if (standardCRMDefault.StandardID == null)
            {
                db.AddInParameter(dbCommand, "standardID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "standardID", DbType.Int32, standardCRMDefault.StandardID);
            }
            if (standardCRMDefault.UCL == null)
            {
                db.AddInParameter(dbCommand, "uCL", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "uCL", DbType.String, standardCRMDefault.UCL);
            }
            if (standardCRMDefault.UnCertifiedValue == null)
            {
                db.AddInParameter(dbCommand, "unCertifiedValue", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "unCertifiedValue", DbType.String, standardCRMDefault.UnCertifiedValue);
            }
            if (standardCRMDefault.UnCertifiedValueUnitID == null)
            {
                db.AddInParameter(dbCommand, "unCertifiedValueUnitID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "unCertifiedValueUnitID", DbType.Int32, standardCRMDefault.UnCertifiedValueUnitID);
            }
            // precissionType follows the property's own spelling, PrecissionType. Renaming either
            // side means updating the mapper case as well.
            if (standardCRMDefault.PrecissionType == null)
            {
                db.AddInParameter(dbCommand, "precissionType", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "precissionType", DbType.String, standardCRMDefault.PrecissionType);
            }
            if (standardCRMDefault.CertifiedCount == null)
            {
                db.AddInParameter(dbCommand, "certifiedCount", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "certifiedCount", DbType.Int32, standardCRMDefault.CertifiedCount);
            }
            // This parameter is named "STDError"; the mapper below accepts both "STDError" and
            // "stdError".
            if (standardCRMDefault.STDError == null)
            {
                db.AddInParameter(dbCommand, "STDError", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "STDError", DbType.String, standardCRMDefault.STDError);
            }
            // The remaining fields down to normalityAssessment follow the same null-or-value
            // pattern, all as DbType.String.
            if (standardCRMDefault.TestMethodR == null)
            {
                db.AddInParameter(dbCommand, "testMethodR", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "testMethodR", DbType.String, standardCRMDefault.TestMethodR);
            }
            if (standardCRMDefault.Repeatability == null)
            {
                db.AddInParameter(dbCommand, "repeatability", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "repeatability", DbType.String, standardCRMDefault.Repeatability);
            }
            if (standardCRMDefault.PTR == null)
            {
                db.AddInParameter(dbCommand, "pTR", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "pTR", DbType.String, standardCRMDefault.PTR);
            }
            if (standardCRMDefault.TPI == null)
            {
                db.AddInParameter(dbCommand, "tPI", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "tPI", DbType.String, standardCRMDefault.TPI);
            }
            if (standardCRMDefault.AD == null)
            {
                db.AddInParameter(dbCommand, "aD", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "aD", DbType.String, standardCRMDefault.AD);
            }
            if (standardCRMDefault.PrecisionPerformance == null)
            {
                db.AddInParameter(dbCommand, "precisionPerformance", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "precisionPerformance", DbType.String, standardCRMDefault.PrecisionPerformance);
            }
            if (standardCRMDefault.NormalityAssessment == null)
            {
                db.AddInParameter(dbCommand, "normalityAssessment", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "normalityAssessment", DbType.String, standardCRMDefault.NormalityAssessment);
            }
            // The command is returned without being executed; running it is left to the caller.
            return dbCommand;
        }

        /// <summary>
        /// Turns the parameter name from a SQL validation message into the entity property name.
        /// HandleSqlException calls it with the text before the first colon of the message.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matching is exact and case-sensitive: "lCL" maps to "LCL", but "LCL" or "lcl" falls
            // through to the throw.
            switch (dbParameter)
            {
                case "certifiedSTDDEV":
                    return "CertifiedSTDDEV";
                case "certifiedValue":
                    return "CertifiedValue";
                case "certifiedValueUnitID":
                    return "CertifiedValueUnitID";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "digestCode":
                    return "DigestCode";
                case "elementSymbol":
                    return "ElementSymbol";
                case "lastUpdateBy":
                    return "LastUpdateBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "lCL":
                    return "LCL";
                // The key parameter is listed too, so an error that names standardCRMDefaultID
                // maps to StandardCRMDefaultID.
                case "standardCRMDefaultID":
                    return "StandardCRMDefaultID";
                case "standardID":
                    return "StandardID";
                case "uCL":
                    return "UCL";
                case "unCertifiedValue":
                    return "UnCertifiedValue";
                case "unCertifiedValueUnitID":
                    return "UnCertifiedValueUnitID";
                case "precissionType":
                    return "PrecissionType";
                case "certifiedCount":
                    return "CertifiedCount";
                // "stdError" follows the first-letter-lowered pattern of the other cases, even
                // though the command itself declares the upper-case name.
                case "stdError":
                    return "STDError";
                case "testMethodR":
                    return "TestMethodR";
                case "repeatability":
                    return "Repeatability";
                case "pTR":
                    return "PTR";
                case "tPI":
                    return "TPI";
                case "aD":
                    return "AD";
                case "precisionPerformance":
                    return "PrecisionPerformance";
                case "normalityAssessment":
                    return "NormalityAssessment";
                case "STDError":
                    return "STDError";
            }
            // An unknown name, such as "uCl", replaces the original validation error with an
            // ArgumentException whose ParamName is that name.
            throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture,
                GenericResources.InvalidParameterName), dbParameter);
        }
    }
}

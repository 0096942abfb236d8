/*
 * Builds the UpdateQCRuleSetDetail stored procedure command from a QCRuleSetDetail and maps the
 * procedure's parameter names back to QCRuleSetDetail property names. Every optional property
 * follows one pattern: when it is null the parameter is added with no value, otherwise with the
 * property's value. This way the command always carries the full parameter set, whichever fields
 * are filled. QCRuleSetDetailRepository.Save hands this object to the base Save and, on a SQL
 * exception, to HandleSqlException, which looks up the text before the first colon of a validation
 * message through MapDbParameterToBusinessEntityProperty.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.Common;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Constructs the database commands necessary to update a QCRuleSetDetail.
    /// </summary>
    internal class QCRuleSetDetailUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<QCRuleSetDetail>
    {
        /// <summary>
        /// Constructs the update command.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, QCRuleSetDetail qCRuleSetDetail)
        {
            // Parameters are added by name, so each name used below must match a parameter of the
            // procedure.
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateQCRuleSetDetail");
            // The overload that takes only a type adds the parameter without a value, so a missing
            // Active still appears in the command instead of being left out.
            if (!qCRuleSetDetail.Active.HasValue)
                db.AddInParameter(dbCommand, "active", DbType.Boolean);
            else
                db.AddInParameter(dbCommand, "active", DbType.Boolean, qCRuleSetDetail.Active);
            // Strings are tested with == null rather than HasValue. An empty string is not null,
            // so it is sent as a value.
            if (qCRuleSetDetail.Comments == null)
                db.AddInParameter(dbCommand, "comments", DbType.String);
            else
                db.AddInParameter(dbCommand, "comments", DbType.String, qCRuleSetDetail.Comments);
            if (qCRuleSetDetail.CreatedBy == null)
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            else
                db.AddInParameter(dbCommand, "createdBy", DbType.String, qCRuleSetDetail.CreatedBy);
            // Dates are handled the same way, so an unset CreatedOn is added with no value.
            if (!qCRuleSetDetail.CreatedOn.HasValue)
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, qCRuleSetDetail.CreatedOn);
            if (qCRuleSetDetail.Equation == null)
                db.AddInParameter(dbCommand, "equation", DbType.String);
            else
                db.AddInParameter(dbCommand, "equation", DbType.String, qCRuleSetDetail.Equation);
            if (qCRuleSetDetail.EquationPrefix == null)
                db.AddInParameter(dbCommand, "equationPrefix", DbType.String);
            else
                db.AddInParameter(dbCommand, "equationPrefix", DbType.String, qCRuleSetDetail.EquationPrefix);
            if (qCRuleSetDetail.ErrorDescription == null)
                db.AddInParameter(dbCommand, "errorDescription", DbType.String);
            else
                db.AddInParameter(dbCommand, "errorDescription", DbType.String, qCRuleSetDetail.ErrorDescription);
            if (qCRuleSetDetail.FlagColour == null)
                db.AddInParameter(dbCommand, "flagColour", DbType.String);
            else
                db.AddInParameter(dbCommand, "flagColour", DbType.String, qCRuleSetDetail.FlagColour);
            if (!qCRuleSetDetail.Flags.HasValue)
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "flags", DbType.Int32, qCRuleSetDetail.Flags);
            if (qCRuleSetDetail.LastUpdatedBy == null)
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, qCRuleSetDetail.LastUpdatedBy);
            if (!qCRuleSetDetail.LastUpdatedOn.HasValue)
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, qCRuleSetDetail.LastUpdatedOn);
            // Unlike the optional fields, both IDs are added without a null check and always carry
            // the object's current values.
            db.AddInParameter(dbCommand, "qCRuleSetDetailID", DbType.Int32, qCRuleSetDetail.QCRuleSetDetailID);
            db.AddInParameter(dbCommand, "qCRuleSetID", DbType.Int32, qCRuleSetDetail.QCRuleSetID);
            // QCRuleMethodID is optional even though the two IDs above are not; null adds an Int32
            // parameter with no value.
            if (!qCRuleSetDetail.QCRuleMethodID.HasValue)
                db.AddInParameter(dbCommand, "qCRuleMethodID", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "qCRuleMethodID", DbType.Int32, qCRuleSetDetail.QCRuleMethodID);
            if (!qCRuleSetDetail.SequenceNo.HasValue)
                db.AddInParameter(dbCommand, "sequenceNo", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "sequenceNo", DbType.Int32, qCRuleSetDetail.SequenceNo);
            // Because HasValue has already been checked, GetValueOrDefault yields the plain bool
            // held by the property. The null case is covered by the other branch, so false is
            // never substituted.
            if (!qCRuleSetDetail.IsCreateAutoCheck.HasValue)
                db.AddInParameter(dbCommand, "IsCreateAutoCheck", DbType.Boolean);
            else
                db.AddInParameter(dbCommand, "IsCreateAutoCheck", DbType.Boolean, qCRuleSetDetail.IsCreateAutoCheck.GetValueOrDefault());
            if (qCRuleSetDetail.CheckType == null)
                db.AddInParameter(dbCommand, "CheckType", DbType.String);
            else
                db.AddInParameter(dbCommand, "CheckType", DbType.String, qCRuleSetDetail.CheckType);
            if (qCRuleSetDetail.CheckSymbol == null)
                db.AddInParameter(dbCommand, "CheckSymbol", DbType.String);
            else
                db.AddInParameter(dbCommand, "CheckSymbol", DbType.String, qCRuleSetDetail.CheckSymbol);
            if (qCRuleSetDetail.CategoryLabel == null)
                db.AddInParameter(dbCommand, "CategoryLabel", DbType.String);
            else
                db.AddInParameter(dbCommand, "CategoryLabel", DbType.String, qCRuleSetDetail.CategoryLabel);
            if (!qCRuleSetDetail.IsFindStandard.HasValue)
                db.AddInParameter(dbCommand, "IsFindStandard", DbType.Boolean);
            else
                db.AddInParameter(dbCommand, "IsFindStandard", DbType.Boolean, qCRuleSetDetail.IsFindStandard.GetValueOrDefault());
            // A null StandardId adds a parameter with no value, while a StandardId of 0 has a
            // value and is sent as 0, so zero and missing stay distinct.
            if (!qCRuleSetDetail.StandardId.HasValue)
                db.AddInParameter(dbCommand, "StandardId", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "StandardId", DbType.Int32, qCRuleSetDetail.StandardId.GetValueOrDefault() );
            if (!qCRuleSetDetail.IsApplyOnSamples.HasValue)
                db.AddInParameter(dbCommand, "IsApplyOnSamples", DbType.Boolean);
            else
                db.AddInParameter(dbCommand, "IsApplyOnSamples", DbType.Boolean, qCRuleSetDetail.IsApplyOnSamples.GetValueOrDefault());
            // The command is returned without being executed; running it is left to the caller.
            return dbCommand;
        }

        /// <summary>
        /// Maps a database parameter name to a property name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matching is case-insensitive, so "qCRuleSetID" and "QCRuleSetID" both map.
            switch (dbParameter.ToLower())
            {
                // The labels are all lower case because the input is lowered first, and each
                // returns the property name in its own casing. For example, "IsApplyOnSamples"
                // becomes "isapplyonsamples" and maps back to "IsApplyOnSamples".
                case "active":
                    return "Active";
                case "comments":
                    return "Comments";
                case "createdby":
                    return "CreatedBy";
                case "createdon":
                    return "CreatedOn";
                case "equation":
                    return "Equation";
                case "equationprefix":
                    return "EquationPrefix";
                case "errordescription":
                    return "ErrorDescription";
                case "flagcolour":
                    return "FlagColour";
                case "flags":
                    return "Flags";
                case "lastupdatedby":
                    return "LastUpdatedBy";
                case "lastupdatedon":
                    return "LastUpdatedOn";
                // The detail ID can be mapped too, so an error raised against either ID parameter
                // can be reported on its property.
                case "qcrulesetdetailid":
                    return "QCRuleSetDetailID";
                case "qcrulesetid":
                    return "QCRuleSetID";
                case "qcrulemethodid":
                    return "QCRuleMethodID";
                case "sequenceno":
                    return "SequenceNo";
                case "iscreateautocheck":
                    return "IsCreateAutoCheck";
                case "checktype":
                    return "CheckType";
                case "checksymbol":
                    return "CheckSymbol";
                case "categorylabel":
                    return "CategoryLabel";
                case "isfindstandard":
                    return "IsFindStandard";
                case "standardid":
                    return "StandardId";
                case "isapplyonsamples":
                    return "IsApplyOnSamples";
                default:
                    // An unknown name raises ArgumentException whose message is the original,
                    // un-lowered name. A null name fails earlier, at ToLower.
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}

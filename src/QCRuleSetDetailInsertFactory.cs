/*
 * Builds the command that inserts a QCRuleSetDetail through the InsertQCRuleSetDetail stored
 * procedure, reads the new row's ID back afterwards, and maps parameter names to entity property
 * names. ConstructInsertCommand adds one input parameter per nullable property, with no value when
 * the property is null. It then adds qCRuleSetID as a plain input and qcRuleSetDetailID as an
 * output. Once the caller has executed that command, SetNewID reads the output parameter and
 * writes it into the entity, so both methods must be given the same command, in that order. The
 * mapper lowercases names before matching and throws for any name it does not know.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Collections.Generic;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Construct the SqlCommand need to insert a BusinessEntity object into the datasource (InsertQCRuleSetDetail Stored Procedure)
    /// </summary>
    internal sealed class QCRuleSetDetailInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<QCRuleSetDetail>
    {
        /// <summary>
        /// Construct a SQL Insert Command.
        /// </summary>
        /// <param name="db">the database object</param>
        /// <param name="qCRuleSetDetail">the qCRuleSetDetail object</param>
        /// <returns>DBCommand</returns>

        public DbCommand ConstructInsertCommand(Database db, QCRuleSetDetail qCRuleSetDetail)
        {
            // No QCRuleSetDetailID input is added, because the ID comes back through the output
            // parameter added at the end.
            DbCommand cmd = db.GetStoredProcCommand("InsertQCRuleSetDetail");

            // Every nullable property follows this pattern: null adds the parameter without a
            // value, otherwise the parameter gets the value. All 21 input parameters are therefore
            // always present; for example, a null Comments still yields a "comments" parameter,
            // just with no value.
            if (qCRuleSetDetail.Active == null)
            {
                db.AddInParameter(cmd, "active", System.Data.DbType.Boolean);
            }
            else
            {
                db.AddInParameter(cmd, "active", System.Data.DbType.Boolean, qCRuleSetDetail.Active);
            }

            // Only null takes the valueless branch, so an empty Comments string is sent as an
            // empty value.
            if (qCRuleSetDetail.Comments == null)
            {
                db.AddInParameter(cmd, "comments", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "comments", System.Data.DbType.String, qCRuleSetDetail.Comments);
            }

            if (qCRuleSetDetail.CreatedBy == null)
            {
                db.AddInParameter(cmd, "createdBy", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "createdBy", System.Data.DbType.String, qCRuleSetDetail.CreatedBy);
            }

            // CreatedOn and LastUpdatedOn are taken from the entity, and this code does not fill
            // in a current time when they are null.
            if (qCRuleSetDetail.CreatedOn == null)
            {
                db.AddInParameter(cmd, "createdOn", System.Data.DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "createdOn", System.Data.DbType.DateTime, qCRuleSetDetail.CreatedOn);
            }

            if (qCRuleSetDetail.Equation == null)
            {
                db.AddInParameter(cmd, "equation", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "equation", System.Data.DbType.String, qCRuleSetDetail.Equation);
            }

            if (qCRuleSetDetail.EquationPrefix == null)
            {
                db.AddInParameter(cmd, "equationPrefix", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "equationPrefix", System.Data.DbType.String, qCRuleSetDetail.EquationPrefix);
            }

            if (qCRuleSetDetail.ErrorDescription == null)
            {
                db.AddInParameter(cmd, "errorDescription", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "errorDescription", System.Data.DbType.String, qCRuleSetDetail.ErrorDescription);
            }

            if (qCRuleSetDetail.FlagColour == null)
            {
                db.AddInParameter(cmd, "flagColour", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "flagColour", System.Data.DbType.String, qCRuleSetDetail.FlagColour);
            }

            // Flags is sent as Int32, and a null leaves the parameter valueless rather than
            // sending zero.
            if (qCRuleSetDetail.Flags == null)
            {
                db.AddInParameter(cmd, "flags", System.Data.DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "flags", System.Data.DbType.Int32, qCRuleSetDetail.Flags);
            }

            if (qCRuleSetDetail.LastUpdatedBy == null)
            {
                db.AddInParameter(cmd, "lastUpdatedBy", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "lastUpdatedBy", System.Data.DbType.String, qCRuleSetDetail.LastUpdatedBy);
            }

            if (qCRuleSetDetail.LastUpdatedOn == null)
            {
                db.AddInParameter(cmd, "lastUpdatedOn", System.Data.DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "lastUpdatedOn", System.Data.DbType.DateTime, qCRuleSetDetail.LastUpdatedOn);
            }

            // QCRuleMethodID is optional here, unlike qCRuleSetID further down, which is added
            // without a null check.
            if (qCRuleSetDetail.QCRuleMethodID == null)
            {
                db.AddInParameter(cmd, "qCRuleMethodID", System.Data.DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "qCRuleMethodID", System.Data.DbType.Int32, qCRuleSetDetail.QCRuleMethodID);
            }

            if (qCRuleSetDetail.SequenceNo == null)
            {
                db.AddInParameter(cmd, "sequenceNo", System.Data.DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "sequenceNo", System.Data.DbType.Int32, qCRuleSetDetail.SequenceNo);
            }

            // From here on the parameter names are in Pascal case (IsCreateAutoCheck, CheckType
            // and the rest). The mapper lowercases its input, so both spellings map back.
            if (qCRuleSetDetail.IsCreateAutoCheck == null)
            {
                db.AddInParameter(cmd, "IsCreateAutoCheck", System.Data.DbType.Boolean);
            }
            else
            {
                // GetValueOrDefault runs only after the null test has failed, so it returns the
                // actual flag; for example, true is sent as true, and the null case never reaches
                // this call.
                db.AddInParameter(cmd, "IsCreateAutoCheck", System.Data.DbType.Boolean, qCRuleSetDetail.IsCreateAutoCheck.GetValueOrDefault());
            }

            // CheckType, CheckSymbol and CategoryLabel are strings sent as they are, and only null
            // takes the valueless branch.
            if (qCRuleSetDetail.CheckType == null)
	        {
		        db.AddInParameter(cmd, "CheckType", System.Data.DbType.String);
	        }
	        else
	        {
		        db.AddInParameter(cmd, "CheckType", System.Data.DbType.String, qCRuleSetDetail.CheckType);
	        }

            if (qCRuleSetDetail.CheckSymbol == null)
	        {
		        db.AddInParameter(cmd, "CheckSymbol", System.Data.DbType.String);
	        }
	        else
	        {
		        db.AddInParameter(cmd, "CheckSymbol", System.Data.DbType.String, qCRuleSetDetail.CheckSymbol);
	        }

            if (qCRuleSetDetail.CategoryLabel == null)
	        {
		        db.AddInParameter(cmd, "CategoryLabel", System.Data.DbType.String);
	        }
	        else
	        {
		        db.AddInParameter(cmd, "CategoryLabel", System.Data.DbType.String, qCRuleSetDetail.CategoryLabel);
	        }

            // IsFindStandard, StandardId and IsApplyOnSamples use the same null test followed by
            // GetValueOrDefault, which passes an unwrapped bool or int instead of the nullable.
            if (qCRuleSetDetail.IsFindStandard == null)
            {
                db.AddInParameter(cmd, "IsFindStandard", System.Data.DbType.Boolean);
            }
            else
            {
                db.AddInParameter(cmd, "IsFindStandard", System.Data.DbType.Boolean, qCRuleSetDetail.IsFindStandard.GetValueOrDefault());
            }

            // StandardId is sent even when IsFindStandard is false or null, because each property
            // is handled on its own.
            if (qCRuleSetDetail.StandardId == null)
            {
                db.AddInParameter(cmd, "StandardId", System.Data.DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "StandardId", System.Data.DbType.Int32, qCRuleSetDetail.StandardId.GetValueOrDefault());
            }

            // This is the last optional input; the two parameters after it carry the set ID and
            // the returned ID.
            if(qCRuleSetDetail.IsApplyOnSamples == null)
            {
                db.AddInParameter(cmd, "IsApplyOnSamples", System.Data.DbType.Boolean);
            }else
             {
                db.AddInParameter(cmd, "IsApplyOnSamples", System.Data.DbType.Boolean, qCRuleSetDetail.IsApplyOnSamples.GetValueOrDefault());
             }

            // QCRuleSetID has no null branch, so the entity's value is sent as it is.
            db.AddInParameter(cmd, "qCRuleSetID", System.Data.DbType.Int32, qCRuleSetDetail.QCRuleSetID);

            // SetNewID reads this output parameter after execution and looks it up by the same
            // "qcRuleSetDetailID" string, so the two names must stay identical.
            db.AddOutParameter(cmd, "qcRuleSetDetailID", System.Data.DbType.Int32, qCRuleSetDetail.QCRuleSetDetailID);

            // The command is returned without being executed, so the new ID exists only after the
            // caller runs it and then calls SetNewID.
            return cmd;
        }


        #region IInsertFactory<QCRuleSetDetail> Members
        /// <summary>
        /// <see cref="IInsertFactory{QCRuleSetDetail}.SetNewID"/>
        /// </summary>
        public void SetNewID(Database db, DbCommand command, QCRuleSetDetail qcRuleSetDetail)
        {
            // The value is unboxed straight to int. If the output was never set, it holds DBNull
            // and the cast throws InvalidCastException.
            int newID = (int)db.GetParameterValue(command,"qcRuleSetDetailID");
            // The ID is written back onto the entity that was passed in, so the caller keeps the
            // same object, now carrying its new key.
            qcRuleSetDetail.QCRuleSetDetailID = newID;
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members
        /// <summary>
        /// Gets the Business Entity Name for the provided database field name
        /// </summary>
        /// <param name="dbParameter">The name of the database field</param>
        /// <returns>The correct business entity field name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Lowercasing makes the match case-insensitive: for example, "CheckType" and
            // "checkType" both become "checktype" and map to "CheckType". A null name throws
            // NullReferenceException before any case is tried.
            switch (dbParameter.ToLower())
            {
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
                // Names with no case here, such as the output ID, fall through and throw an
                // ArgumentException.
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
                    // An unmatched name throws ArgumentException whose message is the name itself,
                    // not a resource text as in the search and update mappers.
                    throw new ArgumentException(dbParameter);
            }
        }
        #endregion

    }
}

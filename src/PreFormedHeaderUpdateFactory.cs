/*
 * Builds the UpdatePreFormedHeader stored-procedure command from a PreFormedHeader, adding one
 * named input parameter per property, and maps those parameter names back to property names.
 * Nullable properties that are null are still added, just without a value, while ClientID,
 * LocationID and PreFormedHeaderID are passed with no null check. PreFormedHeaderRepository.Save
 * hands one instance both to the base Save and, on a SqlException, to HandleSqlException, which
 * calls the mapper with the name taken from a validation error message. A new parameter therefore
 * needs both an AddInParameter call and a matching case in the mapper.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    ///     Defines a factory for updating <c>PreFormedHeader</c>.
    /// </summary>
    /// <seealso cref="IUpdateFactory{T}" />
    internal class PreFormedHeaderUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<PreFormedHeader>
    {
        /// <summary>
        ///     Constructs the update command.
        /// </summary>
        /// <param name="db">The database.</param>
        /// <param name="preFormedHeader">The preFormedHeader.</param>
        /// <returns></returns>
        public DbCommand ConstructUpdateCommand(Database db, PreFormedHeader preFormedHeader)
        {
            // Each parameter is added by name. The name string must match the procedure's
            // parameter and the mapper's case label exactly.
            var cmd = db.GetStoredProcCommand("UpdatePreFormedHeader");
            // The same pattern repeats for every nullable property: null picks the overload
            // without a value, otherwise the value is passed. For example, Active = true adds
            // "active" as Boolean true.
            if (preFormedHeader.Active == null)
            {
                db.AddInParameter(cmd, "active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(cmd, "active", DbType.Boolean, preFormedHeader.Active);
            }
            // ClientID gets no null check and is passed as given.
            db.AddInParameter(cmd, "clientID", DbType.Int32, preFormedHeader.ClientID);
            // Creation fields are sent on update as well, under the same null rule.
            if (preFormedHeader.CreatedBy == null)
            {
                db.AddInParameter(cmd, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "createdBy", DbType.String, preFormedHeader.CreatedBy);
            }
            if (preFormedHeader.CreatedOn == null)
            {
                db.AddInParameter(cmd, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "createdOn", DbType.DateTime, preFormedHeader.CreatedOn);
            }
            // CycleSize = 12 adds cycleSize as Int32 12. CycleSize = null adds cycleSize with no
            // value, which is not the same as sending 0.
            if (preFormedHeader.CycleSize == null)
            {
                db.AddInParameter(cmd, "cycleSize", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "cycleSize", DbType.Int32, preFormedHeader.CycleSize);
            }
            // A zero here is a real value and is sent. Only null leaves the parameter without one.
            if (preFormedHeader.ExtraBlankAt == null)
            {
                db.AddInParameter(cmd, "extraBlankAt", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "extraBlankAt", DbType.Int32, preFormedHeader.ExtraBlankAt);
            }
            // BlankAtZero and IsBlankFixed are Boolean parameters. False is sent as a value, and
            // only null goes without one.
            if (preFormedHeader.BlankAtZero == null)
            {
                db.AddInParameter(cmd, "blankAtZero", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(cmd, "blankAtZero", DbType.Boolean, preFormedHeader.BlankAtZero);
            }
            if (preFormedHeader.IsBlankFixed == null)
            {
                db.AddInParameter(cmd, "isBlankFixed", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(cmd, "isBlankFixed", DbType.Boolean, preFormedHeader.IsBlankFixed);
            }
            // The FixedDuplicateAt, FixedStandardAt and IncrementBetween counts are sent exactly
            // as held on the entity. No range or consistency check is made between them here.
            if (preFormedHeader.FixedDuplicateAt == null)
            {
                db.AddInParameter(cmd, "fixedDuplicateAt", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "fixedDuplicateAt", DbType.Int32, preFormedHeader.FixedDuplicateAt);
            }
            if (preFormedHeader.FixedStandardAt == null)
            {
                db.AddInParameter(cmd, "fixedStandardAt", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "fixedStandardAt", DbType.Int32, preFormedHeader.FixedStandardAt);
            }
            if (preFormedHeader.IncrementBetween == null)
            {
                db.AddInParameter(cmd, "incrementBetween", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "incrementBetween", DbType.Int32, preFormedHeader.IncrementBetween);
            }
            // LastUpdatedBy and LastUpdatedOn are taken from the entity as the caller set them.
            // Nothing here fills in a current user or time.
            if (preFormedHeader.LastUpdatedBy == null)
            {
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, preFormedHeader.LastUpdatedBy);
            }
            if (preFormedHeader.LastUpdatedOn == null)
            {
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, preFormedHeader.LastUpdatedOn);
            }
            // LocationID, like ClientID, is passed without a null check.
            db.AddInParameter(cmd, "locationID", DbType.Int32, preFormedHeader.LocationID);
            // NumberInRanges is a Boolean parameter, so false and null are sent differently: false
            // as a value, null with none.
            if (preFormedHeader.NumberInRanges == null)
            {
                db.AddInParameter(cmd, "numberInRanges", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(cmd, "numberInRanges", DbType.Boolean, preFormedHeader.NumberInRanges);
            }
            // PreFormedHeaderID is passed without a null check, whatever value the entity holds.
            db.AddInParameter(cmd, "preFormedHeaderID", DbType.Int32, preFormedHeader.PreFormedHeaderID);
            // The three per-cycle random counts follow the same null rule and are each sent as
            // Int32.
            if (preFormedHeader.RandomDuplicatePerCycle == null)
            {
                db.AddInParameter(cmd, "randomDuplicatePerCycle", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "randomDuplicatePerCycle", DbType.Int32, preFormedHeader.RandomDuplicatePerCycle);
            }
            if (preFormedHeader.RandomSplitPerCycle == null)
            {
                db.AddInParameter(cmd, "randomSplitPerCycle", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "randomSplitPerCycle", DbType.Int32, preFormedHeader.RandomSplitPerCycle);
            }
            if (preFormedHeader.RandomStandardPerCycle == null)
            {
                db.AddInParameter(cmd, "randomStandardPerCycle", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "randomStandardPerCycle", DbType.Int32, preFormedHeader.RandomStandardPerCycle);
            }
            // SchemeID is nullable here, unlike ClientID and LocationID, so a header with no
            // scheme is sent with an unvalued schemeID.
            if (preFormedHeader.SchemeID == null)
            {
                db.AddInParameter(cmd, "schemeID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "schemeID", DbType.Int32, preFormedHeader.SchemeID);
            }
            // An empty name is sent as an empty string. Only a null name goes without a value.
            if (preFormedHeader.PreFormedHeaderName == null)
            {
                db.AddInParameter(cmd, "preFormedHeaderName", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "preFormedHeaderName", DbType.String, preFormedHeader.PreFormedHeaderName);
            }
            // Flags is sent as a plain Int32, with no bit handling in this method.
            if (preFormedHeader.Flags == null)
            {
                db.AddInParameter(cmd, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "flags", DbType.Int32, preFormedHeader.Flags);
            }
            // WorkTypeID, CoalTypeID and SiteID are optional Int32 filters, each added without a
            // value when null.
            if (preFormedHeader.WorkTypeID == null)
            {
                db.AddInParameter(cmd, "workTypeID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "workTypeID", DbType.Int32, preFormedHeader.WorkTypeID);
            }
            if (preFormedHeader.CoalTypeID == null)
            {
                db.AddInParameter(cmd, "coalTypeID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "coalTypeID", DbType.Int32, preFormedHeader.CoalTypeID);
            }
            if (preFormedHeader.SiteID == null)
            {
                db.AddInParameter(cmd, "siteID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "siteID", DbType.Int32, preFormedHeader.SiteID);
            }
            // DivisionID is the only Int16 parameter, in line with the short divisionID taken by
            // the repository's search methods.
            if (preFormedHeader.DivisionID == null)
            {
                db.AddInParameter(cmd, "divisionID", DbType.Int16);
            }
            else
            {
                db.AddInParameter(cmd, "divisionID", DbType.Int16, preFormedHeader.DivisionID);
            }            
            // ProductID, GradeID and ContractID follow the same null rule as Int32 parameters.
            if (preFormedHeader.ProductID == null)
            {
                db.AddInParameter(cmd, "productID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "productID", DbType.Int32, preFormedHeader.ProductID);
            }
            if (preFormedHeader.GradeID == null)
            {
                db.AddInParameter(cmd, "gradeID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "gradeID", DbType.Int32, preFormedHeader.GradeID);
            }
            if (preFormedHeader.ContractID == null)
            {
                db.AddInParameter(cmd, "contractID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "contractID", DbType.Int32, preFormedHeader.ContractID);
            }
            // Type, PreformedHeaderDesc and MethodName are strings. An empty string is sent as a
            // value, and only null is sent without one.
            if (preFormedHeader.Type == null)
            {
                db.AddInParameter(cmd, "type", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "type", DbType.String, preFormedHeader.Type);
            }

            // The parameter is spelled preformedHeaderDesc with a lower-case f, and the mapper's
            // case uses that exact spelling.
            if (preFormedHeader.PreformedHeaderDesc == null)
            {
                db.AddInParameter(cmd, "preformedHeaderDesc", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "preformedHeaderDesc", DbType.String, preFormedHeader.PreformedHeaderDesc);
            }

            if (preFormedHeader.MethodName == null)
            {
                db.AddInParameter(cmd, "methodName", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "methodName", DbType.String, preFormedHeader.MethodName);
            }


            // FleetID is added before AssetID. Because parameters are matched by name, this order
            // has no effect.
            if (preFormedHeader.FleetID == null)
            {
                db.AddInParameter(cmd, "fleetID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "fleetID", DbType.Int32, preFormedHeader.FleetID);
            }


            if (preFormedHeader.AssetID == null)
            {
                db.AddInParameter(cmd, "assetID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "assetID", DbType.Int32, preFormedHeader.AssetID);
            }
            // The command is returned without being run. Execution and error handling belong to
            // the base Save and the repository.
            return cmd;
        }

        /// <summary>
        ///     Maps the name of the database parameter to the business entity property.
        /// </summary>
        /// <param name="dbParameter">The database parameter.</param>
        /// <returns></returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The match is an exact, case-sensitive comparison against the names added in
            // ConstructUpdateCommand. For "cycleSize" the result is "CycleSize".
            switch (dbParameter)
            {
                // Each case returns the property name reported in a RepositoryValidationException,
                // so a missing case turns a validation error into an ArgumentException.
                case "active":
                    return "Active";
                case "clientID":
                    return "ClientID";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "cycleSize":
                    return "CycleSize";
                case "extraBlankAt":
                    return "ExtraBlankAt";
                case "blankAtZero":
                    return "blankAtZero";
                case "isBlankFixed":
                    return "isBlankFixed";
                case "fixedDuplicateAt":
                    return "FixedDuplicateAt";
                case "fixedStandardAt":
                    return "FixedStandardAt";
                case "incrementBetween":
                    return "IncrementBetween";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "locationID":
                    return "LocationID";
                case "numberInRanges":
                    return "NumberInRanges";
                case "preFormedHeaderID":
                    return "PreFormedHeaderID";
                case "randomDuplicatePerCycle":
                    return "RandomDuplicatePerCycle";
                case "randomSplitPerCycle":
                    return "RandomSplitPerCycle";
                case "randomStandardPerCycle":
                    return "RandomStandardPerCycle";
                case "schemeID":
                    return "SchemeID";
                case "preFormedHeaderName":
                    return "PreFormedHeaderName";
                case "flags":
                    return "Flags";
                case "workTypeID":
                    return "workTypeID";
                case "coalTypeID":
                    return "coalTypeID";
                case "siteID":
                    return "siteID";
                case "divisionID":
                    return "DivisionID";
                case "productID":
                    return "ProductID";
                case "gradeID":
                    return "GradeID";
                case "contractID":
                    return "ContractID";
                case "type":
                    return "Type";
                case "preformedHeaderDesc":
                    return "PreformedHeaderDesc";
                case "methodName":
                    return "MethodName";
                case "assetID":
                    return "assetID";
                case "fleetID":
                    return "fleetID";

                // Any name not added by ConstructUpdateCommand, null included, throws
                // ArgumentException with that name as its parameter name. Inside
                // HandleSqlException, that exception replaces the validation exception.
                default:
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}

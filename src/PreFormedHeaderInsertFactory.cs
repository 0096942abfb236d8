/*
 * Builds the command for the InsertPreFormedHeader stored procedure from a PreFormedHeader and
 * reads the generated key back afterwards. The expected order is ConstructInsertCommand, then
 * executing the command, then SetNewID with the same command, since the new ID only exists in the
 * output parameter after execution. Most fields go through a HasValue or null check that decides
 * whether the parameter is added with or without a value. MapDbParameterToBusinessEntityProperty
 * translates parameter names back to property names.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Sealed and stateless; the entity is the only thing changed, and only SetNewID changes it.
    /// </summary>
    internal sealed class PreFormedHeaderInsertFactory :
        IDbToBusinessEntityNameMapper, IInsertFactory<PreFormedHeader>
     {
        /// <summary>
        /// Adds one parameter per entity field, with preFormedHeaderID as the only output
        /// parameter; the entity is only read here.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, PreFormedHeader preFormedHeader)
        {
            DbCommand command = db.GetStoredProcCommand("InsertPreFormedHeader");

            // For a missing value the overload without a value argument is used, so the parameter
            // is declared with its type but given no value; a present value is passed through. The
            // same pattern repeats for each optional field below.
            if (!preFormedHeader.Active.HasValue)
                db.AddInParameter(command, "active", DbType.Boolean);
            else
                db.AddInParameter(command, "active", DbType.Boolean, preFormedHeader.Active);

            // ClientID, like LocationID further down, skips the HasValue check and is passed
            // directly, whatever it holds.
            db.AddInParameter(command, "clientID", DbType.Int32, preFormedHeader.ClientID);

            // Reference-typed fields such as the text fields are tested against null instead of
            // HasValue; an empty string is not null and goes through as a value.
            if (preFormedHeader.CreatedBy == null)
                db.AddInParameter(command, "createdBy", DbType.String);
            else
                db.AddInParameter(command, "createdBy", DbType.String, preFormedHeader.CreatedBy);

            // Dates follow the same check, so CreatedOn and LastUpdatedOn are sent only when set;
            // nothing here fills in a missing date.
            if (!preFormedHeader.CreatedOn.HasValue)
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(command, "createdOn", DbType.DateTime, preFormedHeader.CreatedOn);

            if (!preFormedHeader.CycleSize.HasValue)
                db.AddInParameter(command, "cycleSize", DbType.Int32);
            else
                db.AddInParameter(command, "cycleSize", DbType.Int32, preFormedHeader.CycleSize);

            if (!preFormedHeader.ExtraBlankAt.HasValue)
                db.AddInParameter(command, "extraBlankAt", DbType.Int32);
            else
                db.AddInParameter(command, "extraBlankAt", DbType.Int32, preFormedHeader.ExtraBlankAt);

            // Boolean flags use the same nullable pattern, so false and no value stay distinct:
            // false is sent as a value, no value is not.
            if (!preFormedHeader.BlankAtZero.HasValue)
                db.AddInParameter(command, "blankAtZero", DbType.Boolean);
            else
                db.AddInParameter(command, "blankAtZero", DbType.Boolean, preFormedHeader.BlankAtZero);

            if (!preFormedHeader.IsBlankFixed.HasValue)
                db.AddInParameter(command, "isBlankFixed", DbType.Boolean);
            else
                db.AddInParameter(command, "isBlankFixed", DbType.Boolean, preFormedHeader.IsBlankFixed);

            if (!preFormedHeader.FixedDuplicateAt.HasValue)
                db.AddInParameter(command, "fixedDuplicateAt", DbType.Int32);
            else
                db.AddInParameter(command, "fixedDuplicateAt", DbType.Int32, preFormedHeader.FixedDuplicateAt);

            if (!preFormedHeader.FixedStandardAt.HasValue)
                db.AddInParameter(command, "fixedStandardAt", DbType.Int32);
            else
                db.AddInParameter(command, "fixedStandardAt", DbType.Int32, preFormedHeader.FixedStandardAt);

            if (!preFormedHeader.IncrementBetween.HasValue)
                db.AddInParameter(command, "incrementBetween", DbType.Int32);
            else
                db.AddInParameter(command, "incrementBetween", DbType.Int32, preFormedHeader.IncrementBetween);

            if (preFormedHeader.LastUpdatedBy == null)
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, preFormedHeader.LastUpdatedBy);

            if (!preFormedHeader.LastUpdatedOn.HasValue)
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, preFormedHeader.LastUpdatedOn);

            db.AddInParameter(command, "locationID", DbType.Int32, preFormedHeader.LocationID);

            if (!preFormedHeader.NumberInRanges.HasValue)
                db.AddInParameter(command, "numberInRanges", DbType.Boolean);
            else
                db.AddInParameter(command, "numberInRanges", DbType.Boolean, preFormedHeader.NumberInRanges);

            // preFormedHeaderID is declared as output, not input: the procedure assigns the new
            // key into it, and SetNewID reads it back after execution.
            db.AddOutParameter(command, "preFormedHeaderID", DbType.Int32, preFormedHeader.PreFormedHeaderID);

            // The three per-cycle counts go through unchanged; nothing here checks them against
            // CycleSize or against each other.
            if (!preFormedHeader.RandomDuplicatePerCycle.HasValue)
                db.AddInParameter(command, "randomDuplicatePerCycle", DbType.Int32);
            else
                db.AddInParameter(command, "randomDuplicatePerCycle", DbType.Int32, preFormedHeader.RandomDuplicatePerCycle);

            if (!preFormedHeader.RandomSplitPerCycle.HasValue)
                db.AddInParameter(command, "randomSplitPerCycle", DbType.Int32);
            else
                db.AddInParameter(command, "randomSplitPerCycle", DbType.Int32, preFormedHeader.RandomSplitPerCycle);

            if (!preFormedHeader.RandomStandardPerCycle.HasValue)
                db.AddInParameter(command, "randomStandardPerCycle", DbType.Int32);
            else
                db.AddInParameter(command, "randomStandardPerCycle", DbType.Int32, preFormedHeader.RandomStandardPerCycle);

            if (!preFormedHeader.SchemeID.HasValue)
                db.AddInParameter(command, "schemeID", DbType.Int32);
            else
                db.AddInParameter(command, "schemeID", DbType.Int32, preFormedHeader.SchemeID);

            if (preFormedHeader.PreFormedHeaderName == null)
                db.AddInParameter(command, "preFormedHeaderName", DbType.String);
            else
                db.AddInParameter(command, "preFormedHeaderName", DbType.String, preFormedHeader.PreFormedHeaderName);


            if (!preFormedHeader.Flags.HasValue)
                db.AddInParameter(command, "flags", DbType.Int32);
            else
                db.AddInParameter(command, "flags", DbType.Int32, preFormedHeader.Flags);
            // The classification IDs from WorkTypeID through ContractID each follow the HasValue
            // pattern on their own, so any subset of them may be left without a value.
            if (!preFormedHeader.WorkTypeID.HasValue)
                db.AddInParameter(command, "workTypeID", DbType.Int32);
            else
                db.AddInParameter(command, "workTypeID", DbType.Int32, preFormedHeader.WorkTypeID);
            if (!preFormedHeader.CoalTypeID.HasValue)
                db.AddInParameter(command, "coalTypeID", DbType.Int32);
            else
                db.AddInParameter(command, "coalTypeID", DbType.Int32, preFormedHeader.CoalTypeID);
            if (!preFormedHeader.SiteID.HasValue)
                db.AddInParameter(command, "siteID", DbType.Int32);
            else
                db.AddInParameter(command, "siteID", DbType.Int32, preFormedHeader.SiteID);
            // DivisionID is sent as Int16, matching its short type in the search criteria and the
            // GetInt16 read in the row factory.
            if (!preFormedHeader.DivisionID.HasValue)
                db.AddInParameter(command, "divisionID", DbType.Int16);
            else
                db.AddInParameter(command, "divisionID", DbType.Int16, preFormedHeader.DivisionID);
            if (!preFormedHeader.ProductID.HasValue)
                db.AddInParameter(command, "productID", DbType.Int32);
            else
                db.AddInParameter(command, "productID", DbType.Int32, preFormedHeader.ProductID);
            if (!preFormedHeader.GradeID.HasValue)
                db.AddInParameter(command, "gradeID", DbType.Int32);
            else
                db.AddInParameter(command, "gradeID", DbType.Int32, preFormedHeader.GradeID);
            if (!preFormedHeader.ContractID.HasValue)
                db.AddInParameter(command, "contractID", DbType.Int32);
            else
                db.AddInParameter(command, "contractID", DbType.Int32, preFormedHeader.ContractID);
            if (preFormedHeader.Type == null)
                db.AddInParameter(command, "type", DbType.String);
            else
                db.AddInParameter(command, "type", DbType.String, preFormedHeader.Type);
            // The parameter is spelled preformedHeaderDesc with a lower-case f, unlike
            // preFormedHeaderDesc in the search command; the mapper below uses this same spelling,
            // so both must change together.
            if (preFormedHeader.PreformedHeaderDesc == null)
                db.AddInParameter(command, "preformedHeaderDesc", DbType.String);
            else
                db.AddInParameter(command, "preformedHeaderDesc", DbType.String, preFormedHeader.PreformedHeaderDesc);

            if (preFormedHeader.MethodName == null)
                db.AddInParameter(command, "methodName", DbType.String);
            else
                db.AddInParameter(command, "methodName", DbType.String, preFormedHeader.MethodName);
            // FleetID and AssetID are sent as Int32 here, the same type the row factory reads them
            // with.
            if (!preFormedHeader.FleetID.HasValue)
                db.AddInParameter(command, "fleetID", DbType.Int32);
            else
                db.AddInParameter(command, "fleetID", DbType.Int32, preFormedHeader.FleetID);
            if (!preFormedHeader.AssetID.HasValue)
                db.AddInParameter(command, "assetID", DbType.Int32);
            else
                db.AddInParameter(command, "assetID", DbType.Int32, preFormedHeader.AssetID);
            // The command is returned unexecuted; running and disposing it are up to the caller.
            return command;
        }

        /// <summary>
        /// Must run after the command has executed, on this same command object. The output value
        /// is unboxed straight to int, so a database null or a value of another type throws rather
        /// than leaving the ID unchanged.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, PreFormedHeader preFormedHeader)
        {
            int id =
                (int)db.GetParameterValue(command, "preFormedHeaderID");
            // Only PreFormedHeaderID is written; every other field keeps the value it was inserted
            // with.
            preFormedHeader.PreFormedHeaderID = id;
        }
        /// <summary>
        /// Exact, case-sensitive lookup from a stored procedure parameter name to the property name
        /// string listed for it. The output name preFormedHeaderID has no case, so it throws like
        /// any unknown name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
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
				// Unknown names throw ArgumentException, with a message from the shared resource
				// string and dbParameter as the paramName.
				default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
     }
}

/*
 * Turns a GetPreFormedHeaderSearchIdentity into a command for the GetPreFormedHeaderSearch stored
 * procedure, adding one input parameter per criteria property. It also translates that procedure's
 * parameter names back into property name strings through the mapper interface.
 * ConstructSelectCommand must get a non-null identity, since every property is read off it.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Sealed and stateless, so one instance can build any number of commands.
    /// </summary>
    internal sealed class GetPreFormedHeaderSearchSelectionFactory : ISelectionFactory<GetPreFormedHeaderSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Every criteria value is passed as it stands, nulls included, without the HasValue checks
        /// the insert factory uses; how a null filter is treated is left to the stored procedure.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetPreFormedHeaderSearchIdentity domainObject)
        {
            DbCommand command = db.GetStoredProcCommand("GetPreFormedHeaderSearch");
           
            db.AddInParameter(command, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(command, "clientID", DbType.Int32, domainObject.ClientID);
            db.AddInParameter(command, "clientName", DbType.String, domainObject.ClientName);
            db.AddInParameter(command, "clientZigNo", DbType.Int32, domainObject.ClientZigNo);
            db.AddInParameter(command, "schemeName", DbType.String, domainObject.SchemeName);
            db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(command, "preFormedHeaderName", DbType.String, domainObject.PreFormedHeaderName);
            db.AddInParameter(command, "schemeID", DbType.Int32, domainObject.SchemeID);
            // The StandardID property goes out under the name standardNumber; the mapper below
            // uses the same name, so the two must change together.
            db.AddInParameter(command, "standardNumber", DbType.Int32, domainObject.StandardID);
            db.AddInParameter(command, "digestCode", DbType.String, domainObject.DigestCode);
            // Paging and sorting travel as ordinary parameters: currentPage, pageSize and sortBy
            // are only passed on, and the stored procedure applies them.
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
            db.AddInParameter(command, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(command, "flagsOperator", DbType.Int32, domainObject.FlagsOperator);
            db.AddInParameter(command, "workTypeID", DbType.Int32, domainObject.WorkTypeID);
            db.AddInParameter(command, "coalTypeID", DbType.Int32, domainObject.CoalTypeID);
            db.AddInParameter(command, "siteID", DbType.Int32, domainObject.SiteID);
            // Int16 here matches the short? DivisionID property and the GetInt16 read in the row
            // factory.
            db.AddInParameter(command, "divisionID", DbType.Int16, domainObject.DivisionID);
            db.AddInParameter(command, "productID", DbType.Int32, domainObject.ProductID);
            db.AddInParameter(command, "gradeID", DbType.Int32, domainObject.GradeID);
            db.AddInParameter(command, "contractID", DbType.Int32, domainObject.ContractID);
            db.AddInParameter(command, "type", DbType.String, domainObject.Type);
            // MultipleLocationIDs and MultipleTypes go out as plain strings; their format is
            // whatever the caller builds, as nothing here splits or checks them.
            db.AddInParameter(command, "multipleLocationIDs", DbType.String, domainObject.MultipleLocationIDs);
            db.AddInParameter(command, "methodName", DbType.String, domainObject.MethodName);
            db.AddInParameter(command, "multipleTypes", DbType.String, domainObject.MultipleTypes);
            db.AddInParameter(command, "assetID", DbType.String, domainObject.AssetID);
            db.AddInParameter(command, "fleetID", DbType.String, domainObject.FleetID);
            db.AddInParameter(command, "preFormedHeaderDesc", DbType.String, domainObject.PreFormedHeaderDesc);
            return command;
        }

        /// <summary>
        /// Returns the property name listed for each parameter name, matching case exactly as C#
        /// string switches do. A name with no case, including multipleLocationIDs and
        /// multipleTypes, which the command does add, throws ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "active":
                    return "Active";
                case "clientID":
                    return "clientID";
                case "clientName":
                    return "clientName";
                case "clientZigNo":
                    return "clientZigNo";
                case "schemeName":
                    return "schemeName";
                case "locationID":
                    return "locationID";
                case "preFormedHeaderName":
                    return "preFormedHeaderName";
                case "schemeID":
                    return "schemeID";
                case "standardNumber":
                    return "standardNumber";
                case "digestCode":
                    return "digestCode";
                case "flags":
                    return "flags";
                case "flagsOperator":
                    return "flagsOperator";
                case "currentPage":
                    return "currentPage";
                case "pageSize":
                    return "pageSize";
                case "sortBy":
                    return "sortBy";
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
				case "methodName":
					return "MethodName";
				case "assetID":
					return "AssetID";
				case "fleetID":
					return "FleetID";
				case "preFormedHeaderDesc":
					return "preFormedHeaderName";
                default:
                    // The message comes from a shared resource string, and dbParameter is passed
                    // as the exception's paramName, so the exception carries the offending name
                    // outside the message.
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}

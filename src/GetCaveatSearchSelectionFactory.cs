/*
 * Turns a GetCaveatSearchIdentity into a command for the GetCaveatSearch stored procedure, adding
 * one input parameter per criterion, and maps the procedure's parameter names back to the criteria
 * property names. Parameter names are camel-case while the properties are Pascal-case, so the
 * mapper's switch is the link between the two spellings. The returned command is left for the
 * caller to execute.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetCaveatSearchSelectionFactory : ISelectionFactory<GetCaveatSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory Members

        /// <summary>
        /// A null domainObject throws NullReferenceException on the first property read, before any
        /// parameter is added.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetCaveatSearchIdentity domainObject)
        {
            DbCommand command = db.GetStoredProcCommand("GetCaveatSearch");
            // Nullable criteria are boxed to object, so an unset value arrives as a null reference
            // rather than a number; how an absent criterion filters is up to the procedure.
            db.AddInParameter(command, "caveatID", DbType.Int32, domainObject.CaveatID);
            db.AddInParameter(command, "caveatCode", DbType.String, domainObject.CaveatCode);
            db.AddInParameter(command, "caveatDescription", DbType.String, domainObject.CaveatDescription);
            db.AddInParameter(command, "divisionID", DbType.Int16, domainObject.DivisionID);
            db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(command, "caveatType", DbType.String, domainObject.CaveatType);
            db.AddInParameter(command, "caveatSubType", DbType.String, domainObject.CaveatSubType);
            db.AddInParameter(command, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(command, "sequence", DbType.Int16, domainObject.Sequence);
            db.AddInParameter(command, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
            db.AddInParameter(command, "multipleLocationIDs", DbType.String, domainObject.MultipleLocationIds);

            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Takes a parameter name spelled exactly as in ConstructSelectCommand, case included, and
        /// returns the matching criteria property; any other name throws ArgumentException with a
        /// culture-formatted message from GenericResources. Example: "pageSize" returns "PageSize",
        /// while "PageSize" itself throws, because switch matching on strings is case-sensitive.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "caveatID":
                    return "CaveatID";
                case "caveatCode":
                    return "CaveatCode";
                case "caveatDescription":
                    return "CaveatDescription";
                case "divisionID":
                    return "DivisionID";
                case "locationID":
                    return "LocationID";
                case "caveatType":
                    return "CaveatType";
                case "caveatSubType":
                    return "CaveatSubType";
                case "active":
                    return "Active";
                case "sequence":
                    return "Sequence";
                case "flags":
                    return "Flags";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}

/*
 * Builds the command for the GetObjectToCaveatSearch stored procedure from a
 * GetObjectToCaveatSearchIdentity. It also maps the procedure's parameter names back to entity
 * property names. The repository's search method passes this factory to Find together with
 * GetObjectToCaveatSearchFactory, which reads the rows. It hands the same instance to its SQL
 * error handler, which uses the mapping when the database reports a validation error against a
 * parameter.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    sealed class GetObjectToCaveatSearchSelectionFactory : ISelectionFactory<GetObjectToCaveatSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<GetObjectToCaveatSearchIdentity> Members
        /// <summary>
        /// Constructor.
        /// </summary>
        public GetObjectToCaveatSearchSelectionFactory()
        {
        }

        /// <summary>
        /// Construct a GetObjectToCaveatSearch DbCommand.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetObjectToCaveatSearchIdentity domainObject)
        {
            // GetStoredProcCommand only creates the command. Nothing runs until the caller
            // executes it, so this method has no effect on the database.
            DbCommand dbCommand = db.GetStoredProcCommand("GetObjectToCaveatSearch");

            // All 14 criteria are always added, each nullable value passed straight through.
            // Unlike the insert and update factories, there is no branch that picks the value-less
            // AddInParameter overload for null. These names must match the stored procedure's
            // parameters and the cases in MapDbParameterToBusinessEntityProperty.
            db.AddInParameter(dbCommand, "objectToCaveatID", DbType.Int32, domainObject.ObjectToCaveatID);
            db.AddInParameter(dbCommand, "divisionID", DbType.Int16, domainObject.DivisionID);
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(dbCommand, "jobID", DbType.Int64, domainObject.JobID);
            db.AddInParameter(dbCommand, "caveatID", DbType.Int32, domainObject.CaveatID);
            db.AddInParameter(dbCommand, "belongsTo", DbType.String, domainObject.BelongsTo);
            db.AddInParameter(dbCommand, "recordID", DbType.String, domainObject.RecordID);
            db.AddInParameter(dbCommand, "caveatText", DbType.String, domainObject.CaveatText);
            db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(dbCommand, "sequenceNo", DbType.Int16, domainObject.SequenceNo);
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
            // Active is a Boolean?, so null here is a separate state from false when it reaches
            // the procedure.
            db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);

            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // This is the case-sensitive reverse of the parameter names above; for example,
            // objectToCaveatID becomes ObjectToCaveatID. Names that are not listed fall through to
            // the ArgumentException, and that includes a listed name spelled with different
            // casing.
            switch (dbParameter)
            {
                case "objectToCaveatID":
                    {
                        return "ObjectToCaveatID";
                    }
                case "divisionID":
                    {
                        return "DivisionID";
                    }
                case "locationID":
                    {
                        return "LocationID";
                    }
                case "jobID":
                    {
                        return "JobID";
                    }
                case "caveatID":
                    {
                        return "CaveatID";
                    }
                case "belongsTo":
                    {
                        return "BelongsTo";
                    }
                case "recordID":
                    {
                        return "RecordID";
                    }
                case "caveatText":
                    {
                        return "CaveatText";
                    }
                case "flags":
                    {
                        return "Flags";
                    }
                case "sequenceNo":
                    {
                        return "SequenceNo";
                    }
                // The paging and sort parameters are mapped as well, so a validation error raised
                // against them can still be reported by property name.
                case "currentPage":
                    {
                        return "CurrentPage";
                    }
                case "pageSize":
                    {
                        return "PageSize";
                    }
                case "sortBy":
                    {
                        return "SortBy";
                    }
                case "active":
                    {
                        return "Active";
                    }
                default:
                    {
                        // The unknown name becomes the exception's ParamName. The message is the
                        // shared InvalidParameterName resource, formatted with no arguments.
                        throw new ArgumentException(
                            string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                            dbParameter);
                    }
            }
        }
        #endregion
    }
}

/*
 * Builds the GetPortSearch stored-procedure command from a GetPortSearchIdentity and maps the
 * procedure's parameter names back to identity property names. PortRepository uses the command for
 * the query. It hands the same instance to its SQL error handler, which calls the mapper to name
 * the property behind a validation error.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;



namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetPortSearchSelectionFactory : ISelectionFactory<GetPortSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Every value is bound exactly as the identity holds it, with none of the null branches
        /// the insert and update factories use. Unset filters are therefore passed straight through
        /// to the procedure.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetPortSearchIdentity domainObject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetPortSearch");

            db.AddInParameter(dbCommand, "portID", DbType.Int32, domainObject.PortID);
            db.AddInParameter(dbCommand, "portType", DbType.String, domainObject.PortType);
            db.AddInParameter(dbCommand, "portName", DbType.String, domainObject.PortName);
            db.AddInParameter(dbCommand, "description", DbType.String, domainObject.Description);
            db.AddInParameter(dbCommand, "latitude", DbType.String, domainObject.Latitude);
            db.AddInParameter(dbCommand, "longitude", DbType.String, domainObject.Longitude);
            db.AddInParameter(dbCommand, "parentID", DbType.Int32, domainObject.ParentID);
            db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
            // Paging and sorting travel as ordinary parameters. Nothing here checks page number,
            // page size or sort key, so any limits on them depend on the procedure.
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
            return dbCommand;
        }

        /// <summary>
        /// Maps each camelCase parameter name added above to its PascalCase identity property, for
        /// example "pageSize" to "PageSize". The cases must stay in step with the parameters, so
        /// that a validation error raised against a newly added parameter can still be reported.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "portID":
                    return "PortID";

                case "portType":
                    return "PortType";

                case "portName":
                    return "PortName";

                case "description":
                    return "Description";

                case "latitude":
                    return "Latitude";

                case "longitude":
                    return "Longitude";

                case "parentID":
                    return "ParentID";

                case "active":
                    return "Active";

                case "flags":
                    return "Flags";

                case "currentPage":
                    return "CurrentPage";

                case "pageSize":
                    return "PageSize";

                case "sortBy":
                    return "SortBy";

            }

            // Any other name throws ArgumentException, carrying a localized message and the
            // unknown name as the parameter name. Because the mapper runs inside
            // HandleSqlException, this exception propagates instead of the validation exception.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);

        }
    }
}

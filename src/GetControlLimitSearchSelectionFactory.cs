/*
 * Builds the GetControlLimitSearch command from a GetControlLimitSearchIdentity and maps its
 * parameter names to property names for error reporting. Every filter and paging value is bound as
 * an input parameter. The repository pairs this factory with GetControlLimitSearchFactory to read
 * the resulting rows.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetControlLimitSearchSelectionFactory : ISelectionFactory<GetControlLimitSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetControlLimitSearchSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, GetControlLimitSearchIdentity domainObject)
        {
            var command = db.GetStoredProcCommand("GetControlLimitSearch");

            // Unlike in the insert factory, each criterion is passed straight through, null
            // included, with no branch. How a null filter affects the result is decided inside the
            // procedure.
            db.AddInParameter(command, "controlLimitID", DbType.Int64, domainObject.ControlLimitID);
            db.AddInParameter(command, "controlLimitSetID", DbType.Int64, domainObject.ControlLimitSetID);
            db.AddInParameter(command, "name", DbType.String, domainObject.Name);
            db.AddInParameter(command, "limitTypeID", DbType.Int32, domainObject.LimitTypeID);
            db.AddInParameter(command, "value", DbType.Decimal, domainObject.Value);
            db.AddInParameter(command, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(command, "flags", DbType.Int32, domainObject.Flags);

            
            // Paging and sorting follow the filters, and sortBy is sent as a plain string.
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);


            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "controlLimitID": return "ControlLimitID";

                case "controlLimitSetID": return "ControlLimitSetID";

                case "name": return "Name";

                case "limitTypeID": return "LimitTypeID";

                case "value": return "Value";

                case "active": return "Active";

                case "flags": return "Flags";


                // The mapper also accepts the three paging names and returns the identity class's
                // property names for them rather than ControlLimit names; for example, "pageSize"
                // becomes "PageSize".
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

                default: throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}

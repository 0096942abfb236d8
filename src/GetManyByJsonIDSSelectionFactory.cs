/*
 * Builds a command for the stored procedure named in a GetManyByJsonIDSSearchIdentity. It sends
 * the JSON id list as jsonIds and the field name as fieldName, and adds extraParameter only when
 * one is set. The mapper translates names taken from procedure error messages back into property
 * names.
 */
using System;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetManyByJsonIDSSelectionFactory : ISelectionFactory<GetManyByJsonIDSSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetManyByJsonIDSSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, GetManyByJsonIDSSearchIdentity domainObject)
        {
            // The procedure name is used as given, so the same factory can drive different JSON-id
            // procedures.
            var selectCommand = db.GetStoredProcCommand(domainObject.StoredProcName);

            // The JSON text goes in as one string parameter, and parsing it is up to the
            // procedure.
            db.AddInParameter(selectCommand, "jsonIds", System.Data.DbType.String, domainObject.JsonIDs);
            db.AddInParameter(selectCommand, "fieldName", System.Data.DbType.String, domainObject.FieldName);
            // Null or empty skips the parameter entirely, so the procedure must not require it.
            if (!string.IsNullOrEmpty(domainObject.ExtraParameter))
            {
                db.AddInParameter(selectCommand, "extraParameter", System.Data.DbType.String, domainObject.ExtraParameter);
            }

            return selectCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only "ids", which is returned unchanged, and "fieldName" are recognised; every other
            // name throws with itself as paramName.
            switch (dbParameter)
            {
                case "ids":
                    return "ids";
                case "fieldName":
                    return "FieldName";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}

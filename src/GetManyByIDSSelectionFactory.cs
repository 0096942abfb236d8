/*
 * Turns a GetManyByIDSSearchIdentity into a command for whichever stored procedure the identity
 * names, so one factory serves any procedure that takes an xmlIDS and fieldName pair. Its mapper
 * converts names from procedure validation messages into property names.
 */
using System;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetManyByIDSSelectionFactory : ISelectionFactory<GetManyByIDSSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetManyByIDSSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, GetManyByIDSSearchIdentity domainObject)
        {
            // The procedure name is used exactly as the identity supplies it.
            var selectCommand = db.GetStoredProcCommand(domainObject.StoredProcName);
            db.AddInParameter(selectCommand, "xmlIDS", System.Data.DbType.String, domainObject.XMLIDS);
            db.AddInParameter(selectCommand, "fieldName", System.Data.DbType.String, domainObject.FieldName);
            // Null and empty both skip extraParameter, so a procedure called without it must not
            // require that argument.
            if (!string.IsNullOrEmpty(domainObject.ExtraParameter))
            {
                db.AddInParameter(selectCommand, "extraParameter", System.Data.DbType.String, domainObject.ExtraParameter);
            }
            return selectCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the two parameters that are always sent are mapped; a message naming
            // extraParameter falls to the default case.
            switch (dbParameter)
            {
                case "xmlIDS":
                    return "XMLIDS";

                case "fieldName":
                    return "FieldName";

                default:
                    // The format string receives no arguments, and dbParameter becomes the
                    // ArgumentException's paramName.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}

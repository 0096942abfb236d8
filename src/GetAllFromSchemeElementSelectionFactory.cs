/*
 * Supplies the command for the GetAllFromSchemeElement stored procedure and adds no parameters, so
 * the identity argument is ignored. It refuses every parameter-name mapping by throwing.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System;
    using System.Data.Common;
    using System.Globalization;

    internal sealed class GetAllFromSchemeElementSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetAllFromSchemeElementSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromSchemeElement");
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Every name passed in throws an ArgumentException with dbParameter as the parameter
            // name. The resource text is formatted with an empty argument array.
            throw new ArgumentException(string.Format(
                CultureInfo.CurrentCulture, GenericResources.InvalidParameterName, new object[] { }),
                dbParameter);
        }
    }
}

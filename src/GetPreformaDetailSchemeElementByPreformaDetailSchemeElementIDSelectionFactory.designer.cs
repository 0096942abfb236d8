using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    using System.Data;
    using System.Data.Common;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System.Globalization;
    using DataAccess.Generic;
    using System;
    
    internal sealed class GetPreformaDetailSchemeElementByPreformaDetailSchemeElementIDSelectionFactory : ISelectionFactory<System.Int32>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, System.Int32 PreformaDetailSchemeElementID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetPreformaDetailSchemeElementByPreformaDetailSchemeElementID");
            

            db.AddInParameter(dbCommand, "PreformaDetailSchemeElementID", DbType.Int32, PreformaDetailSchemeElementID);
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "PreformaDetailSchemeElementID":
                    return "PreformaDetailSchemeElementID";
                default:
                    throw new ArgumentException(string.Format(
                        CultureInfo.CurrentCulture,
                        GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}

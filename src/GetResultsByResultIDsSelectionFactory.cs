using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace Bravenor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary> 
    /// SelectionFactory for multiple results
    /// </summary>
    internal sealed class GetResultsByResultIDsSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        /// <summary> 
        /// Constructs a selection command for multiple Results.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, string resultIDs)
        {
            // resultIDs is passed as one string; splitting the list is left to the stored
            // procedure, and no format or emptiness check happens here.
            DbCommand cmd = db.GetStoredProcCommand("GetManyResultsByResultIDs");

            db.AddInParameter(cmd, "resultIDs", DbType.String, resultIDs);

            return cmd;
        }

        /// <summary> 
        /// Interface method implementation. Transform database column name
        /// to business entity propert name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only resultIDs maps; any other name throws ArgumentException carrying the unknown
            // name as its message.
            switch (dbParameter)
            {
                case "resultIDs":
                    return "ResultIDs";

                default:
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}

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
    internal sealed class GetResultsByTestIDsSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        /// <summary> 
        /// Constructs a selection command for multiple Results.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, string testIDs)
        {
            // testIDs goes in as one string list; parsing it is up to the stored procedure.
            var cmd = db.GetStoredProcCommand("GetManyResultsByTestIDs");
            db.AddInParameter(cmd, "testIDs", DbType.String, testIDs);
            return cmd;
        }

        /// <summary> 
        /// Interface method implementation. Transform database column name
        /// to business entity propert name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only testIDs is known; other names throw ArgumentException with the name as the
            // message.
            switch (dbParameter)
            {
                case "testIDs":
                    return "TestIDs";

                default:
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}

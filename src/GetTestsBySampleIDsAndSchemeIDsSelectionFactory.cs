using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Bravenor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary> 
    /// Constructs Test selection factory.
    /// </summary>
    internal sealed class GetTestsBySampleIDsAndSchemeIDsSelectionFactory : ISelectionFactory<GetTestsBySampleIDsAndSchemeIDsIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary> 
        /// Constructs a Select command for Test based on the specified primary key.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetTestsBySampleIDsAndSchemeIDsIdentity idObject)
        {
            // The procedure is named for SuiteIDs but receives the schemeIDs parameter, both as
            // unparsed strings.
            var cmd = db.GetStoredProcCommand("GetTestsBySampleIDsAndSuiteIDs");
            db.AddInParameter(cmd, "sampleIDs", DbType.String, idObject.SampleIDs);
            db.AddInParameter(cmd, "schemeIDs", DbType.String, idObject.SchemeIDs);
            return cmd;
        }

        /// <summary> 
        /// Interface method implementation. Transform database column name
        /// to business entity propert name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Names map to themselves unchanged; any other name throws ArgumentException.
            switch (dbParameter)
            {
                case "sampleIDs":
                    return "sampleIDs";
                case "schemeIDs":
                    return "schemeIDs";

                default:
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}

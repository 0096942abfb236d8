using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A data access factory class that creates the 
    /// SQL command necessary to invoke the "GetSchemeElementByAnalysisCodeAndByDigestCodeAndByLocationID"
    /// has one or more parameters and may or may not choose to implement IDbToBusinessEntityNameMapper.
    /// </summary>
    internal sealed class GetSchemeElementByAnalysisCodeAndByDigestCodeAndByLocationIDSelectionFactory
            : ISelectionFactory<GetSchemeElementByAnalysisCodeAndByDigestCodeAndByLocationIDIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<GetSchemeElementByAnalysisCodeAndByDigestCodeAndByLocationIDIdentity> Members

        /// <summary>
        /// Constructs the sql command needed to invoke the stored procedure that selects the one or more items.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetSchemeElementByAnalysisCodeAndByDigestCodeAndByLocationIDIdentity getSchemeElementByAnalysisCodeAndByDigestCodeAndByLocationIDIdentity)
        {
            // The procedure name must match the database object exactly. The command type is
            // stored procedure, so the name is not parsed as SQL.
            DbCommand cmd = db.GetStoredProcCommand("GetSchemeElementByAnalysisCodeAndByDigestCodeAndByLocationID");
            db.AddInParameter(cmd, "analysisCode", DbType.String, getSchemeElementByAnalysisCodeAndByDigestCodeAndByLocationIDIdentity.AnalysisCode);
            db.AddInParameter(cmd, "digestCode", DbType.String, getSchemeElementByAnalysisCodeAndByDigestCodeAndByLocationIDIdentity.DigestCode);
            db.AddInParameter(cmd, "locationID", DbType.Int32, getSchemeElementByAnalysisCodeAndByDigestCodeAndByLocationIDIdentity.LocationID);
			
            return cmd;
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps the DB parameter name to the object property name in the GetSchemeElementByAnalysisCodeAndByDigestCodeAndByLocationIDIdentity object.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Maps each procedure parameter name to an identity property name. Any name not listed
            // throws ArgumentException, so each new procedure parameter needs a case here.
            switch (dbParameter)
            {
            case "analysisCode": return "analysisCode";
            case "digestCode": return "digestCode";
            case "locationID": return "locationID";
            default : throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}

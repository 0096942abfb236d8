/*
 * Builds a GetManySampleOCMsBySampleIDs command with one string input, sampleIDs, holding the
 * caller's string as given; no splitting or checking happens here. The mapper translates that one
 * parameter name into a property name.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System;

    /// <summary>
    /// Selection Factory to retrive by string.
    /// </summary>
    public class GetManySampleOCMsBySampleIDsSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory Members
        public System.Data.Common.DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, string idObject)
        {
            System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("GetManySampleOCMsBySampleIDs");
            db.AddInParameter(dbCommand, "sampleIDs", DbType.String, idObject);
            return dbCommand;
        }
        #endregion

        #region IDbToBusinessEntityNameMapper
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The comparison is case-sensitive: "sampleIDs" maps to the property name "SampleIDs",
            // but "SampleIDs" itself falls through and throws ArgumentException.
            if (dbParameter == "sampleIDs")
            {
                return "SampleIDs";
            }

            throw new ArgumentException(dbParameter);
        }
        #endregion
    }
}

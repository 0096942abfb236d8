/*
 * Carries the two-part key, analysis code plus location ID, that AnalysisDeleteFactory turns into
 * the delete procedure's two parameters.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class AnalysisDeleteIdentity
    {
        #region Constructors

        public AnalysisDeleteIdentity(string analysisCode, int locationID)
        {
            LocationID = locationID;
            AnalysisCode = analysisCode;
        }

        #endregion

        #region Properties

        public int LocationID { get; set; }

        public string AnalysisCode { get; set; }

        #endregion
    }
}

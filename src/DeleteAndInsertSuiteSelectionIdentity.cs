/*
 * Carries the two inputs of the delete-and-insert command: a string of IDs and an XML string. The
 * constructor sets both, and DeleteAndInsertSuiteSelectionFactory reads them when it binds its
 * parameters. Neither value is checked here.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class DeleteAndInsertSuiteSelectionIdentity
    {
        #region Constructors
        public DeleteAndInsertSuiteSelectionIdentity(string suiteInclusionExclusionIDs, string suiteInclusionExclusionInsertXML)
        {
            SuiteInclusionExclusionID = suiteInclusionExclusionIDs;
            SuiteInclusionExclusionInsertXML = suiteInclusionExclusionInsertXML;
        }

        #endregion


        #region Public Properties
        /// <summary>
        /// Gets or sets the SuiteInclusionExclusionID.
        /// </summary>
        /// <value>The SuiteInclusionExclusionID.</value>
        public string SuiteInclusionExclusionID { get; set; }


        /// <summary>
        /// Gets or sets SuiteInclusionExclusionInsertXML.
        /// </summary>
        /// <value>The SuiteInclusionExclusionInsertXML.</value>
        public string SuiteInclusionExclusionInsertXML { get; set; }

        #endregion

    }
}

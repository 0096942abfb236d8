/*
 * Holds the three arguments of the analysis-code, digest-code and location-ID lookup as one
 * object, whose AnalysisCode, DigestCode and LocationID are read by the matching selection factory
 * to fill the stored procedure's parameters.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A identity object that identifies method parameters of the method "GetSchemeElementByAnalysisCodeAndByDigestCodeAndByLocationID".  
    /// Concrete data access objects may inherit from this class.  This class should not be changed.
    /// </summary>
    internal class GetSchemeElementByAnalysisCodeAndByDigestCodeAndByLocationIDIdentity
    {
        /// <summary>
        /// Stores the values exactly as passed, including null strings; all three remain changeable
        /// through the properties afterwards.
        /// </summary>
        public GetSchemeElementByAnalysisCodeAndByDigestCodeAndByLocationIDIdentity(System.String analysisCodeField, System.String digestCodeField, System.Int32 locationIDField)
        {
            this.analysisCodeField = analysisCodeField;
            this.digestCodeField = digestCodeField;
            this.locationIDField = locationIDField;
        }

        #region Fields (3 Parameters)
        /// <summary>
        /// Backing fields exposed one-to-one by the three properties below.
        /// </summary>
        private System.String analysisCodeField;
        private System.String digestCodeField;
        private System.Int32 locationIDField;
        #endregion

        #region Methods (3 Properties)
        public System.String AnalysisCode
        {
            get { return this.analysisCodeField; }
            set { this.analysisCodeField = value; }
        }
        public System.String DigestCode
        {
            get { return this.digestCodeField; }
            set { this.digestCodeField = value; }
        }
        public System.Int32 LocationID
        {
            get { return this.locationIDField; }
            set { this.locationIDField = value; }
        }
        #endregion
    }
}

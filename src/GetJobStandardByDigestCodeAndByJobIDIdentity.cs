/*
 * Carries the two lookup keys, a digest code and a job ID, from the repository to the selection
 * factory. The factory reads them back through DigestCode and JobID to fill the procedure's
 * parameters. The constructor only stores its arguments, so a null digest code is kept as given,
 * and both values can still be changed later through the setters.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetJobStandardByDigestCodeAndByJobIDIdentity
    {
        // Fields
        private string digestCodeField;
        private long jobIDField;

        // Methods
        public GetJobStandardByDigestCodeAndByJobIDIdentity(string digestCodeField, long jobIDField)
        {
            this.digestCodeField = digestCodeField;
            this.jobIDField = jobIDField;
        }

        // Properties
        public string DigestCode
        {
            get
            {
                return this.digestCodeField;
            }
            set
            {
                this.digestCodeField = value;
            }
        }

        public long JobID
        {
            get
            {
                return this.jobIDField;
            }
            set
            {
                this.jobIDField = value;
            }
        }
    }
}

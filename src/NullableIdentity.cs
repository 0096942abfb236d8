namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This class is used for Null identity. For those SPs needed no parameters.
    /// </summary>
    public class NullableIdentity
    {
        /// <summary>
        /// Carries no data; it only fills the identity type argument for procedures that take no
        /// parameters.
        /// </summary>
        public NullableIdentity()
        {

        }
    }
}

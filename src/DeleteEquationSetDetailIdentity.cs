namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Carries the pair of keys that DeleteEquationSetDetailExtended needs, so that both travel
    /// through the generic single-argument delete path.
    /// </summary>
    class DeleteEquationSetDetailIdentity
    {

        public DeleteEquationSetDetailIdentity(int equationSetDetailID, int equationSetID)
        {
            EquationSetDetailID = equationSetDetailID;
            EquationSetID = equationSetID;
        }

        /// <summary>
        /// Shadows name of EquationSetDetailID.
        /// </summary>
        public int EquationSetDetailID { get; set; }
        /// <summary>
        /// Shadows name of EquationSetID.
        /// </summary>
        public int EquationSetID { get; set; }
    }
}

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Carries the two values for the fetch-by-field-ids query; both stay as raw strings and are
    /// neither checked nor parsed here.
    /// </summary>
    internal class GetCrossStandardCalculationTemplateDetailByFieldIdentity
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="GetCrossStandardCalculationTemplateDetailByFieldIdentity" /> class.
        /// </summary>
        /// <param name="fieldIDs">The field i ds.</param>
        /// <param name="fieldName">Name of the field.</param>
        public GetCrossStandardCalculationTemplateDetailByFieldIdentity(string fieldIDs, string fieldName)
        {
            this.FieldIDs = fieldIDs;
            this.FieldName = fieldName;
        }
        #endregion
        #region Properties
        /// <summary>
        /// Gets or sets the field i ds.
        /// </summary>
        /// <value>
        /// The field i ds.
        /// </value>
        public string FieldIDs { get; set; }
        /// <summary>
        /// Gets or sets the name of the field.
        /// </summary>
        /// <value>
        /// The name of the field.
        /// </value>
        public string FieldName { get; set; }
        #endregion
    }
}

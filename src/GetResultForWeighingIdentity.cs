using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Holds information about the selection to construct and execute GetResultForWeighingSelectionFactory.
    /// </summary>
    internal class GetResultForWeighingIdentity
    {

        /// <summary>
        /// Both values are XML strings passed through unchanged; nothing here checks them.
        /// </summary>
        public GetResultForWeighingIdentity(string sampleXML, string elementSymbolXML)
        {
            this.SampleXML = sampleXML;
            this.ElementSymbolXML = elementSymbolXML;
            
        }


        /// <summary>
        /// Gets or sets the sample XML.
        /// </summary>
        public string SampleXML { get; set; }

        /// <summary>
        /// Sent to the procedure as the "elementXML" parameter, not under this property's name.
        /// </summary>
        public string ElementSymbolXML { get; set; }

    }
}

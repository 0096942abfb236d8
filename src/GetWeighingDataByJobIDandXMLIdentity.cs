/*
 * Carries a job ID and an element-symbol XML string, which the matching selection factory sends as
 * the jobID and XML parameters of GetWeighingDataByJobIDandXML.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System.Data.Common;

    using BraveNor.LIMS.DAL.DataAccess.Generic;

    using Microsoft.Practices.EnterpriseLibrary.Data;

    internal class GetWeighingDataByJobIDandXMLIdentity
    {
        public GetWeighingDataByJobIDandXMLIdentity(long jobID, string elementSymbolXML)
        {
            JobID = jobID;
            ElementSymbolXML = elementSymbolXML;
        }

        public long JobID { get; set; }

        public string ElementSymbolXML { get; set; }
    }
}

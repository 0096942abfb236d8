/*
 * Builds the ReStoreWeight stored-procedure command from a job ID and an XML string, and defines
 * the identity type that carries those two values. The command comes from the IDeleteFactory
 * contract's ConstructDeleteCommand. The mapper turns parameter names in procedure error messages
 * into property names.
 */
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ReStoreWeightSelectionFactory : IDeleteFactory<ReStoreWeightIdentity>, IDbToBusinessEntityNameMapper
    {
        public ReStoreWeightSelectionFactory()
        {
        }

        public DbCommand ConstructDeleteCommand(Database db, ReStoreWeightIdentity domainObject)
        {
            var cmd = db.GetStoredProcCommand("ReStoreWeight");
            // JobID is a long and goes in as Int64, so the procedure's jobID parameter must accept
            // the bigint range.
            db.AddInParameter(cmd, "jobID", System.Data.DbType.Int64, domainObject.JobID);
            // ElementSymbolXML is passed unchanged as a single string parameter.
            db.AddInParameter(cmd, "XML", System.Data.DbType.String, domainObject.ElementSymbolXML);
            return cmd;
        }
                
        /// <summary>
        /// Only "jobID" and "XML" are recognised; any other name raised by the procedure throws
        /// ArgumentException with that name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "jobID": return "JobID";
                case "XML": return "XML";
                default:
                    throw new System.ArgumentException(dbParameter);
            }
        }
    }

    /// <summary>
    /// Pairs the job ID with the XML payload that ConstructDeleteCommand reads. The constructor
    /// does no checking, so a null XML string reaches the command.
    /// </summary>
    internal class ReStoreWeightIdentity
    {
        public ReStoreWeightIdentity(long jobID, string elementSymbolXML)
        {
            JobID = jobID;
            ElementSymbolXML = elementSymbolXML;
        }
        public long JobID { get; set; }
        public string ElementSymbolXML { get; set; }
    }
}

using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Instances of this class are specialized in constructing ADO.NET selection
    /// commands. The commands are constructed for a given type of identity-class.
    /// Each instance of this class is only suited for one particular identity type.
    /// </summary>
    internal sealed class InsertManyJobStorageRegimeSelectionFactory : ISelectionFactory<string>,
        IDbToBusinessEntityNameMapper
    {
        #region Construction

		public InsertManyJobStorageRegimeSelectionFactory()
		{
		}
           
		#endregion

		#region Methods

		/// <summary>
		/// Constructs a <see cref="DbCommand"/> that, when executed, inserts the
		/// job storage regimes described by the supplied XML.
		/// </summary>
        public DbCommand ConstructSelectCommand(Database db, string resultsXML)
        {
            // The procedure inserts every regime described in the XML in one call, so the caller
            // must supply the whole batch as one document.
            const string spName = "InsertManyJobStorageRegime";
            
            DbCommand dbCommand = db.GetStoredProcCommand(spName);
            // The XML is sent as DbType.String, a Unicode string parameter. Its structure is
            // whatever the procedure expects, and nothing here validates it.
            db.AddInParameter(dbCommand, "XML", DbType.String, resultsXML);
            
            return dbCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "XML":
                    return "XML";
                default:
                    // An unknown name throws an ArgumentException whose message is the parameter
                    // name itself, not the resource text the other mappers use.
                    throw new System.ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}

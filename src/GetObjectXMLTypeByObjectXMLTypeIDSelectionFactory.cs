using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Despite its type name, this builds GetObjectXMLByObjectXMLID with a 64-bit ObjectXMLID
    /// parameter.
    /// </summary>
    internal sealed class GetObjectXMLTypeByObjectXMLTypeIDSelectionFactory : ISelectionFactory<long>,
                                                              IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db,long ObjectXMLID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetObjectXMLByObjectXMLID");
            db.AddInParameter(dbCommand, "ObjectXMLID", DbType.Int64, ObjectXMLID);
            return dbCommand;
        }

        /// <summary>
        /// Only ObjectXMLID is known; any other name throws ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "ObjectXMLID":
                    return "ObjectXMLID";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}

/*
 * Builds the command that fetches one ObjectXMLType by key and maps its single parameter name back
 * to the entity property.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Builds GetObjectXMLTypeByObjectXMLTypeID with a 64-bit ObjectXMLTypeID parameter.
    /// </summary>
    internal sealed class GetObjectXMLTypeByObjectXMLTypeIDSelectionFactory : ISelectionFactory<long>,
                                                              IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// The key is sent as DbType.Int64; ObjectXMLTypeDeleteFactory sends the same-named key as
        /// Int32.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db,long ObjectXMLTypeID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetObjectXMLTypeByObjectXMLTypeID");
            db.AddInParameter(dbCommand, "ObjectXMLTypeID", DbType.Int64, ObjectXMLTypeID);
            return dbCommand;
        }

        /// <summary>
        /// Only ObjectXMLTypeID is known; any other name throws ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "ObjectXMLTypeID":
                    return "ObjectXMLTypeID";
                default:
                    // The single-argument ArgumentException treats dbParameter as the message, so
                    // ParamName stays null, unlike the factories that use GenericResources.
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}

/*
 * Defines a key made of element symbol, digest code and standard ID, and the factory that builds
 * the StandardCRMDefaultByElementbyStandardID stored-procedure command from it.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    class GetStandardCRMDefaultByElementbyStandardIDIdentity
    {
        /// <summary>
        /// All three values are strings, including StandardID, and are stored without any checks.
        /// </summary>
        public GetStandardCRMDefaultByElementbyStandardIDIdentity(string elementSymbol, string digestcode, string standardID)
        {
            this.ElementSymbol = elementSymbol;
            this.Digestcode = digestcode;
            this.StandardID = standardID;
        }

        public string ElementSymbol
        {
            get;
            set;
        }

        public string Digestcode
        {
            get;
            set;
        }

        public string StandardID
        {
            get;
            set;
        }
    }

    internal sealed class GetStandardCRMDefaultByElementbyStandardIDSelectionFactory :
        ISelectionFactory<GetStandardCRMDefaultByElementbyStandardIDIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<GetStandardCRMDefaultByElementbyStandardIDIdentity> Members

        /// <summary>
        /// The element symbol and standard ID are added as DbType.String parameters, so the
        /// procedure receives the standard ID as text.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetStandardCRMDefaultByElementbyStandardIDIdentity domainObject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("StandardCRMDefaultByElementbyStandardID");
            db.AddInParameter(dbCommand, "elementSymbol", DbType.String, domainObject.ElementSymbol);
            db.AddInParameter(dbCommand, "standardID", DbType.String, domainObject.StandardID);
            return dbCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members
        /// <summary>
        /// Maps the two command parameters to the identity's property names. An unknown name throws
        /// ArgumentException with that name as the message.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "elementSymbol":
                    return "ElementSymbol";

                case "standardID":
                    return "StandardID";
               
                default:
                    throw new ArgumentException(dbParameter);
            }
        }
        #endregion
    }
}

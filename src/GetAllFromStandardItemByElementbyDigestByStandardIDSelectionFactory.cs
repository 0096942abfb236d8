/*
 * Builds the stored-procedure call that selects standard items by element symbol, digest code and
 * standard ID, and turns the procedure's parameter names back into entity property names. The
 * identity object carries the three string filters. ConstructSelectCommand copies each filter into
 * an input parameter of the same name. MapDbParameterToBusinessEntityProperty maps those three
 * names back and throws ArgumentException for any other name.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// Holds the three filter values and nothing else. The constructor does no checking, so null
    /// strings reach AddInParameter unchanged.
    /// </summary>
    internal class GetAllFromStandardItemByElementbyDigestByStandardIDIdentity
    {
        public GetAllFromStandardItemByElementbyDigestByStandardIDIdentity(string elementSymbol, string digestcode, string standardID)
        {
            this.ElementSymbol = elementSymbol;

            this.Digestcode = digestcode;

            this.StandardID = standardID;
        }

        public string ElementSymbol{get; set;}

        public string Digestcode{get; set;}

        public string StandardID{get; set;}
    }

    internal class GetAllFromStandardItemByElementbyDigestByStandardIDSelectionFactory : ISelectionFactory<GetAllFromStandardItemByElementbyDigestByStandardIDIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Initializes an instance of the <see cref="GetAllFromStandardItemByElementbyDigestByStandardIDSelectionFactory" /> class.
        /// </summary>
        public GetAllFromStandardItemByElementbyDigestByStandardIDSelectionFactory()
        {
        }

        /// <summary>
        /// With database instance to create command GetAllFromStandardItemByElementbyDigestByStandardID
        /// </summary>
        /// <param name="db">instance</param>
        public DbCommand ConstructSelectCommand(Database db, GetAllFromStandardItemByElementbyDigestByStandardIDIdentity domainObject)
        {
            // These parameter names must match the procedure's own names. They are also the keys
            // the mapper below recognises, so renaming one means changing both places.
            DbCommand dbCommand = db.GetStoredProcCommand("GetAllFromStandardItemByElementbyDigestByStandardID");

            db.AddInParameter(dbCommand, "elementSymbol", DbType.String, domainObject.ElementSymbol);

            db.AddInParameter(dbCommand, "digestcode", DbType.String, domainObject.Digestcode);

            db.AddInParameter(dbCommand, "standardID", DbType.String, domainObject.StandardID);   

            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "elementSymbol":
                    return "ElementSymbol";
                case "digestcode" :
                    return "Digestcode";
                case "standardID" :
                    return "StandardID";
                default:
                    // Any name outside the three parameters lands here, and so does a null,
                    // because a switch on a null string falls to default. The exception message is
                    // just the raw name.
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}

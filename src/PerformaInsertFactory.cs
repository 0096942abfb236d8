using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A command object for the InsertPerforma stored procedure.
    /// </summary>
    internal sealed class PerformaInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<Performa>
    {
        #region IInsertFactory<Performa> Members

        #region Constructors
        /// <summary>
        /// Creates an instance of a PerformaInsertFactory
        /// </summary>
        public PerformaInsertFactory()
            : base()
        {

        }
        #endregion

        /// <summary>
        /// Constructs the command that will insert the given business object into the repository.
        /// </summary>
        /// <param name="db">The database that will be used to create the command.</param>
        /// <param name="performa">The business object to be inserted into the repository.</param>
        /// <returns>A command that will insert the target business object into the repository.</returns>
        public DbCommand ConstructInsertCommand(Database db, Performa performa)
        {
            // A parameter added without a value is sent as null, so each nullable property goes to
            // the stored procedure as a database null when it has no value.
            DbCommand cmd = db.GetStoredProcCommand("InsertPerforma");
            if (performa.Active.HasValue == false)
            {
                db.AddInParameter(cmd, "active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(cmd, "active", DbType.Boolean, performa.Active);
            }

            if (performa.Flags.HasValue == false)
            {
                db.AddInParameter(cmd, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "flags", DbType.Int32, performa.Flags);
            }

            // This is an output parameter: the database fills it with the new key, and SetNewID
            // reads it back after the command has run.
            db.AddOutParameter(cmd, "performaID", DbType.Int32, performa.PerformaID);

            if (performa.PerformaName == null)
            {
                db.AddInParameter(cmd, "performaName", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "performaName", DbType.String, performa.PerformaName);
            }

            if (performa.CreatedBy == null)
            {
                db.AddInParameter(cmd, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "createdBy", DbType.String, performa.CreatedBy);
            }


            if (performa.CreatedOn.HasValue == false)
            {
                db.AddInParameter(cmd, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "createdOn", DbType.DateTime, performa.CreatedOn);
            }

            if (performa.LastUpdatedBy == null)
            {
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, performa.LastUpdatedBy);
            }


            if (performa.LastUpdatedOn.HasValue == false)
            {
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, performa.LastUpdatedOn);
            }

            // LocationID is always sent, with no null check, unlike the nullable fields around it.
            db.AddInParameter(cmd, "locationID", DbType.Int32, performa.LocationID);

            if (performa.SchemeID.HasValue == false)
            {
                db.AddInParameter(cmd, "schemeID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "schemeID", DbType.Int32, performa.SchemeID);
            }

            if (performa.ObjectXMLData == null)
            {
                db.AddInParameter(cmd, "objectXMLData", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "objectXMLData", DbType.String, performa.ObjectXMLData);
            }


            return cmd;
        }

        /// <summary>
        /// Performs an insert and assigns the newly created ID to the business entity.
        /// </summary>
        /// <param name="db">The database that will be used to create the command.</param>
        /// <param name="performa">The business object to be updated in the repository.</param>
        /// <param name="command">The command that was used to insert the business object into the repository.</param>
        public void SetNewID(Database db, DbCommand command, Performa performa)
        {
            // The cast to int throws if the stored procedure leaves the output parameter null, so
            // it must always assign the new key.
            int newID = (int)db.GetParameterValue(command, "performaID");
            performa.PerformaID = newID;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps the name of the database parameter to the business entity property.
        /// </summary>
        /// <param name="dbParameter">Name of the database parameter.</param>
        /// <returns>The associated business entity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // There is no case for performaID, so a rule breach that names the output key ends in
            // an ArgumentException.
            switch (dbParameter)
            {
                case "active":
                    return "Active";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "locationID":
                    return "LocationID";
                case "performaName":
                    return "PerformaName";
                case "flags":
                    return "flags";
                case "schemeID":
                    return "schemeID";
                case "objectXMLData":
                    return "objectXMLData";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }

        }

        #endregion


    }

}

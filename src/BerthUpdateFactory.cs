/*
 * Turns a changed Berth into a call to the UpdateBerth stored procedure and maps parameter names
 * from the procedure's validation errors back to Berth property names. It sends the same fields as
 * the insert command, except that berthID goes in as an ordinary input value rather than coming
 * back as output. The mapper therefore knows berthID as well.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class BerthUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<Berth>
    {
        #region IUpdateFactory<Berth> Members

        public DbCommand ConstructUpdateCommand(Database db, Berth berth)
        {
           DbCommand dbCommand = db.GetStoredProcCommand("UpdateBerth");

          // Nullable values follow the same rule as on insert: no value when empty, the value when
          // set. For a Berth with BerthName null and Active false, berthName is added with no
          // value and active with false.
          if (!berth.Active.HasValue)
             db.AddInParameter(dbCommand, "active", DbType.Boolean);
          else
             db.AddInParameter(dbCommand, "active", DbType.Boolean, berth.Active);

          if (berth.BerthDescription == null)
             db.AddInParameter(dbCommand, "berthDescription", DbType.String);
          else
             db.AddInParameter(dbCommand, "berthDescription", DbType.String, berth.BerthDescription);

          // berthID is added without any check, so whatever BerthID currently holds on the entity
          // is sent as-is.
          db.AddInParameter(dbCommand, "berthID", DbType.Int32, berth.BerthID);

          if (berth.BerthName == null)
             db.AddInParameter(dbCommand, "berthName", DbType.String);
          else
             db.AddInParameter(dbCommand, "berthName", DbType.String, berth.BerthName);

          if (berth.CreatedBy == null)
             db.AddInParameter(dbCommand, "createdBy", DbType.String);
          else
             db.AddInParameter(dbCommand, "createdBy", DbType.String, berth.CreatedBy);

          if (!berth.CreatedOn.HasValue)
             db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
          else
             db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, berth.CreatedOn);

          if (berth.LastUpdatedBy == null)
             db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
          else
             db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, berth.LastUpdatedBy);

          if (!berth.LastUpdatedOn.HasValue)
             db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
          else
             db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, berth.LastUpdatedOn);

          // LoadPortID is likewise sent without a null check.
          db.AddInParameter(dbCommand, "loadPortID", DbType.Int32, berth.LoadPortID);

          if (!berth.OrderNumber.HasValue)
             db.AddInParameter(dbCommand, "orderNumber", DbType.Int16);
          else
             db.AddInParameter(dbCommand, "orderNumber", DbType.Int16, berth.OrderNumber);

           return dbCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {

          // Unlike the insert mapper, this one has a berthID case because berthID is an input
          // here. Unknown names raise ArgumentException with the name as the message.
          switch (dbParameter)
            {
                case "active":
                    return "Active";
                case "berthDescription":
                    return "BerthDescription";
                case "berthID":
                    return "BerthID";
                case "berthName":
                    return "BerthName";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "loadPortID":
                    return "LoadPortID";
                case "orderNumber":
                    return "OrderNumber";
                default: throw new ArgumentException(dbParameter);
            }
        }

        #endregion
					
        public BerthUpdateFactory()
        {
        }
    }
}

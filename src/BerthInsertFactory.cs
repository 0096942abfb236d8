/*
 * Turns a Berth into a call to the InsertBerth stored procedure, then copies the
 * database-generated ID back onto the same Berth. ConstructInsertCommand adds one parameter per
 * field, with berthID as an output parameter. SetNewID must come after the command has executed,
 * because the output value only exists then. The name mapper turns a parameter name reported in a
 * validation error into the Berth property name, so the repository can say which property failed.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class BerthInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<Berth>
    {
        #region IInsertFactory<Berth> Members

        public DbCommand ConstructInsertCommand(Database db, Berth berth)
        {
          DbCommand dbCommand = db.GetStoredProcCommand("InsertBerth");

          // Each nullable field follows the same rule: an empty one is added through the overload
          // with no value, a set one with its value. For example, Active = null adds "active" with
          // no value, while Active = true adds it with true.
          if (!berth.Active.HasValue)
             db.AddInParameter(dbCommand, "active", DbType.Boolean);
          else
             db.AddInParameter(dbCommand, "active", DbType.Boolean, berth.Active);

          if (berth.BerthDescription == null)
             db.AddInParameter(dbCommand, "berthDescription", DbType.String);
          else
             db.AddInParameter(dbCommand, "berthDescription", DbType.String, berth.BerthDescription);

          // The new identity comes back through this output parameter, so nothing from BerthID is
          // sent as an input value.
          db.AddOutParameter(dbCommand, "berthID", DbType.Int32, berth.BerthID);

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

          // LoadPortID is added without a null check, so whatever it holds is sent.
          db.AddInParameter(dbCommand, "loadPortID", DbType.Int32, berth.LoadPortID);

          if (!berth.OrderNumber.HasValue)
             db.AddInParameter(dbCommand, "orderNumber", DbType.Int16);
          else
             db.AddInParameter(dbCommand, "orderNumber", DbType.Int16, berth.OrderNumber);

           return dbCommand;

        }
      
        public void SetNewID(Database db, DbCommand command, Berth berth)
        {
           // The cast to int expects the output parameter to hold an Int32. If it is read before
           // the command has run, or DBNull comes back, the cast throws.
           int identity = (int) db.GetParameterValue(command, "berthID");
           berth.BerthID = identity;       
        }
        #endregion

        public BerthInsertFactory()
        {
        }

        #region IDbToBusinessEntityNameMapper Members

        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            // berthID, the output parameter, has no case here, so an error naming it raises
            // ArgumentException like any other unknown name.
            switch (dbParameter)
            {
                case "active":
                    return "Active";
                case "berthDescription":
                    return "BerthDescription";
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
    }
}

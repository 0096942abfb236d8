/*
 * Builds the InsertPrepAdmin stored-procedure command from a PrepAdmin, copies the key the
 * database generates back into the entity, and maps database parameter names for validation
 * errors. ConstructInsertCommand must run first, since it registers prepAdminID as an output
 * parameter. Once the command has executed, SetNewID reads that parameter from the same command
 * and writes it to PrepAdminID. PrepAdminRepository.Add hands this factory to the base Add and, on
 * a SqlException, passes it to HandleSqlException as the name mapper.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class PrepAdminInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<PrepAdmin>
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public PrepAdminInsertFactory()
        {
        }

        #region public methods

        /// <summary>
        /// Construct the Insert Command
        /// </summary>
        /// <param name="db">Microsoft Enterprise Library database instance</param>
        /// <param name="prepAdmin">PrepAdmin business entity object</param>
        /// <returns>DBCommand which will be used to insert data into the PrepAdmin table</returns>
        public DbCommand ConstructInsertCommand(Database db, PrepAdmin prepAdmin)
        {
            DbCommand dbInsertCommand = db.GetStoredProcCommand("InsertPrepAdmin");

            // prepAdminID is an output parameter: the procedure fills it, and SetNewID reads it
            // back under the same name.
            db.AddOutParameter(dbInsertCommand, "prepAdminID", DbType.Int32, prepAdmin.PrepAdminID);
            // Text and nullable fields follow the same pattern. When a value is unset, the
            // parameter is declared with only its name and type, and no value is taken from the
            // entity.
            if (prepAdmin.PrepKey == null)
            {
                db.AddInParameter(dbInsertCommand, "prepKey", DbType.String);
            }
            else
            {
                db.AddInParameter(dbInsertCommand, "prepKey", DbType.String, prepAdmin.PrepKey);
            }

            if (prepAdmin.PrepValue == null)
            {
                db.AddInParameter(dbInsertCommand, "prepValue", DbType.String);
            }
            else
            {
                db.AddInParameter(dbInsertCommand, "prepValue", DbType.String, prepAdmin.PrepValue);
            }

            if (prepAdmin.CreatedBy == null)
            {
                db.AddInParameter(dbInsertCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbInsertCommand, "createdBy", DbType.String, prepAdmin.CreatedBy);
            }

            if (!prepAdmin.CreatedOn.HasValue)
            {
                db.AddInParameter(dbInsertCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbInsertCommand, "createdOn", DbType.DateTime, prepAdmin.CreatedOn);
            }

            if (prepAdmin.LastUpdatedBy == null)
            {
                db.AddInParameter(dbInsertCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbInsertCommand, "lastUpdatedBy", DbType.String, prepAdmin.LastUpdatedBy);
            }

            if (!prepAdmin.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(dbInsertCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbInsertCommand, "lastUpdatedOn", DbType.DateTime, prepAdmin.LastUpdatedOn);
            }

            // locationID is passed directly, without a HasValue or null test.
            db.AddInParameter(dbInsertCommand, "locationID", System.Data.DbType.Int32, prepAdmin.LocationID);

            return dbInsertCommand;
        }
        /// <summary>
        /// Set the ID of the newly inserted row. 
        /// </summary>
        /// <param name="db">Microsoft Enterprise Library database instance</param>
        /// <param name="command">The calling Command</param>
        /// <param name="PrepAdmin">TPrepAdmin business entity object</param>        
        public void SetNewID(Database db, DbCommand command, PrepAdmin PrepAdmin)
        {
            // Reads the output value from the executed command. The name must match the one
            // registered in ConstructInsertCommand.
            object objPrepAdminID = db.GetParameterValue(command, "prepAdminID");
            // The unboxing cast needs a boxed Int32. If the procedure leaves the output as DBNull,
            // the cast throws InvalidCastException and PrepAdminID is left unchanged.
            Int32 insertPrepAdminID = (Int32)objPrepAdminID;
            PrepAdmin.PrepAdminID = insertPrepAdminID;
        }

        /// <summary>
        /// Known parameters are mapped to the same name. Validation errors on any other
        /// parameter throw ArgumentException here.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            // Unlike the job sample preparation update factory, names here come back unchanged
            // rather than capitalised: a message 'prepKey:required' yields the property 'prepKey'.
            switch (dbParameter)
            {
                case "prepAdminName":
                    return "prepAdminName";

                case "locationID":
                    return "locationID";

                case "prepAdminID":
                case "prepKey":
                case "prepValue":
                case "createdBy":
                case "createdOn":
                case "lastUpdatedBy":
                case "lastUpdatedOn":
                    return dbParameter;

                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
#endregion

/*
 * Builds the UpdateRole stored-procedure command from a Role and maps that command's parameter
 * names back to Role property names. Each optional member is checked first. When it has no value,
 * the parameter is still added, through the overload that takes no value, so the command always
 * carries all eleven parameters. The mapper covers exactly the eleven names the command adds, so
 * an error naming any of them can be turned into a property name.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
#region Navigation
// Class RoleUpdateFactory  - line 24
// Constructor RoleUpdateFactory() - line 29
// Method ConstructUpdateCommand(Database,Role) - line 37
// Method MapDbParameterToBusinessEntityProperty(System.string) - line 140
#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class RoleUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<Role>
    {
        /// <summary>
        /// Holds no state, so one instance can build any number of commands.
        /// </summary>
        public RoleUpdateFactory()
        {
        }

        #region IUpdateFactory Members

        public DbCommand ConstructUpdateCommand(Database db, Role role)
        {
            DbCommand dbcmd = db.GetStoredProcCommand("UpdateRole");
            
			// Nullable value members are tested with HasValue and reference members with a null
			// comparison. Both branches add a parameter of the same name and type, so the
			// parameter list never depends on which members are set.
			if (!role.Active.HasValue)
			{
				db.AddInParameter(dbcmd, "active", DbType.Boolean);
			}
            else
            {
			    db.AddInParameter(dbcmd, "active", DbType.Boolean, role.Active);
            }
			if (role.CreatedBy == null)
			{
				db.AddInParameter(dbcmd, "createdBy", DbType.String);
			}
            else
            {
			    db.AddInParameter(dbcmd, "createdBy", DbType.String, role.CreatedBy);
            }
			if (!role.CreatedOn.HasValue)
			{
				db.AddInParameter(dbcmd, "createdOn", DbType.DateTime);
			}
            else
            {
			    db.AddInParameter(dbcmd, "createdOn", DbType.DateTime, role.CreatedOn);
            }
			if (role.Description == null)
			{
				db.AddInParameter(dbcmd, "description", DbType.String);
			}
            else
            {
			    db.AddInParameter(dbcmd, "description", DbType.String, role.Description);
            }
			if (role.LastUpdatedBy == null)
			{
				db.AddInParameter(dbcmd, "lastUpdatedBy", DbType.String);
			}
            else
            {
			    db.AddInParameter(dbcmd, "lastUpdatedBy", DbType.String, role.LastUpdatedBy);
            }
			if (!role.LastUpdatedOn.HasValue)
			{
				db.AddInParameter(dbcmd, "lastUpdatedOn", DbType.DateTime);
			}
            else
            {
			    db.AddInParameter(dbcmd, "lastUpdatedOn", DbType.DateTime, role.LastUpdatedOn);
            }
			// LocationID and RoleID are passed without the null branch used for the other members.
			db.AddInParameter(dbcmd, "locationID", DbType.Int32, role.LocationID);
			db.AddInParameter(dbcmd, "roleID", DbType.Int32, role.RoleID);
			if (role.RoleName == null)
			{
				db.AddInParameter(dbcmd, "roleName", DbType.String);
			}
            else
            {
			    db.AddInParameter(dbcmd, "roleName", DbType.String, role.RoleName);
            }
			if (!role.Flags.HasValue)
			{
				db.AddInParameter(dbcmd, "flags", DbType.Int32);
			}
            else
            {
			    db.AddInParameter(dbcmd, "flags", DbType.Int32, role.Flags);
            }


			if (!role.DivisionID.HasValue)
			{
				// divisionID is declared as Int16, unlike the Int32 used for locationID, roleID
				// and flags, so its value has to fit in 16 bits, from -32768 to 32767.
				db.AddInParameter(dbcmd, "divisionID", DbType.Int16);
			}
            else
            {
			    db.AddInParameter(dbcmd, "divisionID", DbType.Int16, role.DivisionID);
            }

            return dbcmd;
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "active": return "Active";
                case "createdBy": return "CreatedBy";
                case "createdOn": return "CreatedOn";
                case "description": return "Description";
                case "lastUpdatedBy": return "LastUpdatedBy";
                case "lastUpdatedOn": return "LastUpdatedOn";
                case "locationID": return "LocationID";
                case "roleID": return "RoleID";
                case "roleName": return "RoleName";
                case "flags": return "Flags";
				case "divisionID": return "DivisionID";

                // Any other name throws ArgumentException, with the InvalidParameterName resource
                // as its message and the unknown name as its parameter name.
                default:
                    throw new ArgumentException(string.Format(
                    CultureInfo.CurrentCulture
                    , GenericResources.InvalidParameterName
                    ),
                    dbParameter);
            }
        }

        #endregion


    }
}

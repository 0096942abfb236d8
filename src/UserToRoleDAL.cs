using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Linq;


namespace BraveNor.LIMS.DAL.DataAccess
{
    //Class to update the User to Role mapping.
    internal class UserToRoleUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<UserToRole>
    {
        #region constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public UserToRoleUpdateFactory() { }
        #endregion

        #region Construct update command into Database

        /// <summary>
        /// Updating the User to Role mapping.
        /// </summary>
        /// <param name="db">Database on which we will execute the stored procedure</param>
        /// <param name="userToRole">User to Role mapping record that we will update using the supplied database</param>
        /// <returns>Update command that we will execute on the supplied database</returns>
        public DbCommand ConstructUpdateCommand(Database db, UserToRole userToRole)
        {
            // Every parameter is added whether or not its property has a value, so the procedure
            // always receives the same full set of parameters. Only the value is left off when a
            // property is null.
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateUserToRole");
            // A null Active adds the parameter without a value instead of skipping it. This
            // differs from the insert factory, which leaves null properties out entirely.
            if (userToRole.Active == null)
            {
                db.AddInParameter(dbCommand, "active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(dbCommand, "active", DbType.Boolean, userToRole.Active);
            }
            if (userToRole.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, userToRole.CreatedBy);
            }
            if (userToRole.CreatedOn == null)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, userToRole.CreatedOn);
            }
            if (userToRole.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, userToRole.LastUpdatedBy);
            }
            if (userToRole.LastUpdatedOn == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, userToRole.LastUpdatedOn);
            }
            // LocationID and RoleID are passed as they are, with no null check. They identify the
            // role assignment being updated, so callers must set them before the command is built.
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, userToRole.LocationID);
            // The parameter name "RoleID" starts with a capital letter, unlike the others. It has
            // to match the stored procedure's parameter name exactly, so leave the casing as it
            // is.
            db.AddInParameter(dbCommand, "RoleID", DbType.Int32, userToRole.RoleID);
            if (userToRole.UserName == null)
            {
                db.AddInParameter(dbCommand, "userName", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "userName", DbType.String, userToRole.UserName);
            }
            if (userToRole.UserInitial == null)
            {
                db.AddInParameter(dbCommand, "userInitial", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "userInitial", DbType.String, userToRole.UserInitial);
            }

            // The key of the mapping row is sent under the name "userToRole", not "userToRoleID".
            // The mapper below uses the same name, so a rename must change both places together.
            db.AddInParameter(dbCommand, "userToRole", DbType.Int32, userToRole.UserToRoleID);
            // The division is sent as a 16-bit integer while the location ids are 32-bit. A
            // DivisionID above 32767 cannot be carried by this parameter type.
            if (userToRole.DivisionID == null)
                db.AddInParameter(dbCommand, "divisionID", DbType.Int16);
            else
                db.AddInParameter(dbCommand, "divisionID", DbType.Int16, userToRole.DivisionID);
            if (userToRole.DefaultLocationID == null)
                db.AddInParameter(dbCommand, "defaultLocationID", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "defaultLocationID", DbType.Int32, userToRole.DefaultLocationID);
            // IsDefault is always sent with its value and has no null branch, unlike the other
            // flag-like fields.
            db.AddInParameter(dbCommand, "isDefault", DbType.Boolean, userToRole.IsDefault);
            // Flags follows the same pattern as the other optional fields: a null value still adds
            // the parameter, just without a value.
            if (userToRole.Flags == null)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, userToRole.Flags);
            }
            // The command is returned unexecuted. The caller owns executing it and disposing it.
            return dbCommand;
        }
        #endregion

        #region Mapping for Update User to Role

        /// <summary>
        /// Updating the User to Role. Map the database columns to User to Role BusinessEntity columns
        /// </summary>
        /// <param name="dbParameter">db Parameter in the update stored procedure.</param>
        /// <returns>Parameter in the User to Role BusinessEntity to which the db Parameter is mapped.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // This maps procedure parameter names to UserToRole property names. The lookup is
            // case-sensitive, and any name not listed here throws ArgumentException with the
            // unknown name as the parameter name.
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
                case "roleToFuncToPermissionID":
                    return "RoleToFuncToPermissionID";
                case "userName":
                    return "UserName";
                case "userToRole":
                    return "UserToRole";
                case "defaultDivisionID":
                    return "DefaultDivisionID";

                case "defaultLocationID":
                    return "DefaultLocationID";
                case "RoleID":
                    return "RoleID";
                case "userInitial":
                    return "UserInitial";
                case "divisionID":
                    return "DivisionID";
                case "isDefault":
                    return "IsDefault";
                case "flags":
                    return "Flags";

                // This default is reached for every parameter name not listed above.
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion

    }

    /// <summary>
    /// Class to Get Widget Access list from database
    /// </summary>
    internal class GetAllFromWidgetAccessFactory : IDomainObjectFactory<WidgetAccess>
    {
        #region Get Widget Access list from database
        /// <summary>
        /// This method is used to Get Widget Access list from database
        /// </summary>
        /// <param name="reader">IDataReader instance</param>
        /// <returns>Widget Access BusinessEntity</returns>
        public WidgetAccess Construct(IDataReader reader)
        {
            // Each row is read into a fresh entity. Columns holding NULL are skipped, so the
            // matching properties keep the defaults set by the WidgetAccess constructor.
            WidgetAccess widgetAccess = new WidgetAccess();
            // Ordinals are looked up by column name on every row, so the column order returned by
            // the procedure does not matter. A missing column makes GetOrdinal throw
            // IndexOutOfRangeException.
            int _iWidgetAccessID = reader.GetOrdinal("WidgetAccessID");
            if (!reader.IsDBNull(_iWidgetAccessID))
            {
                widgetAccess.WidgetAccessID = reader.GetInt32(_iWidgetAccessID);
            }
            int _iWidgetID = reader.GetOrdinal("WidgetID");
            if (!reader.IsDBNull(_iWidgetID))
            {
                widgetAccess.WidgetID = reader.GetInt32(_iWidgetID);
            }
            int _iBelongsTo = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(_iBelongsTo))
            {
                // BelongsTo, BelongsToColumn and BelongsToID are all read as strings, so the
                // procedure must return them as character columns. GetString throws
                // InvalidCastException on any other column type.
                widgetAccess.BelongsTo = reader.GetString(_iBelongsTo);
            }
            int _iBelongsToColumn = reader.GetOrdinal("BelongsToColumn");
            if (!reader.IsDBNull(_iBelongsToColumn))
            {
                widgetAccess.BelongsToColumn = reader.GetString(_iBelongsToColumn);
            }
            int _iBelongsToID = reader.GetOrdinal("BelongsToID");
            if (!reader.IsDBNull(_iBelongsToID))
            {
                widgetAccess.BelongsToID = reader.GetString(_iBelongsToID);
            }
            int _iPriority = reader.GetOrdinal("Priority");
            if (!reader.IsDBNull(_iPriority))
            {
                // Priority must come back as a 32-bit integer. GetInt32 does not convert from
                // other numeric types.
                widgetAccess.Priority = reader.GetInt32(_iPriority);
            }
            int _iBelongsToKey = reader.GetOrdinal("BelongsToKey");
            if (!reader.IsDBNull(_iBelongsToKey))
            {
                widgetAccess.BelongsToKey = reader.GetString(_iBelongsToKey);
            }
            int _iBelongsToKeyColumn = reader.GetOrdinal("BelongsToKeyColumn");
            if (!reader.IsDBNull(_iBelongsToKeyColumn))
            {
                widgetAccess.BelongsToKeyColumn = reader.GetString(_iBelongsToKeyColumn);
            }
            int _iBelongsToKeyID = reader.GetOrdinal("BelongsToKeyID");
            if (!reader.IsDBNull(_iBelongsToKeyID))
            {
                widgetAccess.BelongsToKeyID = reader.GetString(_iBelongsToKeyID);
            }
            int _iActive = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(_iActive))
            {
                // Active must come back as a bit column for GetBoolean to succeed.
                widgetAccess.Active = reader.GetBoolean(_iActive);
            }
            int _iCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(_iCreatedBy))
            {
                widgetAccess.CreatedBy = reader.GetString(_iCreatedBy);
            }
            int _iCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(_iCreatedOn))
            {
                widgetAccess.CreatedOn = reader.GetDateTime(_iCreatedOn);
            }
            int _iLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(_iLastUpdatedBy))
            {
                widgetAccess.LastUpdatedBy = reader.GetString(_iLastUpdatedBy);
            }
            int _iLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(_iLastUpdatedOn))
            {
                widgetAccess.LastUpdatedOn = reader.GetDateTime(_iLastUpdatedOn);
            }
            return widgetAccess;
        }
        #endregion
    }



    /// <summary>
    /// This class is used to set Database parameter required to Get Widget Access from database
    /// </summary>
    internal sealed class GetAllFromWidgetAccessSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region Constructor
        /// <summary>
        /// WidgetAccessSelectionFactory class default constructor
        /// </summary>
        public GetAllFromWidgetAccessSelectionFactory() { }
        #endregion

        #region Setting Database Parameter for Get Widget Access Mapping
        /// <summary>
        /// Setting the parameter to Get Widget Access
        /// </summary>
        /// <param name="db">Database on which we will execute the stored procedure</param>
        /// <param name="nullableIdentity">NullableIdentity, not used by the stored procedure</param>
        /// <returns>Select command that we will execute on the supplied database</returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // This procedure takes no parameters. The NullableIdentity argument exists only to
            // satisfy ISelectionFactory and is ignored.
            return db.GetStoredProcCommand("GetAllFromWidgetAccess");
        }
        #endregion

        #region Mapping for database parameter
        ///<summary>
        /// Mapping for get all WidgetAccess; no parameter is mapped
        /// </summary>
        /// <param name="dbParameter">db Parameter from where we get values</param>
        /// <returns>Parameter in the WidgetAccess BusinessEntity</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // No parameter is ever added to the command, so every name is rejected here.
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion
    }


    /// <summary>
    /// This class is used to Get WidgetAccess list from database by WidgetAccessID
    /// </summary>
    internal sealed class GetWidgetAccessByWidgetAccessIDFactory : IDomainObjectFactory<WidgetAccess>
    {
        #region Constructor
        /// <summary>
        ///WidgetAccess class default constructor
        /// </summary>
        public GetWidgetAccessByWidgetAccessIDFactory()
        {
        }
        #endregion
        #region Get WidgetAccess list from database

        /// <summary>
        /// This method is used to Get WidgetAccess list from database
        /// </summary>
        /// <param name="reader">IDataReader instance</param>
        /// <returns>WidgetAccess BusinessEntity</returns>
        public WidgetAccess Construct(IDataReader reader)
        {
            // This reads the same columns, with the same null handling, as
            // GetAllFromWidgetAccessFactory. A column change in one of these procedures must be
            // mirrored in every factory that reads it.
            WidgetAccess widgetAccess = new WidgetAccess();
            int _iWidgetAccessID = reader.GetOrdinal("WidgetAccessID");
            if (!reader.IsDBNull(_iWidgetAccessID))
            {
                widgetAccess.WidgetAccessID = reader.GetInt32(_iWidgetAccessID);
            }
            int _iWidgetID = reader.GetOrdinal("WidgetID");
            if (!reader.IsDBNull(_iWidgetID))
            {
                widgetAccess.WidgetID = reader.GetInt32(_iWidgetID);
            }
            int _iBelongsTo = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(_iBelongsTo))
            {
                widgetAccess.BelongsTo = reader.GetString(_iBelongsTo);
            }
            int _iBelongsToColumn = reader.GetOrdinal("BelongsToColumn");
            if (!reader.IsDBNull(_iBelongsToColumn))
            {
                widgetAccess.BelongsToColumn = reader.GetString(_iBelongsToColumn);
            }
            int _iBelongsToID = reader.GetOrdinal("BelongsToID");
            if (!reader.IsDBNull(_iBelongsToID))
            {
                widgetAccess.BelongsToID = reader.GetString(_iBelongsToID);
            }
            int _iPriority = reader.GetOrdinal("Priority");
            if (!reader.IsDBNull(_iPriority))
            {
                widgetAccess.Priority = reader.GetInt32(_iPriority);
            }
            int _iBelongsToKey = reader.GetOrdinal("BelongsToKey");
            if (!reader.IsDBNull(_iBelongsToKey))
            {
                widgetAccess.BelongsToKey = reader.GetString(_iBelongsToKey);
            }
            int _iBelongsToKeyColumn = reader.GetOrdinal("BelongsToKeyColumn");
            if (!reader.IsDBNull(_iBelongsToKeyColumn))
            {
                widgetAccess.BelongsToKeyColumn = reader.GetString(_iBelongsToKeyColumn);
            }
            int _iBelongsToKeyID = reader.GetOrdinal("BelongsToKeyID");
            if (!reader.IsDBNull(_iBelongsToKeyID))
            {
                widgetAccess.BelongsToKeyID = reader.GetString(_iBelongsToKeyID);
            }
            int _iActive = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(_iActive))
            {
                widgetAccess.Active = reader.GetBoolean(_iActive);
            }
            int _iCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(_iCreatedBy))
            {
                widgetAccess.CreatedBy = reader.GetString(_iCreatedBy);
            }
            int _iCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(_iCreatedOn))
            {
                widgetAccess.CreatedOn = reader.GetDateTime(_iCreatedOn);
            }
            int _iLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(_iLastUpdatedBy))
            {
                widgetAccess.LastUpdatedBy = reader.GetString(_iLastUpdatedBy);
            }
            int _iLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(_iLastUpdatedOn))
            {
                widgetAccess.LastUpdatedOn = reader.GetDateTime(_iLastUpdatedOn);
            }
            return widgetAccess;
        }
        #endregion
    }

    /// <summary>
    /// This class is used to set Database parameter required to Get WidgetAccess list from database
    /// </summary>
    internal sealed class GetWidgetAccessByWidgetAccessIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region Constructor
        /// <summary>
        /// WidgetAccessSelectionFactory class default constructor
        /// </summary>
        public GetWidgetAccessByWidgetAccessIDSelectionFactory()
        {
        }
        #endregion
        #region Setting Database Parameter for Get WidgetAccess Mapping

        /// <summary>
        /// Setting the parameter to Get WidgetAccess List by WidgetAccessID
        /// </summary>
        /// <param name="db">Database on which we will execute the stored procedure</param>
        /// <param name="WidgetAccessID">Id we will use to get the WidgetAccess using the supplied database</param>
        /// <returns>Select command that we will execute on the supplied database</returns>
        public DbCommand ConstructSelectCommand(Database db, int WidgetAccessID)
        {
            // The procedure is expected to return at most the row whose WidgetAccessID equals the
            // argument. The returned command is built but not executed here.
            DbCommand _dbCommand = db.GetStoredProcCommand("GetWidgetAccessByWidgetAccessID");
            db.AddInParameter(_dbCommand, "WidgetAccessID", DbType.Int32, WidgetAccessID);
            return _dbCommand;
        }
        #endregion

        #region Mapping for database parameter
        ///<summary>
        /// Mapping for get WidgetAccess list by WidgetAccessID 
        /// </summary>
        /// <param name="dbParameter">db Parameter from where we get values</param>
        /// <returns>Parameter in the WidgetAccess BusinessEntity</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only "WidgetAccessID" is accepted, with exact casing. It matches the single
            // parameter added above.
            if (dbParameter == "WidgetAccessID")
            {
                return "WidgetAccessID";
            }
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion
    }


    /// <summary>
    /// This class is used to Get WidgetAccess list from database by WidgetAccessIDs
    /// </summary>
    internal sealed class GetWidgetAccessByWidgetAccessIDsFactory : IDomainObjectFactory<WidgetAccess>
    {
        #region Constructor
        /// <summary>
        ///WidgetAccess class default constructor
        /// </summary>
        public GetWidgetAccessByWidgetAccessIDsFactory()
        {
        }
        #endregion
        #region Get WidgetAccess list from database

        /// <summary>
        /// This method is used to Get WidgetAccess list from database
        /// </summary>
        /// <param name="reader">IDataReader instance</param>
        /// <returns>WidgetAccess BusinessEntity</returns>
        public WidgetAccess Construct(IDataReader reader)
        {
            // This reads the same column set as the other WidgetAccess factories. A missing column
            // makes GetOrdinal throw.
            WidgetAccess widgetAccess = new WidgetAccess();
            int _iWidgetAccessID = reader.GetOrdinal("WidgetAccessID");
            if (!reader.IsDBNull(_iWidgetAccessID))
            {
                widgetAccess.WidgetAccessID = reader.GetInt32(_iWidgetAccessID);
            }
            int _iWidgetID = reader.GetOrdinal("WidgetID");
            if (!reader.IsDBNull(_iWidgetID))
            {
                widgetAccess.WidgetID = reader.GetInt32(_iWidgetID);
            }
            int _iBelongsTo = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(_iBelongsTo))
            {
                widgetAccess.BelongsTo = reader.GetString(_iBelongsTo);
            }
            int _iBelongsToColumn = reader.GetOrdinal("BelongsToColumn");
            if (!reader.IsDBNull(_iBelongsToColumn))
            {
                widgetAccess.BelongsToColumn = reader.GetString(_iBelongsToColumn);
            }
            int _iBelongsToID = reader.GetOrdinal("BelongsToID");
            if (!reader.IsDBNull(_iBelongsToID))
            {
                widgetAccess.BelongsToID = reader.GetString(_iBelongsToID);
            }
            int _iPriority = reader.GetOrdinal("Priority");
            if (!reader.IsDBNull(_iPriority))
            {
                widgetAccess.Priority = reader.GetInt32(_iPriority);
            }
            int _iBelongsToKey = reader.GetOrdinal("BelongsToKey");
            if (!reader.IsDBNull(_iBelongsToKey))
            {
                widgetAccess.BelongsToKey = reader.GetString(_iBelongsToKey);
            }
            int _iBelongsToKeyColumn = reader.GetOrdinal("BelongsToKeyColumn");
            if (!reader.IsDBNull(_iBelongsToKeyColumn))
            {
                widgetAccess.BelongsToKeyColumn = reader.GetString(_iBelongsToKeyColumn);
            }
            int _iBelongsToKeyID = reader.GetOrdinal("BelongsToKeyID");
            if (!reader.IsDBNull(_iBelongsToKeyID))
            {
                widgetAccess.BelongsToKeyID = reader.GetString(_iBelongsToKeyID);
            }
            int _iActive = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(_iActive))
            {
                widgetAccess.Active = reader.GetBoolean(_iActive);
            }
            int _iCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(_iCreatedBy))
            {
                widgetAccess.CreatedBy = reader.GetString(_iCreatedBy);
            }
            int _iCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(_iCreatedOn))
            {
                widgetAccess.CreatedOn = reader.GetDateTime(_iCreatedOn);
            }
            int _iLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(_iLastUpdatedBy))
            {
                widgetAccess.LastUpdatedBy = reader.GetString(_iLastUpdatedBy);
            }
            int _iLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(_iLastUpdatedOn))
            {
                widgetAccess.LastUpdatedOn = reader.GetDateTime(_iLastUpdatedOn);
            }
            return widgetAccess;
        }
        #endregion
    }

    /// <summary>
    /// This class is used to set Database parameter required to Get WidgetAccess list from database
    /// </summary>
    internal sealed class GetWidgetAccessByWidgetAccessIDsSelectionFactory : ISelectionFactory<List<int>>, IDbToBusinessEntityNameMapper
    {
        #region Constructor
        /// <summary>
        /// WidgetAccessSelectionFactory class default constructor
        /// </summary>
        public GetWidgetAccessByWidgetAccessIDsSelectionFactory()
        {
        }
        #endregion
        #region Setting Database Parameter for Get WidgetAccess Mapping

        /// <summary>
        /// Setting the parameter to Get WidgetAccess List by WidgetAccessIDs
        /// </summary>
        /// <param name="db">Database on which we will execute the stored procedure</param>
        /// <param name="WidgetAccessIDs">Ids we will use to get the WidgetAccess list using the supplied database</param>
        /// <returns>Select command that we will execute on the supplied database</returns>
        public DbCommand ConstructSelectCommand(Database db, List<int> WidgetAccessIDs)
        {
            // The ids travel as one comma-separated string rather than as a table parameter, so
            // the procedure must split the string itself.
            DbCommand _dbCommand = db.GetStoredProcCommand("GetWidgetAccessByWidgetAccessIDs");
            // For example, ids 3, 7 and 12 become "3,7,12". Duplicate ids are passed through
            // unchanged, and a null list makes string.Join throw ArgumentNullException before the
            // command is returned.
            db.AddInParameter(_dbCommand, "WidgetAccessIDs", DbType.String, string.Join(",", WidgetAccessIDs));
            return _dbCommand;
        }
        #endregion

        #region Mapping for database parameter
        ///<summary>
        /// Mapping for get WidgetAccess list by WidgetAccessIDs 
        /// </summary>
        /// <param name="dbParameter">db Parameter from where we get values</param>
        /// <returns>Parameter in the WidgetAccess BusinessEntity</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The accepted name is the plural "WidgetAccessIDs", matching the parameter added in
            // ConstructSelectCommand.
            if (dbParameter == "WidgetAccessIDs")
            {
                return "WidgetAccessIDs";
            }
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion
    }

    /// <summary>
    /// Class to Get WidgetAccess Search from database
    /// </summary>
    internal class GetWidgetAccessSearchFactory : IDomainObjectFactory<WidgetAccess>
    {
        #region Get WidgetAccess Search from database
        /// <summary>
        /// This method is used to Get WidgetAccess Search from database
        /// </summary>
        /// <param name="reader">IDataReader instance</param> 
        /// <returns>WidgetAccess BusinessEntity</returns>
        public WidgetAccess Construct(IDataReader reader)
        {
            // Search rows carry an extra RCount column next to the widget columns, and it is read
            // from every row. The search procedure must always return RCount or GetOrdinal throws.
            WidgetAccess widgetAccess = new WidgetAccess();
            // RCount is stored on each entity, so a caller paging through results can read it from
            // any row it receives.
            int _iResultCount = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(_iResultCount))
            {
                widgetAccess.RCount = reader.GetInt32(_iResultCount);
            }
            // The remaining columns are read exactly as in the other WidgetAccess factories.
            int _iWidgetAccessID = reader.GetOrdinal("WidgetAccessID");
            if (!reader.IsDBNull(_iWidgetAccessID))
            {
                widgetAccess.WidgetAccessID = reader.GetInt32(_iWidgetAccessID);
            }
            int _iWidgetID = reader.GetOrdinal("WidgetID");
            if (!reader.IsDBNull(_iWidgetID))
            {
                widgetAccess.WidgetID = reader.GetInt32(_iWidgetID);
            }
            int _iBelongsTo = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(_iBelongsTo))
            {
                widgetAccess.BelongsTo = reader.GetString(_iBelongsTo);
            }
            int _iBelongsToColumn = reader.GetOrdinal("BelongsToColumn");
            if (!reader.IsDBNull(_iBelongsToColumn))
            {
                widgetAccess.BelongsToColumn = reader.GetString(_iBelongsToColumn);
            }
            int _iBelongsToID = reader.GetOrdinal("BelongsToID");
            if (!reader.IsDBNull(_iBelongsToID))
            {
                widgetAccess.BelongsToID = reader.GetString(_iBelongsToID);
            }
            int _iPriority = reader.GetOrdinal("Priority");
            if (!reader.IsDBNull(_iPriority))
            {
                widgetAccess.Priority = reader.GetInt32(_iPriority);
            }
            int _iBelongsToKey = reader.GetOrdinal("BelongsToKey");
            if (!reader.IsDBNull(_iBelongsToKey))
            {
                widgetAccess.BelongsToKey = reader.GetString(_iBelongsToKey);
            }
            int _iBelongsToKeyColumn = reader.GetOrdinal("BelongsToKeyColumn");
            if (!reader.IsDBNull(_iBelongsToKeyColumn))
            {
                widgetAccess.BelongsToKeyColumn = reader.GetString(_iBelongsToKeyColumn);
            }
            int _iBelongsToKeyID = reader.GetOrdinal("BelongsToKeyID");
            if (!reader.IsDBNull(_iBelongsToKeyID))
            {
                widgetAccess.BelongsToKeyID = reader.GetString(_iBelongsToKeyID);
            }
            int _iActive = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(_iActive))
            {
                widgetAccess.Active = reader.GetBoolean(_iActive);
            }
            int _iCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(_iCreatedBy))
            {
                widgetAccess.CreatedBy = reader.GetString(_iCreatedBy);
            }
            int _iCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(_iCreatedOn))
            {
                widgetAccess.CreatedOn = reader.GetDateTime(_iCreatedOn);
            }
            int _iLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(_iLastUpdatedBy))
            {
                widgetAccess.LastUpdatedBy = reader.GetString(_iLastUpdatedBy);
            }
            int _iLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(_iLastUpdatedOn))
            {
                widgetAccess.LastUpdatedOn = reader.GetDateTime(_iLastUpdatedOn);
            }
            return widgetAccess;
        }
        #endregion
    }

    /// <summary>
    /// This carries the search criteria for GetWidgetAccessSearch: an optional filter per
    /// WidgetAccess column, plus paging and sort values. Every member may be null.
    /// </summary>
    internal class GetWidgetAccessSearchIdentity
    {
        #region Constructor
        /// <summary>
        /// Constructor to get the parameter required for SP
        /// </summary>
        public GetWidgetAccessSearchIdentity(int? widgetAccessID, int? widgetID, string belongsTo, string belongsToColumn, string belongsToID, int? priority, string belongsToKey, string belongsToKeyColumn, string belongsToKeyID, bool? active, string createdBy, DateTime? createdOn, string lastUpdatedBy, DateTime? lastUpdatedOn, int? currentPage, int? pageSize, string sortBy)
        {
            // The constructor only copies its arguments. It performs no validation of page
            // numbers, page size or sort text.
            WidgetAccessID = widgetAccessID;
            WidgetID = widgetID;
            BelongsTo = belongsTo;
            BelongsToColumn = belongsToColumn;
            BelongsToID = belongsToID;
            Priority = priority;
            BelongsToKey = belongsToKey;
            BelongsToKeyColumn = belongsToKeyColumn;
            BelongsToKeyID = belongsToKeyID;
            Active = active;
            CreatedBy = createdBy;
            CreatedOn = createdOn;
            LastUpdatedBy = lastUpdatedBy;
            LastUpdatedOn = lastUpdatedOn;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }
        #endregion

        #region Properties
        public int? WidgetAccessID { get; set; }
        public int? WidgetID { get; set; }
        public string BelongsTo { get; set; }
        public string BelongsToColumn { get; set; }
        public string BelongsToID { get; set; }
        public int? Priority { get; set; }
        public string BelongsToKey { get; set; }
        public string BelongsToKeyColumn { get; set; }
        public string BelongsToKeyID { get; set; }
        public bool? Active { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        /// <summary>
        /// CurrentPage and PageSize are passed to the procedure as they are. Their range and base,
        /// such as whether the first page is 0 or 1, are decided by the procedure.
        /// </summary>
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        /// <summary>
        /// SortBy is sent as a plain string parameter. How it is interpreted is up to the
        /// procedure.
        /// </summary>
        public string SortBy { get; set; }
        #endregion
    }

    /// <summary>
    /// This class is used to set Database parameter required to Get WidgetAccess Search from database
    /// </summary>
    internal sealed class GetWidgetAccessSearchSelectionFactory : ISelectionFactory<GetWidgetAccessSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region Setting Database Parameter for Get WidgetAccess Mapping
        /// <summary>
        /// Setting the parameter to Get WidgetAccess List
        /// </summary>
        /// <param name="db">Database on which we will execute the stored procedure</param>
        /// <param name="domainObject">Model object which contains search critaria</param>
        /// <returns>Select command that we will execute on the supplied database</returns>
        public DbCommand ConstructSelectCommand(Database db, GetWidgetAccessSearchIdentity domainObject)
        {
            // Unlike the insert factory, every criterion is added even when null, so the procedure
            // always receives all seventeen parameters. A null criterion is sent without a value.
            DbCommand _dbCommand = db.GetStoredProcCommand("GetWidgetAccessSearch");
            db.AddInParameter(_dbCommand, "widgetAccessID", DbType.Int32, domainObject.WidgetAccessID);
            db.AddInParameter(_dbCommand, "widgetID", DbType.Int32, domainObject.WidgetID);
            db.AddInParameter(_dbCommand, "belongsTo", DbType.String, domainObject.BelongsTo);
            db.AddInParameter(_dbCommand, "belongsToColumn", DbType.String, domainObject.BelongsToColumn);
            db.AddInParameter(_dbCommand, "belongsToID", DbType.String, domainObject.BelongsToID);
            db.AddInParameter(_dbCommand, "priority", DbType.Int32, domainObject.Priority);
            db.AddInParameter(_dbCommand, "belongsToKey", DbType.String, domainObject.BelongsToKey);
            db.AddInParameter(_dbCommand, "belongsToKeyColumn", DbType.String, domainObject.BelongsToKeyColumn);
            db.AddInParameter(_dbCommand, "belongsToKeyID", DbType.String, domainObject.BelongsToKeyID);
            db.AddInParameter(_dbCommand, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(_dbCommand, "createdBy", DbType.String, domainObject.CreatedBy);
            db.AddInParameter(_dbCommand, "createdOn", DbType.DateTime, domainObject.CreatedOn);
            db.AddInParameter(_dbCommand, "lastUpdatedBy", DbType.String, domainObject.LastUpdatedBy);
            db.AddInParameter(_dbCommand, "lastUpdatedOn", DbType.DateTime, domainObject.LastUpdatedOn);
            // Paging parameters come last, after the column filters. Because they are bound by
            // name, their position does not affect the call.
            db.AddInParameter(_dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(_dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(_dbCommand, "sortBy", DbType.String, domainObject.SortBy);

            return _dbCommand;
        }
        #endregion

        #region Mapping for database parameter
        ///<summary>
        /// Mapping for get WidgetAccess 
        /// </summary>
        /// <param name="dbParameter">db Parameter from where we get values</param>
        /// <returns>Parameter in the WidgetAccess BusinessEntity</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The names here match those added in ConstructSelectCommand one for one. Adding a
            // parameter there without adding it here makes the mapper throw for that name.
            switch (dbParameter)
            {
                case "widgetAccessID":
                    return "WidgetAccessID";

                case "widgetID":
                    return "WidgetID";

                case "belongsTo":
                    return "BelongsTo";

                case "belongsToColumn":
                    return "BelongsToColumn";

                case "belongsToID":
                    return "BelongsToID";

                case "priority":
                    return "Priority";

                case "belongsToKey":
                    return "BelongsToKey";

                case "belongsToKeyColumn":
                    return "BelongsToKeyColumn";

                case "belongsToKeyID":
                    return "BelongsToKeyID";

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

                case "currentPage":
                    return "CurrentPage";

                case "pageSize":
                    return "PageSize";

                case "sortBy":
                    return "SortBy";

                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }

    /// <summary>
    /// This class is used to DeleteWidgetAccess by WidgetAccessID
    /// </summary>
    internal sealed class WidgetAccessDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region Constructor
        /// <summary>
        /// WidgetAccess class default constructor
        /// </summary>
        public WidgetAccessDeleteFactory()
        {
        }
        #endregion

        #region Delete WidgetAccess Command Construct

        /// <summary>
        /// Delete the WidgetAccess by WidgetAccessID
        /// </summary>
        /// <param name="db">Database on which we will execute the stored procedure</param>
        /// <param name="WidgetAccessID">WidgetAccessID of the WidgetAccess we will delete using the supplied database</param>
        /// <returns>Delete Command that we will execute on the supplied database</returns>

        public DbCommand ConstructDeleteCommand(Database db, int WidgetAccessID)
        {
            // The id is passed by value, so the command stays valid even if the caller's entity
            // changes afterwards.
            DbCommand _dbCommand = db.GetStoredProcCommand("DeleteWidgetAccess");
            db.AddInParameter(_dbCommand, "WidgetAccessID", DbType.Int32, WidgetAccessID);
            return _dbCommand;
        }
        #endregion

        #region Mapping for Delete WidgetAccess
        /// <summary>
        /// Delete the WidgetAccess by WidgetAccessID. Map the database columns to WidgetAccess BusinessEntity columns
        /// </summary>
        /// <param name="dbParameter">db Parameter in the delete procedure.</param>
        /// <returns>Parameter in the WidgetAccess BusinessEntity to which the db Parameter is mapped.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the exact name "WidgetAccessID" is accepted.
            if (dbParameter == "WidgetAccessID")
            {
                return "WidgetAccessID";
            }

            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion
    }

    //WidgetAccessInsertFactory class, which implements the IInsertFactory and IDbToBusinessEntityNameMapper interface is used to insert the WidgetAccess BusinessEntity object into the WidgetAccess Table in dataBase.
    internal sealed class WidgetAccessInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<WidgetAccess>
    {
        #region Constructor
        ///<summary>
        ///WidgetAccessInsertFactory class default constructor
        ///</summary>
        public WidgetAccessInsertFactory()
        { }
        #endregion
        #region ConstructInsertCommand into Database
        /// <summary>
        /// This method is used to construct the parameter for insert
        /// </summary>
        /// <param name="db">Database on which we will execute the stored procedure</param>
        /// <param name="widgetAccess">WidgetAccess that we will insert using the supplied database</param>
        /// <returns>Insert command that we will execute on the supplied database</returns>
        public DbCommand ConstructInsertCommand(Database db, WidgetAccess widgetAccess)
        {
            // Null properties are left off this command entirely rather than sent without a value.
            // The procedure's own default for each omitted parameter then applies, and a procedure
            // parameter with no default would make the call fail.
            DbCommand _dbCommand = db.GetStoredProcCommand("InsertWidgetAccess");
            // The new id comes back through this output parameter. The size 4 is the byte width of
            // a 32-bit integer, and the value is read back in SetNewID after the command runs.
            db.AddOutParameter(_dbCommand, "widgetAccessID", DbType.Int32, 4);
            // Nullable value types are compared against null here, so a WidgetID of 0 is still
            // sent and only a missing value is skipped.
            if (widgetAccess.WidgetID != null)
            {
                db.AddInParameter(_dbCommand, "widgetID", DbType.Int32, widgetAccess.WidgetID);
            }
            // An empty BelongsTo string is not null, so it is sent as it is.
            if (widgetAccess.BelongsTo != null)
            {
                db.AddInParameter(_dbCommand, "belongsTo", DbType.String, widgetAccess.BelongsTo);
            }
            if (widgetAccess.BelongsToColumn != null)
            {
                db.AddInParameter(_dbCommand, "belongsToColumn", DbType.String, widgetAccess.BelongsToColumn);
            }
            if (widgetAccess.BelongsToID != null)
            {
                db.AddInParameter(_dbCommand, "belongsToID", DbType.String, widgetAccess.BelongsToID);
            }
            if (widgetAccess.Priority != null)
            {
                db.AddInParameter(_dbCommand, "priority", DbType.Int32, widgetAccess.Priority);
            }

            if (widgetAccess.BelongsToKey != null)
            {
                db.AddInParameter(_dbCommand, "belongsToKey", DbType.String, widgetAccess.BelongsToKey);
            }
            if (widgetAccess.BelongsToKeyColumn != null)
            {
                db.AddInParameter(_dbCommand, "belongsToKeyColumn", DbType.String, widgetAccess.BelongsToKeyColumn);
            }
            if (widgetAccess.BelongsToKeyID != null)
            {
                db.AddInParameter(_dbCommand, "belongsToKeyID", DbType.String, widgetAccess.BelongsToKeyID);
            }
            // Active is sent only when set. When it is null, the active flag of the new row comes
            // from the procedure's default.
            if (widgetAccess.Active != null)
            {
                db.AddInParameter(_dbCommand, "active", DbType.Boolean, widgetAccess.Active);
            }
            if (widgetAccess.CreatedBy != null)
            {
                db.AddInParameter(_dbCommand, "createdBy", DbType.String, widgetAccess.CreatedBy);
            }
            // CreatedOn is sent only when the caller set it. When it is left null, the procedure
            // decides the stored creation time.
            if (widgetAccess.CreatedOn != null)
            {
                db.AddInParameter(_dbCommand, "createdOn", DbType.DateTime, widgetAccess.CreatedOn);
            }
            if (widgetAccess.LastUpdatedBy != null)
            {
                db.AddInParameter(_dbCommand, "lastUpdatedBy", DbType.String, widgetAccess.LastUpdatedBy);
            }
            if (widgetAccess.LastUpdatedOn != null)
            {
                db.AddInParameter(_dbCommand, "lastUpdatedOn", DbType.DateTime, widgetAccess.LastUpdatedOn);
            }
            // The command is returned unexecuted. SetNewID may only be called after it has run,
            // since the output value does not exist before then.
            return _dbCommand;
        }
        #endregion

        #region Set NewID while inserting WidgetAccess

        /// <summary>
        /// It sets the ID of the new WidgetAccess. The DbCommand uses parameters and the database context calculates the value of the ID of the newly added WidgetAccess. This should be stored in the WidgetAccess object so that it is available to calling code after the object is inserted to the database.
        /// </summary>
        /// <param name="db"> Database context in which the transaction is executing</param>
        /// <param name="command"> Insert command</param>
        /// <param name="widgetAccess"> WidgetAccess of the newly added WidgetAccess Business Entity</param>
        public void SetNewID(Database db, DbCommand command, WidgetAccess widgetAccess)
        {
            // The output value is cast straight to int. If the procedure leaves the output unset,
            // the value is DBNull and the cast throws InvalidCastException.
            widgetAccess.WidgetAccessID = (int)db.GetParameterValue(command, "WidgetAccessID");
        }
        #endregion

        #region Prepare mapper for insert WidgetAccess
        ///<summary> 
        /// Insert WidgetAccess. Map the database columns to WidgetAccess BusinessEntity columns
        /// </summary>
        /// <param name="dbParameter">db Parameter in the insert procedure.</param>
        /// <returns>Parameter in the WidgetAccess BusinessEntity to which the db Parameter is mapped.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // This lists the insert parameters, including the output id, mapped to WidgetAccess
            // properties. Names outside this list throw ArgumentException.
            switch (dbParameter)
            {
                // The output parameter name maps to the entity key so that code reporting errors
                // by property can name it.
                case "widgetAccessID":
                    return "WidgetAccessID";

                case "widgetID":
                    return "WidgetID";

                case "belongsTo":
                    return "BelongsTo";

                case "belongsToColumn":
                    return "BelongsToColumn";

                case "belongsToID":
                    return "BelongsToID";

                case "priority":
                    return "Priority";

                case "belongsToKey":
                    return "BelongsToKey";

                case "belongsToKeyColumn":
                    return "BelongsToKeyColumn";

                case "belongsToKeyID":
                    return "BelongsToKeyID";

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


                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}

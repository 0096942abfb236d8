using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    // * AccreditationBodyInsertFactory //
    internal sealed  class AccreditationBodyInsertFactory:IInsertFactory<AccreditationBody>, IDbToBusinessEntityNameMapper
    {
        #region IInsertFactory<AccreditationBody> Members
        /// <summary>
        /// Builds the InsertAccreditationBody call with every entity column as an input parameter,
        /// plus the new key as an output. Each parameter is added whether or not its field holds a
        /// value, so the procedure always receives the full list. Parameter names here must match
        /// both the procedure and the cases in MapDbParameterToBusinessEntityProperty below.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, AccreditationBody accreditationBody)
        {
            DbCommand command = db.GetStoredProcCommand("InsertAccreditationBody" );

            // A null field uses the overload without a value instead of passing null, so the
            // parameter is still declared with its DbType.
            if (accreditationBody.AccreditationBodyName == null) db.AddInParameter( command, "accreditationBodyName", DbType.String );
            else db.AddInParameter( command, "accreditationBodyName", DbType.String, accreditationBody.AccreditationBodyName );

            if (accreditationBody.Country == null) db.AddInParameter( command, "country", DbType.String );
            else db.AddInParameter( command, "country", DbType.String, accreditationBody.Country );

            if (accreditationBody.AccreditationBodyDescription == null) db.AddInParameter( command, "accreditationBodyDescription", DbType.String );
            else db.AddInParameter( command, "accreditationBodyDescription", DbType.String, accreditationBody.AccreditationBodyDescription );

            db.AddInParameter(command, "accreditationLogo", DbType.Binary, accreditationBody.AccreditationLogo);

            if (accreditationBody.AccreditationLogoText == null) db.AddInParameter( command, "accreditationLogoText", DbType.String );
            else db.AddInParameter( command, "accreditationLogoText", DbType.String, accreditationBody.AccreditationLogoText );

            if ( accreditationBody.DefaultMinReportThreshold == null ) db.AddInParameter( command, "defaultMinReportThreshold", DbType.Decimal);
            else db.AddInParameter( command, "defaultMinReportThreshold", DbType.Decimal, accreditationBody.DefaultMinReportThreshold );

            if ( accreditationBody.Active == null ) db.AddInParameter( command, "active", DbType.Boolean);
            else db.AddInParameter( command, "active", DbType.Boolean, accreditationBody.Active );

            if ( accreditationBody.Flags == null ) db.AddInParameter( command, "flags", DbType.Int32);
            else db.AddInParameter( command, "flags", DbType.Int32, accreditationBody.Flags );

            if ( accreditationBody.CreatedOn == null ) db.AddInParameter( command, "createdOn", DbType.DateTime);
            else db.AddInParameter( command, "createdOn", DbType.DateTime, accreditationBody.CreatedOn );

            if (accreditationBody.CreatedBy == null) db.AddInParameter( command, "createdBy", DbType.String );
            else db.AddInParameter( command, "createdBy", DbType.String, accreditationBody.CreatedBy );

            if ( accreditationBody.LastUpdatedOn == null ) db.AddInParameter( command, "lastUpdatedOn", DbType.DateTime);
            else db.AddInParameter( command, "lastUpdatedOn", DbType.DateTime, accreditationBody.LastUpdatedOn );

            if (accreditationBody.LastUpdatedBy == null) db.AddInParameter( command, "lastUpdatedBy", DbType.String );
            else db.AddInParameter( command, "lastUpdatedBy", DbType.String, accreditationBody.LastUpdatedBy );

            // Output slot for the key the insert generates, sized sizeof(Int32), which is 4 bytes;
            // SetNewID reads it back.
            db.AddOutParameter( command, "accreditationBodyID", DbType.Int32, sizeof(System.Int32));

            return command;
        }

        /// <summary>
        /// Must run only after the insert command has executed, because ADO.NET fills output
        /// parameter values only then. It writes the key into the same entity instance that was
        /// passed to the insert.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, AccreditationBody accreditationBody)
        {
            // The procedure must assign the output parameter, because the unboxing cast to Int32
            // cannot take DBNull.
            int accreditationBodyID = (System.Int32)db.GetParameterValue( command, "AccreditationBodyID");
            accreditationBody.AccreditationBodyID = accreditationBodyID;
        }
        #endregion
        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Translates a parameter name reported in a validation error into the entity property
        /// name. The switch is case-sensitive, so the cases use the same camel-case spelling as the
        /// parameters added above.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "accreditationBodyID":
                    return "AccreditationBodyID";
                case "accreditationBodyName":
                    return "AccreditationBodyName";
                case "country":
                    return "Country";
                case "accreditationBodyDescription":
                    return "AccreditationBodyDescription";
                case "accreditationLogo":
                    return "AccreditationLogo";
                case "accreditationLogoText":
                    return "AccreditationLogoText";
                case "defaultMinReportThreshold":
                    return "DefaultMinReportThreshold";
                case "active":
                    return "Active";
                case "flags":
                    return "Flags";
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                default:
                    // The format call gets no arguments, so the message is
                    // GenericResources.InvalidParameterName as it stands, and the unknown name is
                    // carried as the exception's ParamName. Thrown from HandleSqlException, this
                    // ArgumentException replaces the validation exception.
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }

    // * AccreditationBodyDeleteFactory //
    internal sealed  class AccreditationBodyDeleteFactory: IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory<int> Members

        /// <summary>
        /// Deletes by key alone. The parameter is spelled AccreditationBodyID with a capital A,
        /// unlike the insert and update commands, and the mapper below matches that spelling.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, int AccreditationBodyID)
        {
            DbCommand command = db.GetStoredProcCommand("DeleteAccreditationBody");
            db.AddInParameter(command, "AccreditationBodyID", DbType.Int32, AccreditationBodyID);
            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Knows only the key parameter, so a validation error naming any other parameter ends in
        /// ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "AccreditationBodyID":
                    return "AccreditationBodyID";
                default:
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }

    // * AccreditationBodyUpdateFactory //
    internal class AccreditationBodyUpdateFactory:IUpdateFactory<AccreditationBody>, IDbToBusinessEntityNameMapper
    {
        #region IUpdateFactory<AccreditationBody> Members
        /// <summary>
        /// Sends the full entity under the same names as the insert. The key is an input here, so
        /// there is no output parameter and no SetNewID. Null fields are still added without a
        /// value, so the procedure always receives every parameter.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, AccreditationBody accreditationBody)
        {
            DbCommand command = db.GetStoredProcCommand("UpdateAccreditationBody" );

            db.AddInParameter(command, "accreditationBodyID", DbType.Int32, accreditationBody.AccreditationBodyID);

            if (accreditationBody.AccreditationBodyName == null) db.AddInParameter( command, "accreditationBodyName", DbType.String );
            else db.AddInParameter( command, "accreditationBodyName", DbType.String, accreditationBody.AccreditationBodyName );

            if (accreditationBody.Country == null) db.AddInParameter( command, "country", DbType.String );
            else db.AddInParameter( command, "country", DbType.String, accreditationBody.Country );

            if (accreditationBody.AccreditationBodyDescription == null) db.AddInParameter( command, "accreditationBodyDescription", DbType.String );
            else db.AddInParameter( command, "accreditationBodyDescription", DbType.String, accreditationBody.AccreditationBodyDescription );

            db.AddInParameter(command, "accreditationLogo", DbType.Binary, accreditationBody.AccreditationLogo);

            if (accreditationBody.AccreditationLogoText == null) db.AddInParameter( command, "accreditationLogoText", DbType.String );
            else db.AddInParameter( command, "accreditationLogoText", DbType.String, accreditationBody.AccreditationLogoText );

            if ( accreditationBody.DefaultMinReportThreshold == null ) db.AddInParameter( command, "defaultMinReportThreshold", DbType.Decimal);
            else db.AddInParameter( command, "defaultMinReportThreshold", DbType.Decimal, accreditationBody.DefaultMinReportThreshold );

            if ( accreditationBody.Active == null ) db.AddInParameter( command, "active", DbType.Boolean);
            else db.AddInParameter( command, "active", DbType.Boolean, accreditationBody.Active );

            if ( accreditationBody.Flags == null ) db.AddInParameter( command, "flags", DbType.Int32);
            else db.AddInParameter( command, "flags", DbType.Int32, accreditationBody.Flags );

            if ( accreditationBody.CreatedOn == null ) db.AddInParameter( command, "createdOn", DbType.DateTime);
            else db.AddInParameter( command, "createdOn", DbType.DateTime, accreditationBody.CreatedOn );

            if (accreditationBody.CreatedBy == null) db.AddInParameter( command, "createdBy", DbType.String );
            else db.AddInParameter( command, "createdBy", DbType.String, accreditationBody.CreatedBy );

            if ( accreditationBody.LastUpdatedOn == null ) db.AddInParameter( command, "lastUpdatedOn", DbType.DateTime);
            else db.AddInParameter( command, "lastUpdatedOn", DbType.DateTime, accreditationBody.LastUpdatedOn );

            if (accreditationBody.LastUpdatedBy == null) db.AddInParameter( command, "lastUpdatedBy", DbType.String );
            else db.AddInParameter( command, "lastUpdatedBy", DbType.String, accreditationBody.LastUpdatedBy );

            return command;
        }

        /// <summary>
        /// Same table as the insert mapper. When a column is added to the entity, both must change
        /// together, or validation errors about the new column end in ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "accreditationBodyID":
                    return "AccreditationBodyID";
                case "accreditationBodyName":
                    return "AccreditationBodyName";
                case "country":
                    return "Country";
                case "accreditationBodyDescription":
                    return "AccreditationBodyDescription";
                case "accreditationLogo":
                    return "AccreditationLogo";
                case "accreditationLogoText":
                    return "AccreditationLogoText";
                case "defaultMinReportThreshold":
                    return "DefaultMinReportThreshold";
                case "active":
                    return "Active";
                case "flags":
                    return "Flags";
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                default:
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }

    // * GetAccreditationBodyByAccreditationBodyIDFactory //
    internal sealed  class GetAccreditationBodyByAccreditationBodyIDFactory : IDomainObjectFactory<AccreditationBody>
    {
        #region IDomainObjectFactory<AccreditationBody> Members
        /// <summary>
        /// Maps one row of the by-ID result set. GetOrdinal throws when a column name is missing,
        /// so the procedure must return all thirteen columns. A DBNull column leaves the property
        /// at the value a new AccreditationBody starts with.
        /// </summary>
        public AccreditationBody Construct(IDataReader reader)
        {
            AccreditationBody accreditationBody = new AccreditationBody();

            int AccreditationBodyIDIndex = reader.GetOrdinal("AccreditationBodyID");
            // The typed getters do not convert, so the column types must match: int for the key
            // and Flags, decimal for the threshold, bit for Active, datetime for the two dates.
            if (!reader.IsDBNull(AccreditationBodyIDIndex)) accreditationBody.AccreditationBodyID=reader.GetInt32(AccreditationBodyIDIndex);
            int AccreditationBodyNameIndex = reader.GetOrdinal("AccreditationBodyName");
            if (!reader.IsDBNull(AccreditationBodyNameIndex)) accreditationBody.AccreditationBodyName=reader.GetString(AccreditationBodyNameIndex);
            int CountryIndex = reader.GetOrdinal("Country");
            if (!reader.IsDBNull(CountryIndex)) accreditationBody.Country=reader.GetString(CountryIndex);
            int AccreditationBodyDescriptionIndex = reader.GetOrdinal("AccreditationBodyDescription");
            if (!reader.IsDBNull(AccreditationBodyDescriptionIndex)) accreditationBody.AccreditationBodyDescription=reader.GetString(AccreditationBodyDescriptionIndex);
            int AccreditationLogoIndex = reader.GetOrdinal("AccreditationLogo");
            // IDataReader has no getter that returns a whole byte array, so the value is read as
            // an object and cast. The column must therefore be binary.
            if (!reader.IsDBNull(AccreditationLogoIndex)) accreditationBody.AccreditationLogo = (byte[])reader.GetValue(AccreditationLogoIndex);
            int AccreditationLogoTextIndex = reader.GetOrdinal("AccreditationLogoText");
            if (!reader.IsDBNull(AccreditationLogoTextIndex)) accreditationBody.AccreditationLogoText=reader.GetString(AccreditationLogoTextIndex);
            int DefaultMinReportThresholdIndex = reader.GetOrdinal("DefaultMinReportThreshold");
            if (!reader.IsDBNull(DefaultMinReportThresholdIndex)) accreditationBody.DefaultMinReportThreshold=reader.GetDecimal(DefaultMinReportThresholdIndex);
            int ActiveIndex = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ActiveIndex)) accreditationBody.Active=reader.GetBoolean(ActiveIndex);
            int FlagsIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(FlagsIndex)) accreditationBody.Flags=reader.GetInt32(FlagsIndex);
            int CreatedOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(CreatedOnIndex)) accreditationBody.CreatedOn=reader.GetDateTime(CreatedOnIndex);
            int CreatedByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(CreatedByIndex)) accreditationBody.CreatedBy=reader.GetString(CreatedByIndex);
            int LastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(LastUpdatedOnIndex)) accreditationBody.LastUpdatedOn=reader.GetDateTime(LastUpdatedOnIndex);
            int LastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(LastUpdatedByIndex)) accreditationBody.LastUpdatedBy=reader.GetString(LastUpdatedByIndex);

            return accreditationBody;
        }

        #endregion
    }

    // * GetAccreditationBodyByAccreditationBodyIDSelectionFactory //
    internal sealed  class GetAccreditationBodyByAccreditationBodyIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "AccreditationBodyID":
                    return "AccreditationBodyID";
                default:
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
        #region ISelectionFactory<int> Members
        /// <summary>
        /// Sends the key as the only parameter, spelled with a capital A to match the mapper above.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, int AccreditationBodyID)
        {
            DbCommand command = db.GetStoredProcCommand( "GetAccreditationBodyByAccreditationBodyID");

            db.AddInParameter( command, "AccreditationBodyID", DbType.Int32, AccreditationBodyID);

            return command;
        }
        #endregion
    }

    // * GetManyAccreditationBodyByAccreditationBodyIDsSelectionFactory //
    internal sealed  class GetManyAccreditationBodyByAccreditationBodyIDsSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Only the single string parameter is known, so any other name in a validation error ends
        /// in ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "AccreditationBodyIDs":
                    return "AccreditationBodyIDs";
                default:
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
        #region ISelectionFactory<string> Members
        /// <summary>
        /// All requested keys travel as one string. Its format and how it is split are set by
        /// GetManyAccreditationBodyByAccreditationBodyIDs, not checked here.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, string AccreditationBodyIDs)
        {
            DbCommand command = db.GetStoredProcCommand( "GetManyAccreditationBodyByAccreditationBodyIDs");

            db.AddInParameter( command, "AccreditationBodyIDs", DbType.String, AccreditationBodyIDs );

            return command;
        }
        #endregion
    }

    // * GetAccreditationBodySearchFactory //
    internal class GetAccreditationBodySearchFactory:IDomainObjectFactory<AccreditationBody>
    {
        #region IDomainObjectFactory<AccreditationBody> Members
        /// <summary>
        /// Maps a search result row. Besides the thirteen entity columns, the search result must
        /// also carry RCount, because GetOrdinal throws without it. This is why the by-ID factory
        /// is not reused here.
        /// </summary>
        public AccreditationBody Construct(IDataReader reader)
        {
            AccreditationBody accreditationBody = new AccreditationBody();

            int RCountIndex = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(RCountIndex)) accreditationBody.RCount=reader.GetInt32(RCountIndex);
            int AccreditationBodyIDIndex = reader.GetOrdinal("AccreditationBodyID");
            if (!reader.IsDBNull(AccreditationBodyIDIndex)) accreditationBody.AccreditationBodyID=reader.GetInt32(AccreditationBodyIDIndex);
            int AccreditationBodyNameIndex = reader.GetOrdinal("AccreditationBodyName");
            if (!reader.IsDBNull(AccreditationBodyNameIndex)) accreditationBody.AccreditationBodyName=reader.GetString(AccreditationBodyNameIndex);
            int CountryIndex = reader.GetOrdinal("Country");
            if (!reader.IsDBNull(CountryIndex)) accreditationBody.Country=reader.GetString(CountryIndex);
            int AccreditationBodyDescriptionIndex = reader.GetOrdinal("AccreditationBodyDescription");
            if (!reader.IsDBNull(AccreditationBodyDescriptionIndex)) accreditationBody.AccreditationBodyDescription=reader.GetString(AccreditationBodyDescriptionIndex);
            int AccreditationLogoIndex = reader.GetOrdinal("AccreditationLogo");
            if (!reader.IsDBNull(AccreditationLogoIndex)) accreditationBody.AccreditationLogo = (byte[])reader.GetValue(AccreditationLogoIndex);
            int AccreditationLogoTextIndex = reader.GetOrdinal("AccreditationLogoText");
            if (!reader.IsDBNull(AccreditationLogoTextIndex)) accreditationBody.AccreditationLogoText=reader.GetString(AccreditationLogoTextIndex);
            int DefaultMinReportThresholdIndex = reader.GetOrdinal("DefaultMinReportThreshold");
            if (!reader.IsDBNull(DefaultMinReportThresholdIndex)) accreditationBody.DefaultMinReportThreshold=reader.GetDecimal(DefaultMinReportThresholdIndex);
            int ActiveIndex = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ActiveIndex)) accreditationBody.Active=reader.GetBoolean(ActiveIndex);
            int FlagsIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(FlagsIndex)) accreditationBody.Flags=reader.GetInt32(FlagsIndex);
            int CreatedOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(CreatedOnIndex)) accreditationBody.CreatedOn=reader.GetDateTime(CreatedOnIndex);
            int CreatedByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(CreatedByIndex)) accreditationBody.CreatedBy=reader.GetString(CreatedByIndex);
            int LastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(LastUpdatedOnIndex)) accreditationBody.LastUpdatedOn=reader.GetDateTime(LastUpdatedOnIndex);
            int LastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(LastUpdatedByIndex)) accreditationBody.LastUpdatedBy=reader.GetString(LastUpdatedByIndex);

            return accreditationBody;
        }
        #endregion
    }

    // * GetAccreditationBodySearchIdentity //
    internal class GetAccreditationBodySearchIdentity
    {

        /// <summary>
        /// Bundles every search argument into one value so that the generic Find can pass it to the
        /// selection factory. Each null filter is sent to the procedure as a parameter without a
        /// value.
        /// </summary>
        public GetAccreditationBodySearchIdentity(int? accreditationBodyID, string accreditationBodyName, string  country, string accreditationBodyDescription, string accreditationLogoText, decimal? defaultMinReportThreshold, bool? active, int? flags, int? currentPage, int? pageSize, string  sortBy)
        {
            this.AccreditationBodyID = accreditationBodyID;
            this.AccreditationBodyName = accreditationBodyName;
            this.Country = country;
            this.AccreditationBodyDescription = accreditationBodyDescription;
            this.AccreditationLogoText = accreditationLogoText;
            this.DefaultMinReportThreshold = defaultMinReportThreshold;
            this.Active = active;
            this.Flags = flags;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }
        public int? AccreditationBodyID {get;set;}
        public string AccreditationBodyName {get;set;}
        public string Country {get;set;}
        public string AccreditationBodyDescription {get;set;}
        public string AccreditationLogoText {get;set;}
        public decimal? DefaultMinReportThreshold {get;set;}
        public bool? Active {get;set;}
        public int? Flags {get;set;}
        public int? CurrentPage {get;set;}
        public int? PageSize {get;set;}
        public string SortBy {get;set;}
    }

#if false // Repeats: GetAccreditationBodySearchSelectionFactory.cs, ProcessManyAccreditationBodyXMLFactory.cs, ProcessManyAccreditationBodyXMLSelectionFactory.cs,
// GetAllFromAccreditationBodyFactory.cs and GetAllFromAccreditationBodySelectionFactory.cs build the fuller copies (name mappers, ActionRequired).
    // * GetAccreditationBodySearchSelectionFactory //
    internal class GetAccreditationBodySearchSelectionFactory:ISelectionFactory<GetAccreditationBodySearchIdentity>
    {
        #region ISelectionFactory<GetAccreditationBodySearchIdentity> Members

        /// <summary>
        /// Builds the GetAccreditationBodySearch call. The procedure receives every filter
        /// parameter on each call, with no value for those left null, followed by CurrentPage,
        /// PageSize and SortBy.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetAccreditationBodySearchIdentity identity)
        {
            DbCommand command = db.GetStoredProcCommand( "GetAccreditationBodySearch");

            if ( identity.AccreditationBodyID == null ) db.AddInParameter( command, "accreditationBodyID", DbType.Int32);
            else db.AddInParameter( command, "accreditationBodyID", DbType.Int32, identity.AccreditationBodyID );

            if (identity.AccreditationBodyName == null) db.AddInParameter( command, "accreditationBodyName", DbType.String );
            else db.AddInParameter( command, "accreditationBodyName", DbType.String, identity.AccreditationBodyName );

            if (identity.Country == null) db.AddInParameter( command, "country", DbType.String );
            else db.AddInParameter( command, "country", DbType.String, identity.Country );

            if (identity.AccreditationBodyDescription == null) db.AddInParameter( command, "accreditationBodyDescription", DbType.String );
            else db.AddInParameter( command, "accreditationBodyDescription", DbType.String, identity.AccreditationBodyDescription );

            if (identity.AccreditationLogoText == null) db.AddInParameter( command, "accreditationLogoText", DbType.String );
            else db.AddInParameter( command, "accreditationLogoText", DbType.String, identity.AccreditationLogoText );

            if ( identity.DefaultMinReportThreshold == null ) db.AddInParameter( command, "defaultMinReportThreshold", DbType.Decimal);
            else db.AddInParameter( command, "defaultMinReportThreshold", DbType.Decimal, identity.DefaultMinReportThreshold );

            if ( identity.Active == null ) db.AddInParameter( command, "active", DbType.Boolean);
            else db.AddInParameter( command, "active", DbType.Boolean, identity.Active );

            if ( identity.Flags == null ) db.AddInParameter( command, "flags", DbType.Int32);
            else db.AddInParameter( command, "flags", DbType.Int32, identity.Flags );


            db.AddInParameter(command, "CurrentPage", DbType.Int32, identity.CurrentPage);
            db.AddInParameter(command, "PageSize", DbType.Int32, identity.PageSize);
            db.AddInParameter(command, "SortBy", DbType.String, identity.SortBy);
            return command;
        }
        #endregion
    }

    // * ProcessManyAccreditationBodyXMLFactory //
    internal sealed class ProcessManyAccreditationBodyXMLFactory : IDomainObjectFactory<AccreditationBody>
    {
        #region IDomainObjectFactory<AccreditationBody> Members
        /// <summary>
        /// Maps rows returned by ProcessManyAccreditationBodyXML. The procedure must return the
        /// same thirteen columns, with the same types, as the by-ID read.
        /// </summary>
        public AccreditationBody Construct(IDataReader reader)
        {
            AccreditationBody accreditationBody = new AccreditationBody();

            int AccreditationBodyIDIndex = reader.GetOrdinal("AccreditationBodyID");
            if (!reader.IsDBNull(AccreditationBodyIDIndex)) accreditationBody.AccreditationBodyID = reader.GetInt32(AccreditationBodyIDIndex);
            int AccreditationBodyNameIndex = reader.GetOrdinal("AccreditationBodyName");
            if (!reader.IsDBNull(AccreditationBodyNameIndex)) accreditationBody.AccreditationBodyName = reader.GetString(AccreditationBodyNameIndex);
            int CountryIndex = reader.GetOrdinal("Country");
            if (!reader.IsDBNull(CountryIndex)) accreditationBody.Country = reader.GetString(CountryIndex);
            int AccreditationBodyDescriptionIndex = reader.GetOrdinal("AccreditationBodyDescription");
            if (!reader.IsDBNull(AccreditationBodyDescriptionIndex)) accreditationBody.AccreditationBodyDescription = reader.GetString(AccreditationBodyDescriptionIndex);
            int AccreditationLogoIndex = reader.GetOrdinal("AccreditationLogo");
            if (!reader.IsDBNull(AccreditationLogoIndex)) accreditationBody.AccreditationLogo = (byte[])reader.GetValue(AccreditationLogoIndex);
            int AccreditationLogoTextIndex = reader.GetOrdinal("AccreditationLogoText");
            if (!reader.IsDBNull(AccreditationLogoTextIndex)) accreditationBody.AccreditationLogoText = reader.GetString(AccreditationLogoTextIndex);
            int DefaultMinReportThresholdIndex = reader.GetOrdinal("DefaultMinReportThreshold");
            if (!reader.IsDBNull(DefaultMinReportThresholdIndex)) accreditationBody.DefaultMinReportThreshold = reader.GetDecimal(DefaultMinReportThresholdIndex);
            int ActiveIndex = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ActiveIndex)) accreditationBody.Active = reader.GetBoolean(ActiveIndex);
            int FlagsIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(FlagsIndex)) accreditationBody.Flags = reader.GetInt32(FlagsIndex);
            int CreatedOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(CreatedOnIndex)) accreditationBody.CreatedOn = reader.GetDateTime(CreatedOnIndex);
            int CreatedByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(CreatedByIndex)) accreditationBody.CreatedBy = reader.GetString(CreatedByIndex);
            int LastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(LastUpdatedOnIndex)) accreditationBody.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnIndex);
            int LastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(LastUpdatedByIndex)) accreditationBody.LastUpdatedBy = reader.GetString(LastUpdatedByIndex);

            return accreditationBody;
        }

        #endregion
    }

    // * ProcessManyAccreditationBodyXMLSelectionFactory //
    internal class ProcessManyAccreditationBodyXMLSelectionFactory : ISelectionFactory<string>
    {
        #region ISelectionFactory<string> Members
        /// <summary>
        /// The whole batch goes in one string parameter named itemXML. Its layout is defined by the
        /// stored procedure, not checked here.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            DbCommand command = db.GetStoredProcCommand("ProcessManyAccreditationBodyXML");

            db.AddInParameter(command, "itemXML", DbType.String, itemXML);
            return command;
        }

     
        #endregion
    }

    // * GetAllFromAccreditationBodyFactory //
    internal sealed  class GetAllFromAccreditationBodyFactory : IDomainObjectFactory<AccreditationBody>
    {
        #region IDomainObjectFactory<AccreditationBody> Members
        /// <summary>
        /// Maps rows of GetAllFromAccreditationBody. It has the same column and type rules as the
        /// by-ID factory.
        /// </summary>
        public AccreditationBody Construct(IDataReader reader)
        {
            AccreditationBody accreditationBody = new AccreditationBody();

            int AccreditationBodyIDIndex = reader.GetOrdinal("AccreditationBodyID");
            if (!reader.IsDBNull(AccreditationBodyIDIndex)) accreditationBody.AccreditationBodyID=reader.GetInt32(AccreditationBodyIDIndex);
            int AccreditationBodyNameIndex = reader.GetOrdinal("AccreditationBodyName");
            if (!reader.IsDBNull(AccreditationBodyNameIndex)) accreditationBody.AccreditationBodyName=reader.GetString(AccreditationBodyNameIndex);
            int CountryIndex = reader.GetOrdinal("Country");
            if (!reader.IsDBNull(CountryIndex)) accreditationBody.Country=reader.GetString(CountryIndex);
            int AccreditationBodyDescriptionIndex = reader.GetOrdinal("AccreditationBodyDescription");
            if (!reader.IsDBNull(AccreditationBodyDescriptionIndex)) accreditationBody.AccreditationBodyDescription=reader.GetString(AccreditationBodyDescriptionIndex);
            int AccreditationLogoIndex = reader.GetOrdinal("AccreditationLogo");
            if (!reader.IsDBNull(AccreditationLogoIndex)) accreditationBody.AccreditationLogo = (byte[])reader.GetValue(AccreditationLogoIndex);
            int AccreditationLogoTextIndex = reader.GetOrdinal("AccreditationLogoText");
            if (!reader.IsDBNull(AccreditationLogoTextIndex)) accreditationBody.AccreditationLogoText=reader.GetString(AccreditationLogoTextIndex);
            int DefaultMinReportThresholdIndex = reader.GetOrdinal("DefaultMinReportThreshold");
            if (!reader.IsDBNull(DefaultMinReportThresholdIndex)) accreditationBody.DefaultMinReportThreshold=reader.GetDecimal(DefaultMinReportThresholdIndex);
            int ActiveIndex = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ActiveIndex)) accreditationBody.Active=reader.GetBoolean(ActiveIndex);
            int FlagsIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(FlagsIndex)) accreditationBody.Flags=reader.GetInt32(FlagsIndex);
            int CreatedOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(CreatedOnIndex)) accreditationBody.CreatedOn=reader.GetDateTime(CreatedOnIndex);
            int CreatedByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(CreatedByIndex)) accreditationBody.CreatedBy=reader.GetString(CreatedByIndex);
            int LastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(LastUpdatedOnIndex)) accreditationBody.LastUpdatedOn=reader.GetDateTime(LastUpdatedOnIndex);
            int LastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(LastUpdatedByIndex)) accreditationBody.LastUpdatedBy=reader.GetString(LastUpdatedByIndex);

                        return accreditationBody;
        }
        #endregion
    }

    // * GetAllFromAccreditationBodySelectionFactory //
    internal sealed  class GetAllFromAccreditationBodySelectionFactory : ISelectionFactory<NullableIdentity>
    {
        #region ISelectionFactory<NullableIdentity> Members
        /// <summary>
        /// The identity is not read, so the procedure is called without parameters.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity identity)
        {
            DbCommand command = db.GetStoredProcCommand( "GetAllFromAccreditationBody");
            
            return command;
        }
        #endregion
    }
#endif

    /// <summary>
    /// Public entry point for accreditation body data. Each method pairs a command factory with a
    /// row factory, calls the generic base operation, and routes any SqlException through
    /// HandleSqlException. That handler always throws, so no SqlException reaches callers
    /// unwrapped.
    /// </summary>
    public  sealed class AccreditationBodyRepository : Repository<AccreditationBody>
    {

        public AccreditationBodyRepository(string databaseName)
            : base(databaseName)
        {
        }
        public List<AccreditationBody> GetAllFromAccreditationBody()
        {
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromAccreditationBodySelectionFactory();
            try

            {
                // An empty NullableIdentity fills the argument that Find requires; the selection
                // factory ignores it.
                NullableIdentity identity = new NullableIdentity();
                return Find<NullableIdentity>(selectionFactory, new GetAllFromAccreditationBodyFactory(), identity);
            }
            catch (SqlException ex)
            {
                // The selection factory also serves as the name mapper for any validation error
                // raised by the procedure.
                HandleSqlException(ex, selectionFactory);
            }
            return new List<AccreditationBody>();
        }

        public AccreditationBody GetAccreditationBodyByAccreditationBodyID(int AccreditationBodyIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetAccreditationBodyByAccreditationBodyIDSelectionFactory();
            try

            {
                // FindOne receives the key directly, and the selection factory turns it into the
                // AccreditationBodyID parameter.
                return FindOne<int > ( selectionFactory  , new GetAccreditationBodyByAccreditationBodyIDFactory(), AccreditationBodyIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new AccreditationBody();
        }

        public List<AccreditationBody> GetManyAccreditationBodyByAccreditationBodyIDs(string ids)
        {
            GetManyAccreditationBodyByAccreditationBodyIDsSelectionFactory selectionFactory = new GetManyAccreditationBodyByAccreditationBodyIDsSelectionFactory();
            try

            {
                // This reuses the by-ID row factory, so the many-IDs procedure must return exactly
                // the single-read columns, with no RCount.
                return Find<string > ( selectionFactory  , new GetAccreditationBodyByAccreditationBodyIDFactory(), ids);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<AccreditationBody>();
        }

        public List<AccreditationBody> GetAccreditationBodySearch(int? accreditationBodyID, string  accreditationBodyName, string  country, string  accreditationBodyDescription, string  accreditationLogoText, decimal? defaultMinReportThreshold, bool? active, int? flags, int? currentPage, int? pageSize, string  sortBy)
        {
            ISelectionFactory<GetAccreditationBodySearchIdentity > selectionFactory = new GetAccreditationBodySearchSelectionFactory();
            try

            {
                // Nulls among these arguments leave the matching procedure parameter without a
                // value.
                GetAccreditationBodySearchIdentity identity = new GetAccreditationBodySearchIdentity(accreditationBodyID, accreditationBodyName, country, accreditationBodyDescription, accreditationLogoText, defaultMinReportThreshold, active, flags, currentPage, pageSize, sortBy);
                return Find<GetAccreditationBodySearchIdentity > ( selectionFactory  , new GetAccreditationBodySearchFactory(), identity);
            }
            catch(SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<AccreditationBody>();
        }

        /// <summary>
        /// Sends the whole batch in a single call and maps every row the procedure returns, using
        /// the same column rules as the by-ID read.
        /// </summary>
        public List<AccreditationBody> ProcessManyAccreditationBodyXML(string itemXML)
        {
            ISelectionFactory<string> selectionFactory = new ProcessManyAccreditationBodyXMLSelectionFactory();
            try

            {
                return Find<string>(selectionFactory, new ProcessManyAccreditationBodyXMLFactory(), itemXML);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<AccreditationBody>();
        }

        /// <summary>
        /// The insert factory supplies the command, the SetNewID step for the generated key, and
        /// the name mapping for validation errors.
        /// </summary>
        public  void Add(AccreditationBody accreditationBody)
        {
            AccreditationBodyInsertFactory insertFactory = new AccreditationBodyInsertFactory();
            try
            {
                Add(insertFactory, accreditationBody);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }

        /// <summary>
        /// Errors here are mapped with the delete factory, which only knows the capital-A key
        /// parameter.
        /// </summary>
        public  void Remove(int AccreditationBodyID)
        {
            IDeleteFactory<int> deleteFactory = new AccreditationBodyDeleteFactory();
            try

            {
                Remove<int> (deleteFactory, AccreditationBodyID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }

        /// <summary>
        /// State 2 errors raised by UpdateAccreditationBody become ConcurrencyViolationException.
        /// Validation errors name camel-case parameters that the update mapper translates.
        /// </summary>
        public void Save(AccreditationBody accreditationBody)
        {
            AccreditationBodyUpdateFactory updateFactory = new AccreditationBodyUpdateFactory();
            try
            {
	            Save(updateFactory, accreditationBody);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }

        /// <summary>
        /// Turns a SqlException from these procedures into a repository exception and always
        /// throws. The mapper must be the factory whose command failed, because only it knows that
        /// procedure's parameter names.
        /// </summary>
        private  void  HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // SQL Server reports a RAISERROR given message text, rather than a catalogued message
            // id, as error number 50000. So only errors the procedures raise themselves reach the
            // branches below; every other number becomes RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // State 1 marks a validation error. The first error's message must read
                // parameterName:explanation. For example, "country:Value required" yields property
                // Country with the text "Value required".
                if(ex.State == SQLServer.ErrorCodes.ValidationError)
                {
                    //if a validation error occurs, get the external business entity property name out of database
                    //process error string and throw repository ValidationException
                    string[] dataEntries = ex.Errors[0].Message.Split(new char[] { ':' });
                    // Only the first two colon-separated pieces are used, so the explanation must
                    // contain no colon or its tail is dropped. The name must be one the mapper
                    // lists.
                    throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(dataEntries[0]), dataEntries[1], ex);
                }
                // State 2 marks a concurrency conflict. Number 50000 with any state other than 1
                // or 2 falls through to RepositoryFailureException.
                if(ex.State == SQLServer.ErrorCodes.ConcurrencyViolationError)
                {
                    throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // otherwise throw a generic repositoryexception
            throw new RepositoryFailureException(ex);
        }
    }
}

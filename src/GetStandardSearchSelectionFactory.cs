/*
 * Carries search criteria for Standards and turns them into a command for the GetStandardSearch
 * stored procedure. GetStandardSearchIdentity is a plain holder whose constructor copies its
 * eighteen arguments into settable properties. ConstructSelectCommand adds one input parameter per
 * property, passing nullable criteria through as they are. MapDbParameterToBusinessEntityProperty
 * translates each of those eighteen parameter names back to a property name. The parameter names
 * are literal strings shared by both methods, so a rename in one must be made in the other or the
 * lookup throws.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// Search criteria for Standard entities.
    /// </summary>
    internal class GetStandardSearchIdentity
    {
        /// <summary>
        /// Arguments are positional: eight are Nullable&lt;int&gt;, nine are string and one is
        /// Nullable&lt;bool&gt;, so swapping two of the same type still compiles. Callers must keep
        /// this exact order.
        /// </summary>
        public GetStandardSearchIdentity(
            Nullable<bool> active, 
            Nullable<int> locationID, 
            string standardName, 
            Nullable<int> currentPage, 
            Nullable<int> pageSize, 
            string sortBy, 
            Nullable<int> standardNumber, 
            Nullable<int> standardSetID, 
            Nullable<int> standardTypeID, 
            string standardSetName, 
            Nullable<int> flags, 
            Nullable<int> flagsOperator, 
            string multipleLocationIds, 
            string shortName,
            string standardSupplier,
            string standardCertNo,
            string digestCode,
            string elementSymbol)
        {
            // Values are stored as given with no validation; a null argument stays null and later
            // reaches the procedure as a null parameter value.
            this.Active = active;
            // The locationID argument is stored in LocationID, which the search factory sends as
            // the locationID parameter.
            this.LocationID = locationID;
            this.StandardName = standardName;
            // No paging arithmetic is done here; CurrentPage and PageSize go to the procedure as
            // given, and both may be null.
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
            this.StandardNumber = standardNumber;
            this.StandardSetID = standardSetID;
            this.StandardTypeID = standardTypeID;
            this.StandardSetName = standardSetName;
            this.Flags = flags;
            this.FlagsOperator = flagsOperator;
            this.MultipleLocationIds = multipleLocationIds;
            this.ShortName = shortName;
            this.StandardSupplier = standardSupplier;
            this.StandardCertNo = standardCertNo;
            this.DigestCode = digestCode;
            this.ElementSymbol = elementSymbol;
        }

        /// <summary>
        /// Every property is public and settable, so criteria can be changed after construction and
        /// before ConstructSelectCommand reads them.
        /// </summary>
        public Nullable<bool> Active { get; set; }
        public Nullable<int> LocationID { get; set; }
        public string StandardName { get; set; }
        public Nullable<int> Flags { get; set; }
        public Nullable<int> FlagsOperator { get; set; }
        public Nullable<int> CurrentPage { get; set; }
        public Nullable<int> PageSize { get; set; }
        public string SortBy { get; set; }
        public string MultipleLocationIds { get; set; }
        public Nullable<int> StandardNumber { get; set; }
        public Nullable<int> StandardSetID { get; set; }
        public Nullable<int> StandardTypeID { get; set; }
        public string StandardSetName { get; set; }
        public string ShortName { get; set; }
        public string StandardSupplier { get; set; }
        public string StandardCertNo { get; set; }
        public string DigestCode { get; set; }
        public string ElementSymbol { get; set; }
    }

    /// <summary>
    /// Holds no state, so one instance can build commands for any number of search identities.
    /// </summary>
    internal sealed class GetStandardSearchSelectionFactory : ISelectionFactory<GetStandardSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the GetStandardSearchSelectionFactory class.
        /// </summary>
        public GetStandardSearchSelectionFactory()
        {
        }

        #endregion

        #region ISelectionFactory<GetStandardSearchIdentity> Members

        /// <summary>
        /// Create a suitable <see cref="DbCommand"/> for the identity for the Standard entity.
        /// </summary>
        /// <param name="db">The database implementation.</param>
        /// <param name="domainObject">GetStandardSearchIdentity instance.</param>
        /// <returns>The SQL to call to retrieve the Standard.</returns>
        public DbCommand ConstructSelectCommand(Database db, GetStandardSearchIdentity domainObject)
        {
            DbCommand command = null;
            // Each call creates a new command; building it does not run it or touch the database
            // rows.
            command = db.GetStoredProcCommand("GetStandardSearch");
            // A Nullable<int> without a value boxes to null, so an unset criterion is still added
            // to the command, with a null value, instead of being left off.
            db.AddInParameter(command, "locationID",DbType.Int32, domainObject.LocationID);
            db.AddInParameter(command, "standardSetID",DbType.Int32, domainObject.StandardSetID);
            db.AddInParameter(command, "standardNumber",DbType.Int32, domainObject.StandardNumber);
            // Active is a Nullable<bool> sent as DbType.Boolean; null, true and false are all
            // passed through unchanged.
            db.AddInParameter(command, "active",DbType.Boolean, domainObject.Active);
            db.AddInParameter(command, "standardTypeID",DbType.Int32, domainObject.StandardTypeID);
            // This name starts with a capital letter, unlike most of its neighbours, and the
            // mapper's case "StandardName" matches that spelling exactly.
            db.AddInParameter(command, "StandardName",DbType.String, domainObject.StandardName);
            db.AddInParameter(command, "standardSetName",DbType.String, domainObject.StandardSetName);
            db.AddInParameter(command, "flags",DbType.Int32, domainObject.Flags);
            db.AddInParameter(command, "flagsOperator",DbType.Int32, domainObject.FlagsOperator);
            // Paging and sort values are sent with the filters in the same command, so one call
            // returns one page.
            db.AddInParameter(command, "currentPage",DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize",DbType.Int32, domainObject.PageSize);
            db.AddInParameter(command, "sortBy",DbType.String, domainObject.SortBy);
            // Another capitalised name; it has to match the "MultipleLocationIds" case in the
            // mapper character for character.
            db.AddInParameter(command, "MultipleLocationIds",DbType.String, domainObject.MultipleLocationIds);
            db.AddInParameter(command, "shortName",DbType.String, domainObject.ShortName);
            // The last four criteria are plain strings; a null string is passed as null like the
            // nullable numbers above.
            db.AddInParameter(command, "standardSupplier", DbType.String, domainObject.StandardSupplier);
            db.AddInParameter(command, "standardCertNo", DbType.String, domainObject.StandardCertNo);
            db.AddInParameter(command, "digestCode", DbType.String, domainObject.DigestCode);
            db.AddInParameter(command, "elementSymbol", DbType.String, domainObject.ElementSymbol);
            return command;
        }
         /// <summary>
        /// Maps column names back to entity names.
        /// </summary>
        /// <param name="dbParameter">Name of the column/parameter.</param>
        /// <returns>Entity name of the column/parameter.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The switch is an exact, case-sensitive string match: "flags" gives "Flags", but
            // "Flags" matches no case and falls to default.
            switch(dbParameter)
            {
            // Some cases return the name unchanged ("active" gives "active") while others
            // capitalise it ("standardNumber" gives "StandardNumber"); callers receive the string
            // exactly as written here.
            case "active":
                return "active";
            case "StandardName":
                return "StandardName";
            case "locationID":
                return "locationID";
            case "currentPage":
                return "currentPage";
            case "pageSize":
                return "pageSize";
            case "sortBy":
                return "sortBy";
            case "standardSetID":
                return "StandardSetID";
            case "standardTypeID":
                return "standardTypeID";
            case "standardNumber":
                return "StandardNumber";
            case "standardSetName":
                return "StandardSetName";
            case "flags":
                return "Flags";
            case "flagsOperator":
                return "FlagsOperator";
            case "MultipleLocationIds":
                return "MultipleLocationIds";
            case "shortName":
                return "ShortName";
            case "standardSupplier":
                return "StandardSupplier";
            case "standardCertNo":
                return "StandardCertNo";
            case "digestCode":
                return "DigestCode";
            case "elementSymbol":
                return "ElementSymbol";
            default:
                // Any unknown name, null included, throws ArgumentException with the offending
                // name as ParamName and the message taken from the InvalidParameterName resource.
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion		
    }
}

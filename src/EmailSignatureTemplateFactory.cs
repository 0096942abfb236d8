using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region GetEmailSignatureTemplateByEmailSignatureTemplateIDFactory
	/// <summary>
	/// Creates a new <see cref="EmailSignatureTemplate"/> object from a <see cref="IDataReader"/> object.
	/// </summary>
	internal sealed class GetEmailSignatureTemplateByEmailSignatureTemplateIDFactory : IDomainObjectFactory<EmailSignatureTemplate>
	{
		/// <summary>
		/// Creates a new <see cref="EmailSignatureTemplate"/> object from a passed in <see cref="IDataReader"/> object.
		/// </summary>
		/// <param name="reader">A <see cref="IDataReader"/> object.</param>
		/// <returns>A new <see cref="EmailSignatureTemplate"/> object.</returns>
		public EmailSignatureTemplate Construct(IDataReader reader)
		{
			// Each column below is copied only when it is not NULL, so a NULL leaves the property
			// at its default. GetOrdinal throws if the procedure's result set has no column of
			// that name, so renaming a column in the stored procedure breaks this reader.
			var emailSignatureTemplate = new EmailSignatureTemplate();

			var emailSignatureTemplateIDOrdinal = reader.GetOrdinal("EmailSignatureTemplateID");
			if (!reader.IsDBNull(emailSignatureTemplateIDOrdinal))
			{
					emailSignatureTemplate.EmailSignatureTemplateID = reader.GetInt32(emailSignatureTemplateIDOrdinal);
			}
				var signatureNameOrdinal = reader.GetOrdinal("SignatureName");
			if (!reader.IsDBNull(signatureNameOrdinal))
			{
					emailSignatureTemplate.SignatureName = reader.GetString(signatureNameOrdinal);
			}
				var signatureBodyOrdinal = reader.GetOrdinal("SignatureBody");
			if (!reader.IsDBNull(signatureBodyOrdinal))
			{
					emailSignatureTemplate.SignatureBody = reader.GetString(signatureBodyOrdinal);
			}
				var divisionIDOrdinal = reader.GetOrdinal("DivisionID");
			if (!reader.IsDBNull(divisionIDOrdinal))
			{
					// GetInt16 needs the DivisionID column to come back as a 16-bit integer
					// (smallint). A wider type throws an InvalidCastException instead of being
					// narrowed.
					emailSignatureTemplate.DivisionID = reader.GetInt16(divisionIDOrdinal);
			}
				var belongToOrdinal = reader.GetOrdinal("BelongTo");
			if (!reader.IsDBNull(belongToOrdinal))
			{
					emailSignatureTemplate.BelongTo = reader.GetString(belongToOrdinal);
			}
				var recordIDOrdinal = reader.GetOrdinal("RecordID");
			if (!reader.IsDBNull(recordIDOrdinal))
			{
					emailSignatureTemplate.RecordID = reader.GetString(recordIDOrdinal);
			}
				var flagsOrdinal = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(flagsOrdinal))
			{
					emailSignatureTemplate.Flags = reader.GetInt32(flagsOrdinal);
			}
				var createdOnOrdinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(createdOnOrdinal))
			{
					emailSignatureTemplate.CreatedOn = reader.GetDateTime(createdOnOrdinal);
			}
				var createdByOrdinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(createdByOrdinal))
			{
					emailSignatureTemplate.CreatedBy = reader.GetString(createdByOrdinal);
			}
				var lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOnOrdinal))
			{
					emailSignatureTemplate.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
			}
				var lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedByOrdinal))
			{
					emailSignatureTemplate.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
			}
			
		return emailSignatureTemplate;
		}
	}
	#endregion GetEmailSignatureTemplateByEmailSignatureTemplateIDFactory

    #region GetEmailSignatureTemplateByEmailSignatureTemplateIDSelectionFactory
    /// <summary>
	/// Creates a <see cref="DbCommand"/> object that represents a query
	///		to find a <see cref="EmailSignatureTemplate"/>.
	/// </summary>
    internal sealed class GetEmailSignatureTemplateByEmailSignatureTemplateIDSelectionFactory : ISelectionFactory<Int32>, IDbToBusinessEntityNameMapper
    {
	  /// <summary>
	  /// Creates a <see cref="DbCommand"/> object that represents a query
	  ///		to find a <see cref="EmailSignatureTemplate"/>.
	  /// </summary>
	  /// <param name="db">
	  ///		A <see cref="Database"/> object that represents the repository
	  ///		that is being queried.
	  ///	</param>
	  /// <param name="EmailSignatureTemplateID">
	  ///		An <see cref="System.Int32"/> object to specify a
	  ///		<see cref="EmailSignatureTemplate"/>.
	  /// </param>
	  /// <returns>
	  ///		A <see cref="DbCommand"/> object that represents the query.
	  /// </returns>
	  public DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, Int32 EmailSignatureTemplateID)
        {
            // The procedure name and the parameter name must match the database exactly. The
            // parameter name must also match the case label in
            // MapDbParameterToBusinessEntityProperty below so that database errors can be mapped
            // back.
            var dbCommandWrapper = db.GetStoredProcCommand("GetEmailSignatureTemplateByEmailSignatureTemplateID");
            db.AddInParameter(dbCommandWrapper, "EmailSignatureTemplateID", DbType.Int32, EmailSignatureTemplateID);
            return dbCommandWrapper;
        }

 	///<summary>
	/// Maps a Db paramater name to a business entity property name for this business entity.
	/// Useful for mapping exceptions.
	///</summary>
	/// <param name= "dbParameter">Db paramater name </param>
	///<returns>business entity property name.</returns>
	public string MapDbParameterToBusinessEntityProperty(string dbParameter)
	{
		// The match is case-sensitive and must use the same spelling as the parameter added in
		// ConstructSelectCommand. Any other name falls through to the ArgumentException.
		switch (dbParameter)
		{
			case "EmailSignatureTemplateID":
				{
					return "EmailSignatureTemplateID";
				}


		}

		// Reached for any name without a case. A database error naming an unknown parameter
		// therefore surfaces as an ArgumentException instead of a validation error.
		throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
	}
    }
    #endregion GetEmailSignatureTemplateByEmailSignatureTemplateIDSelectionFactory

    #region GetEmailSignatureTemplateSearchFactory
    /// <summary>
	/// Creates a new <see cref="EmailSignatureTemplate"/> object from a <see cref="IDataReader"/> object.
	/// </summary>
	internal class GetEmailSignatureTemplateSearchFactory : IDomainObjectFactory<EmailSignatureTemplate>
	{
		/// <summary>
		/// Creates a new <see cref="EmailSignatureTemplate"/> object from a passed in <see cref="IDataReader"/> object.
		/// </summary>
		/// <param name="reader">A <see cref="IDataReader"/> object.</param>
		/// <returns>A new <see cref="EmailSignatureTemplate"/> object.</returns>
		public EmailSignatureTemplate Construct(IDataReader reader)
		{
// This reader is the same as the by-ID reader, except that it also expects an RCount column, so it
// cannot be used for procedures that do not return one.
var emailSignatureTemplate = new EmailSignatureTemplate();

			// RCount is read from every row of the page so the caller can size the paging controls
			// without a second query. When it is NULL, RCount keeps its default.
			var RCountOrdinal = reader.GetOrdinal("RCount");
			if (!reader.IsDBNull(RCountOrdinal))
			{
				emailSignatureTemplate.RCount = reader.GetInt32(RCountOrdinal);
			}

			var emailSignatureTemplateIDOrdinal = reader.GetOrdinal("EmailSignatureTemplateID");
			if (!reader.IsDBNull(emailSignatureTemplateIDOrdinal))
			{
					emailSignatureTemplate.EmailSignatureTemplateID = reader.GetInt32(emailSignatureTemplateIDOrdinal);
			}
				var signatureNameOrdinal = reader.GetOrdinal("SignatureName");
			if (!reader.IsDBNull(signatureNameOrdinal))
			{
					emailSignatureTemplate.SignatureName = reader.GetString(signatureNameOrdinal);
			}
				var signatureBodyOrdinal = reader.GetOrdinal("SignatureBody");
			if (!reader.IsDBNull(signatureBodyOrdinal))
			{
					emailSignatureTemplate.SignatureBody = reader.GetString(signatureBodyOrdinal);
			}
				var divisionIDOrdinal = reader.GetOrdinal("DivisionID");
			if (!reader.IsDBNull(divisionIDOrdinal))
			{
					// GetInt16 needs the DivisionID column to be a 16-bit integer, the same as the
					// DivisionID property type.
					emailSignatureTemplate.DivisionID = reader.GetInt16(divisionIDOrdinal);
			}
				var belongToOrdinal = reader.GetOrdinal("BelongTo");
			if (!reader.IsDBNull(belongToOrdinal))
			{
					emailSignatureTemplate.BelongTo = reader.GetString(belongToOrdinal);
			}
				var recordIDOrdinal = reader.GetOrdinal("RecordID");
			if (!reader.IsDBNull(recordIDOrdinal))
			{
					emailSignatureTemplate.RecordID = reader.GetString(recordIDOrdinal);
			}
				var flagsOrdinal = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(flagsOrdinal))
			{
					emailSignatureTemplate.Flags = reader.GetInt32(flagsOrdinal);
			}
				var createdOnOrdinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(createdOnOrdinal))
			{
					emailSignatureTemplate.CreatedOn = reader.GetDateTime(createdOnOrdinal);
			}
				var createdByOrdinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(createdByOrdinal))
			{
					emailSignatureTemplate.CreatedBy = reader.GetString(createdByOrdinal);
			}
				var lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOnOrdinal))
			{
					emailSignatureTemplate.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
			}
				var lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedByOrdinal))
			{
					emailSignatureTemplate.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
			}
			
		return emailSignatureTemplate;
		}
	}
	#endregion GetEmailSignatureTemplateSearchFactory

	#region GetEmailSignatureTemplateSearchIdentity
	/// <summary>
	/// An identity object to search for <see cref="EmailSignatureTemplate"/> objects.
	/// </summary>
	internal class GetEmailSignatureTemplateSearchIdentity
	{
		#region Constructor
		/// <summary >
		/// Initialize a new instance of  <see cref="GetEmailSignatureTemplateSearchIdentity"/>.
		/// </summary>
		public GetEmailSignatureTemplateSearchIdentity(
			int? emailSignatureTemplateID,
			string signatureName,
			short? divisionID,
			string belongTo,
			string recordID,
			int? flags,
			int? currentPage,
			int? pageSize,
			string sortBy)
		{
			EmailSignatureTemplateID = emailSignatureTemplateID;
			SignatureName = signatureName;
			DivisionID = divisionID;
			BelongTo = belongTo;
			RecordID = recordID;
			Flags = flags;
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
		}
		#endregion Constructor

		#region Properties
		public int? EmailSignatureTemplateID { get; set; }

		public string SignatureName { get; set; }

		public short? DivisionID { get; set; }

		public string BelongTo { get; set; }

		public string RecordID { get; set; }

		public int? Flags { get; set; }

		public int? CurrentPage {get; set;}

		public int? PageSize {get; set;}

		public string SortBy {get; set;}
		#endregion Properties

	}
	#endregion GetEmailSignatureTemplateSearchIdentity

    #region GetEmailSignatureTemplateSearchSelectionFactory
    /// <summary>
	/// Creates a <see cref="DbCommand"/> object that represents a query
	///		to find a <see cref="EmailSignatureTemplate"/>.
	/// </summary>
    internal sealed class GetEmailSignatureTemplateSearchSelectionFactory : ISelectionFactory<GetEmailSignatureTemplateSearchIdentity>, IDbToBusinessEntityNameMapper
    {

	   /// <summary>
	   /// Creates a <see cref="DbCommand"/> object that represents a query
	   ///		to find <see cref="EmailSignatureTemplate"/> objects.
	   /// </summary>
	   /// <param name="db">
	   ///		A <see cref="Database"/> object that represents the repository
	   ///		that is being queried.
	   ///	</param>
	   /// <param name="domainObject">
	   ///		A <see cref="GetEmailSignatureTemplateSearchIdentity"/> object that represent the properties for search.
	   /// </param>
	   /// <returns>
	   ///		A <see cref="DbCommand"/> object that represents the query.
	   /// </returns>
       public DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, GetEmailSignatureTemplateSearchIdentity domainObject)
        {
            // The parameter names here start in lower case. They must match both the stored
            // procedure and the case labels in the mapper below, which are lower case for this
            // factory.
            var dbCommandWrapper = db.GetStoredProcCommand("GetEmailSignatureTemplateSearch");
			// Unset nullable criteria are passed as null values, so the procedure receives every
			// parameter on every call, whether it was set or not.
			db.AddInParameter(dbCommandWrapper, "emailSignatureTemplateID", DbType.Int32, domainObject.EmailSignatureTemplateID);
			db.AddInParameter(dbCommandWrapper, "signatureName", DbType.String, domainObject.SignatureName);
			db.AddInParameter(dbCommandWrapper, "divisionID", DbType.Int16, domainObject.DivisionID);
			db.AddInParameter(dbCommandWrapper, "belongTo", DbType.String, domainObject.BelongTo);
			db.AddInParameter(dbCommandWrapper, "recordID", DbType.String, domainObject.RecordID);
			db.AddInParameter(dbCommandWrapper, "flags", DbType.Int32, domainObject.Flags);
			db.AddInParameter(dbCommandWrapper, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(dbCommandWrapper, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(dbCommandWrapper, "sortBy", DbType.String, domainObject.SortBy);
return dbCommandWrapper;
        }


	///<summary>
	/// Maps a Db paramater name to a business entity property name for this business entity.
	/// Useful for mapping exceptions.
	///</summary>
	/// <param name= "dbParameter">Db paramater name </param>
	///<returns>business entity property name.</returns>
	public string MapDbParameterToBusinessEntityProperty(string dbParameter)
	{
		// The keys are the lower-case parameter names from ConstructSelectCommand. The values are
		// the PascalCase properties of the search identity.
		switch (dbParameter)
		{
			case "emailSignatureTemplateID":
				{
					return "EmailSignatureTemplateID";
				}
			case "signatureName":
				{
					return "SignatureName";
				}
			case "divisionID":
				{
					return "DivisionID";
				}
			case "belongTo":
				{
					return "BelongTo";
				}
			case "recordID":
				{
					return "RecordID";
				}
			case "flags":
				{
					return "Flags";
				}
			case "currentPage":
				{
					return "CurrentPage";
				}
			case "pageSize":
				{
					return "PageSize";
				}
			case "sortBy":
				{
					return "SortBy";
				}


		}

		// Thrown for any parameter name without a case above.
		throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
	}
}
    #endregion GetEmailSignatureTemplateSearchSelectionFactory

    #region ProcessManyEmailSignatureTemplateXMLFactory
    /// <summary>
	/// Creates a new <see cref="EmailSignatureTemplate"/> object from a <see cref="IDataReader"/> object.
	/// </summary>
	internal class ProcessManyEmailSignatureTemplateXMLFactory : IDomainObjectFactory<EmailSignatureTemplate>
	{
		/// <summary>
		/// Creates a new <see cref="EmailSignatureTemplate"/> object from a passed in <see cref="IDataReader"/> object.
		/// </summary>
		/// <param name="reader">A <see cref="IDataReader"/> object.</param>
		/// <returns>A new <see cref="EmailSignatureTemplate"/> object.</returns>
		public EmailSignatureTemplate Construct(IDataReader reader)
		{
// This reader also expects an ActionRequired column, which the other EmailSignatureTemplate
// readers do not read. The XML procedure must therefore return that column.
var emailSignatureTemplate = new EmailSignatureTemplate();

			var emailSignatureTemplateIDOrdinal = reader.GetOrdinal("EmailSignatureTemplateID");
			if (!reader.IsDBNull(emailSignatureTemplateIDOrdinal))
			{
					emailSignatureTemplate.EmailSignatureTemplateID = reader.GetInt32(emailSignatureTemplateIDOrdinal);
			}
				var signatureNameOrdinal = reader.GetOrdinal("SignatureName");
			if (!reader.IsDBNull(signatureNameOrdinal))
			{
					emailSignatureTemplate.SignatureName = reader.GetString(signatureNameOrdinal);
			}
				var signatureBodyOrdinal = reader.GetOrdinal("SignatureBody");
			if (!reader.IsDBNull(signatureBodyOrdinal))
			{
					emailSignatureTemplate.SignatureBody = reader.GetString(signatureBodyOrdinal);
			}
				var divisionIDOrdinal = reader.GetOrdinal("DivisionID");
			if (!reader.IsDBNull(divisionIDOrdinal))
			{
					emailSignatureTemplate.DivisionID = reader.GetInt16(divisionIDOrdinal);
			}
				var belongToOrdinal = reader.GetOrdinal("BelongTo");
			if (!reader.IsDBNull(belongToOrdinal))
			{
					emailSignatureTemplate.BelongTo = reader.GetString(belongToOrdinal);
			}
				var recordIDOrdinal = reader.GetOrdinal("RecordID");
			if (!reader.IsDBNull(recordIDOrdinal))
			{
					emailSignatureTemplate.RecordID = reader.GetString(recordIDOrdinal);
			}
				var flagsOrdinal = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(flagsOrdinal))
			{
					emailSignatureTemplate.Flags = reader.GetInt32(flagsOrdinal);
			}
				var createdOnOrdinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(createdOnOrdinal))
			{
					emailSignatureTemplate.CreatedOn = reader.GetDateTime(createdOnOrdinal);
			}
				var createdByOrdinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(createdByOrdinal))
			{
					emailSignatureTemplate.CreatedBy = reader.GetString(createdByOrdinal);
			}
				var lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOnOrdinal))
			{
					emailSignatureTemplate.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
			}
				var lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedByOrdinal))
			{
					emailSignatureTemplate.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
			}
				// ActionRequired is filled only by this factory, so templates loaded through the
				// ID or search readers leave it at its default.
				var actionRequiredOrdinal = reader.GetOrdinal("ActionRequired");
			if (!reader.IsDBNull(actionRequiredOrdinal))
			{
					emailSignatureTemplate.ActionRequired = reader.GetString(actionRequiredOrdinal);
			}
			
		return emailSignatureTemplate;
		}
	}
	#endregion ProcessManyEmailSignatureTemplateXMLFactory

    #region ProcessManyEmailSignatureTemplateXMLSelectionFactory
    /// <summary>
	/// Creates a <see cref="DbCommand"/> object that represents a query
	///		to find a <see cref="EmailSignatureTemplate"/>.
	/// </summary>
    internal sealed class ProcessManyEmailSignatureTemplateXMLSelectionFactory : ISelectionFactory<String>, IDbToBusinessEntityNameMapper
    {
	  /// <summary>
	  /// Creates a <see cref="DbCommand"/> object that represents a query
	  ///		to find a <see cref="EmailSignatureTemplate"/>.
	  /// </summary>
	  /// <param name="db">
	  ///		A <see cref="Database"/> object that represents the repository
	  ///		that is being queried.
	  ///	</param>
	  /// <param name="itemXML">
	  ///		A <see cref="System.String"/> holding the XML of the
	  ///		<see cref="EmailSignatureTemplate"/> items to process.
	  /// </param>
	  /// <returns>
	  ///		A <see cref="DbCommand"/> object that represents the query.
	  /// </returns>
	  public DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, String itemXML)
        {
            // The whole batch is sent as one string parameter. The XML layout the procedure
            // expects is decided by the procedure itself.
            var dbCommandWrapper = db.GetStoredProcCommand("ProcessManyEmailSignatureTemplateXML");
            // DbType.String maps to a Unicode parameter, so the XML text is sent unchanged.
            db.AddInParameter(dbCommandWrapper, "XML", DbType.String, itemXML);
            return dbCommandWrapper;
        }

 	///<summary>
	/// Maps a Db paramater name to a business entity property name for this business entity.
	/// Useful for mapping exceptions.
	///</summary>
	/// <param name= "dbParameter">Db paramater name </param>
	///<returns>business entity property name.</returns>
	public string MapDbParameterToBusinessEntityProperty(string dbParameter)
	{
		// XML is the only parameter here. It maps to itself because no entity property corresponds
		// to the batch.
		switch (dbParameter)
		{
			case "XML":
				{
					return "XML";
				}


		}

		// Any other name throws, with the name itself as the message.
		throw new ArgumentException(dbParameter);
	}
    }
    #endregion ProcessManyEmailSignatureTemplateXMLSelectionFactory
}

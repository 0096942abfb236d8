using System;
using System.Data;
using System.Data.Common;

using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	///		ProcessManyAssetSubTypeXMLSelectionFactory for the AssetSubType domain type in AssetSubType
	///
	/// </summary>
	internal sealed class ProcessManyAssetSubTypeXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory<String> Members
		/// <summary>
		/// Constructs the select command for using the specified itemXML.
		/// </summary>
		/// <param name="db"></param>
		/// <param name="itemXML">The itemXML used as the filter criteria for this query</param>
		/// <returns>The constructed DbCommand instance</returns>
		public DbCommand ConstructSelectCommand(Database db, string itemXML)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("ProcessManyAssetSubTypeXML");
			// The XML is sent as a string parameter. Parsing it and reporting any invalid XML are
			// left to the procedure.
			db.AddInParameter(dbCommand, "XML", DbType.String, itemXML);
			return dbCommand;
		}

		/// <summary>
		/// Returns name of class property to which <paramref name="dbParameter"/> maps.
		/// </summary>
		/// <seealso cref="IDbToBusinessEntityNameMapper"/>
		/// <param name="dbParameter">The original name of the DB parameter in Find procedure.</param> 
		/// <returns>The name of the class property to which <paramref name="dbParameter"/> maps.</returns>
		/// <exception cref="ArgumentException">
		/// Thrown if <paramref name="dbParameter"/> is invalid.
		/// </exception>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Only "XML" maps. Other names throw an ArgumentException that carries the name as its
			// message, not the shared resource text the other mappers use.
			if(dbParameter == "XML")
				return "XML";
			throw new ArgumentException(dbParameter);
		}
		#endregion
	}
}

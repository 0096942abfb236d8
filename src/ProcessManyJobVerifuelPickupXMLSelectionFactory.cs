using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using DbResources=BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Factory to construct the DbCommands to return an collection of
	/// the <see cref="JobVerifuelPickup"/> objects from the database based on an XML string.
	/// </summary>
	internal sealed class ProcessManyJobVerifuelPickupXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// The XML goes in as a single string parameter, with no parsing or validation here.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, string itemXML)
		{
			DbCommand cmd = db.GetStoredProcCommand("ProcessManyJobVerifuelPickupXML");

			db.AddInParameter(cmd, "XML", DbType.String, itemXML);

			return cmd;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "XML": return "XML";
			}
			// Unlike the other mappers, the exception message is just the parameter name, with no
			// resource text.
			throw new ArgumentException(dbParameter);
		}
	}
}

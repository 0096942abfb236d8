/*
 * Builds the call to GetContractDetailByContractDetailID with its single key parameter. The mapper
 * recognizes only "contractDetailID", returns it unchanged in the same camel case, and throws
 * ArgumentException for any other name.
 */
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetContractDetailByContractDetailIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory Members
		
		public DbCommand ConstructSelectCommand(Database db, int contractDetailID)
		{			
			DbCommand cmd = db.GetStoredProcCommand("GetContractDetailByContractDetailID");
			// The key is passed as given; no range check is done here, so zero or a negative key
			// reaches the procedure.
			db.AddInParameter(cmd, "contractDetailID", DbType.Int32, contractDetailID);
			return cmd;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			if (dbParameter == "contractDetailID")
			{
				return "contractDetailID";
			}
			throw new System.ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
		}

		#endregion
	}
}

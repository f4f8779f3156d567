/*
 * Bundles an item index with the table and column name it maps to, as three public fields set by
 * the constructor.
 */
namespace Brareza.DSSDK.Filters
{
	using Brareza.DSSDK.Database;
	using Brareza.DSSDK.Security;
	using Brareza.DSSDK.Tools;

	public struct CondType
	{
		public int ItemIndex;
		public string TableName;
		public string FieldName;

		public CondType(int ItemIndex, string TableName, string FieldName)
		{
			this.ItemIndex = ItemIndex;
			this.FieldName = FieldName;
			this.TableName = TableName;
		}
	};
}

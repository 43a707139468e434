/*
 * Adds members without mapping attributes to Good: Profit is price minus member_price with nulls
 * counted as zero, plus SelectFlag and EditFlag.
 */
namespace QuaveTro.DAL
{
	public partial class Good
	{
		/// <summary>
		/// 利润
		/// </summary>
		public decimal Profit
		{
			get
			{
				return (price.HasValue ? price.Value : 0) - (member_price.HasValue ? member_price.Value : 0);
			}
		}
		public bool SelectFlag { get; set; }
		/// <summary>
		/// 修改标志:1-绿红;-1-红；2-保存
		/// </summary>
		public int EditFlag { get; set; }
     
	}

}


/*
 * Exposes one shared Catalog through a static read-only property; the empty constructor adds
 * nothing, so callers reach the same object without creating a CatalogAccess.
 */
namespace Ixrazo.Control.Interface.MILAVIK.Resources
{
	/// <summary>
    /// 提供对SILBO的I18n资源的访问。
    /// </summary>
    public class CatalogAccess
    {
	    #region 构造函数

	    /// <summary>
		/// 构造函数
		/// </summary>
		public CatalogAccess()
		{

		}

	    #endregion

		#region 属性

        /// <summary>
        /// 获取资源字典
        /// </summary>
        public static Catalog Resources
        {
            get
            {
                return _res;
            }
        }
        /// <summary>
        /// Created once at class initialization and never reassigned here.
        /// </summary>
        private static Catalog _res = new Catalog();

        #endregion

	}
}

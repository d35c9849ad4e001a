/*
 * Adds a logical-delete flag to a versioned business object. Each read and write of the flag takes
 * the inherited syncObj lock, and the copy constructor copies the flag after the base copy runs.
 */
namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// 标记删除型业务对象的基类
    /// </summary>
    public class MarkDeletedBusinessObjectBase : VersionedBusinessObjectBase, IMarkDeletedBusinessObjectBase
    {
        public MarkDeletedBusinessObjectBase()
        {
            // New objects start out not deleted.
            this.IsDeleted = false;
        }

        /// <summary>
        /// 拷贝构造函数
        /// </summary>
        public MarkDeletedBusinessObjectBase(MarkDeletedBusinessObjectBase extInstanceForDeepCopy)
            : base(extInstanceForDeepCopy)
        {
            this.IsDeleted = extInstanceForDeepCopy.IsDeleted;

        }

        /// <summary>
        /// Backing field for IsDeleted; in this class it is read and written only inside the
        /// syncObj lock.
        /// </summary>
        private bool isDeleted;
        /// <summary>
        /// 逻辑删除标记
        /// </summary>
        public virtual bool IsDeleted
        {
            get
            {
                // Overrides that skip base.IsDeleted also skip this lock.
                lock (syncObj)
                {
                    return this.isDeleted;
                }
            }
            set
            {
                lock (syncObj)
                {
                    this.isDeleted = value;
                }
            }
        }
    }
}

using Ixrazo.Utils.CommSIL;
using Ixrazo.Utils.SysSIL;
using System;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// AVL IO element: ID and value
    /// </summary>
    public class AvlIoElement : BusinessObjectBase
    {
        /// <summary>
        /// Backing field to AVL ID
        /// </summary>
        private UInt16 _avlID;
        public virtual UInt16 AvlID
        {
            // Unlike the other objects, these accessors take no lock, so concurrent access must be
            // coordinated by the caller.
            get { return _avlID; }
            set { _avlID = value; }
        }

        /// <summary>
        /// Backing field to AVL value
        /// </summary>
        private Int64 _avlValue;
        public virtual Int64 AvlValue
        {
            get { return _avlValue; }
            set { _avlValue = value; }
        }

        public AvlIoElement() : base() { }

        /// <summary>
        /// The constructor writes the backing fields directly instead of going through the virtual
        /// setters, so overrides of those setters are not run here.
        /// </summary>
        public AvlIoElement(UInt16 extAvlID, Int64 extValue) : base()
        {
            _avlID = extAvlID;
            _avlValue = extValue;
        }
    }
}

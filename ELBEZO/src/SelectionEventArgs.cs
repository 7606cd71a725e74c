/*
 * Carries selection event data: item kind, selected items, owning entity and a context dictionary.
 */
using System;
using System.Windows.Forms;


namespace ELBEZO
{

    public class SelectionEventArgs : EventArgs
    {
        public SelectionItemType_DG ItemType { get; set; }
        public IList_DG Items { get; set; }
        public IEntity_DG OwnerEntity { get; set; }
        public IDictionary_DG Context { get; set; }
    }
}

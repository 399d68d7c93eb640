using System;
using System.Collections.Generic;

namespace Steps
{
    /// <summary>
    /// Carried by a step list's MenuItemClicked event: which context-menu command was chosen and
    /// the grid row indexes of the selected steps it applies to.
    /// </summary>
    public class MenuItemClickEventArgs : EventArgs
    {
        /// <summary>
        /// The step-list menu commands.
        /// </summary>
        public enum type
        {
            insert,
            add,
            delete,
            copy,
            pause,
            clear,
            recovery
        }

        public type t;

        private List<int> _listStepIndex = new List<int>();

        /// <summary>
        /// Row indexes of the selected steps, in the order the grid gives them.
        /// </summary>
        public List<int> ListStepIndex
        {
            get { return _listStepIndex; }
            set { _listStepIndex = value; }
        }
    }
}

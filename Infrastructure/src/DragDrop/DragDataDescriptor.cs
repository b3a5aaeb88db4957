using System;
using System.Collections.Generic;

namespace Welrevia.Infrastructure.DragDrop
{
    /// <summary>
    /// Namens Konstante: Daten Typ des Drag & Drop Objekts
    /// </summary>
    public class DragDataDescriptor
    {
        /// <summary>
        /// Stays null until a caller sets it.
        /// </summary>
        private Type draggedDataType;

        /// <summary>
        /// Data Type of dragged element
        /// </summary>
        public Type DraggedDataType
        {
            get { return draggedDataType; }
            set { draggedDataType = value; }
        }

        List<object> draggedElements;
        /// <summary>
        /// Object Instanz des Dragged Object
        /// </summary>
        public List<object> DraggedElements
        {
            get { return draggedElements; }
            private set { draggedElements = value; }
        }

        public DragDataDescriptor()
        {
            // Created here because the setter is private; callers fill this list rather than
            // replace it, so it is never null after construction.
            DraggedElements = new List<object>();
        }
    }
}

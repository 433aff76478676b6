using System.Collections.Generic;
using LANRERIA.Navigation.BaseClass;

namespace NavigationManager
{
    /// <summary>
    /// Manage undo and redo buffers.
    /// </summary>
    public class UndoRedoManager
    {
        /// <summary>
        /// The top of the undo stack is the most recently stored concept, so Undo returns concepts
        /// in reverse browsing order.
        /// </summary>
        private Stack<Concept> m_UndoBuffer;
        private Stack<Concept> m_RedoBuffer;

        public bool CanUndo
        {
            get { return (m_UndoBuffer.Count > 0); }
        }
        public bool CanRedo
        {
            get { return (m_RedoBuffer.Count > 0); }
        }

        /// <summary>
        /// Initialize manager.
        /// </summary>
        public UndoRedoManager()
        {
            m_UndoBuffer = new Stack<Concept>();
            m_RedoBuffer = new Stack<Concept>();
        }

        /// <summary>
        /// Store node to undo buffer.
        /// </summary>
        /// <param name="cnc">node</param>
        public void Store(Concept cnc)
        {
            // A null concept is never pushed, so Undo and Redo never return a stored null; null
            // from them means the buffer was empty.
            if (cnc != null) m_UndoBuffer.Push(cnc);
        }

        /// <summary>
        /// Perform undone operation.
        /// </summary>
        /// <param name="actualConcept">last browsed node</param>
        /// <returns>previous node</returns>
        public Concept Undo(Concept actualConcept)
        {
            // When the undo buffer is empty nothing moves, so the current concept is not pushed to
            // redo and the caller gets null.
            if (m_UndoBuffer.Count > 0)
            {
                //undo - move actual node to redo buffer
                if (actualConcept != null) m_RedoBuffer.Push(actualConcept);
                // The current concept is pushed to redo before popping, so a following Redo with
                // the returned concept brings it back.
                return m_UndoBuffer.Pop();
            }
            else return null;
        }

        /// <summary>
        /// Peform redone operation.
        /// </summary>
        /// <param name="actualConcept">last browsed node</param>
        /// <returns>next node</returns>
        public Concept Redo(Concept actualConcept)
        {
            if (m_RedoBuffer.Count > 0)
            {
                //redo - move actual node to undo buffer
                if (actualConcept != null) m_UndoBuffer.Push(actualConcept);
                return m_RedoBuffer.Pop();
            }
            else return null;
        }

        /// <summary>
        /// Clear all buffers.
        /// </summary>
        public void Clear()
        {
            // Store never clears the redo buffer, so a caller that starts a new path must call
            // Clear to drop stale forward entries.
            m_RedoBuffer.Clear();
            m_UndoBuffer.Clear();
        }

    }
}

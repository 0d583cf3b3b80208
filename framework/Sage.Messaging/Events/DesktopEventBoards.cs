using System.Collections.Generic;

namespace Sage.Messaging.Events
{
    /// <summary>
    /// The desktop's named message boards (the "EVENT" board, where the shell listens for task information changes).
    /// </summary>
    public static class DesktopEventBoards
    {
        private static readonly Dictionary<string, IMessageBoard> _boards = new Dictionary<string, IMessageBoard>();

        /// <summary>
        /// The board of a name, made on first use.
        /// </summary>
        public static IMessageBoard Board(string name)
        {
            lock (_boards)
            {
                IMessageBoard board;
                if (!_boards.TryGetValue(name, out board))
                {
                    _boards[name] = board = new MessageBoard();
                }
                return board;
            }
        }
    }
}

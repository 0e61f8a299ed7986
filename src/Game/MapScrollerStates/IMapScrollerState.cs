/*
 * Scroller states answer two questions: whether a new scroll or follow must wait (IsBlocking), and
 * whether StopAllMovement may cancel the running work without force (IsStoppable).
 */
namespace Game.MapScrollerStates
{
    public interface IMapScrollerState
    {
        bool IsBlocking { get; }
        bool IsStoppable { get; }
    }


    public class IdleState : IMapScrollerState
    {
        public bool IsBlocking { get { return false; } }
        public bool IsStoppable { get { return true; } }
    }

    public class LockedOnTargetState : IMapScrollerState
    {
        public bool IsBlocking { get { return true; } }
        public bool IsStoppable { get { return true; } }
    }

    public class AnimatingState : IMapScrollerState
    {
        /// <summary>
        /// Defaults to unstoppable; selection scrolls pass true.
        /// </summary>
        public AnimatingState(bool isStoppable = false)
        {
            IsStoppable = isStoppable;
        }

        public bool IsBlocking { get { return true; } }
        public bool IsStoppable { get; protected set; }
    }
}

/*
 * Base for location handlers: holds the owning MapLocation, makes each subclass open its own
 * popup, and reports not ready unless overridden.
 */
namespace Game
{
    public abstract class MapLocationHandlerBase
    {
        protected MapLocation mapLocation { get; private set; }

        private MapLocationHandlerBase()
        {}

        protected MapLocationHandlerBase(MapLocation mapLocation)
        {
            this.mapLocation = mapLocation;
        }

        public abstract void OpenPopup();

        public virtual bool IsReadyToCollect()
        {
            return false;
        }
    }
}

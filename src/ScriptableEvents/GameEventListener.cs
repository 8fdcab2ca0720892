/*
 * Component that subscribes to a GameEvent while enabled and runs its configured UnityEvent
 * response whenever that event is raised.
 */
using UnityEngine;
using UnityEngine.Events;

namespace ScriptableEvents
{
    public class GameEventListener : MonoBehaviour
    {
        [Tooltip("Event to register with.")]
        public GameEvent Event;

        [Tooltip("Response to invoke when Event is raised.")]
        public UnityEvent Response;

        private void OnEnable()
        {
            // Event must be assigned before the component is enabled, or this call throws.
            Event.RegisterListener(this);
        }

        private void OnDisable()
        {
            Event.UnregisterListener(this);
        }

        public void OnEventRaised()
        {
            Response.Invoke();
        }
    }
}

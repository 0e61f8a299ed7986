/*
 * Defines an empty MonoBehaviour with no fields or methods.
 */
using UnityEngine;

namespace Game{
    public class NotificationDeepLinkTester : MonoBehaviour{
        
    }
}

/*
 * Declares the empty MonoBehaviour ShareController in the SocialConnector namespace.
 */
using UnityEngine;


namespace SocialConnector
{
    public class ShareController : MonoBehaviour
    {
    }
}

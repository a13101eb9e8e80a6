using Core.Domain;
using UnityEngine;

namespace UnityDelivery
{
    /// <summary>
    /// Inspector binding of one head piece to the animator that shows it intact or broken.
    /// </summary>
    [System.Serializable]
    public class HeadPieceView
    {
        [SerializeField] public HeadPieceType HeadPieceType;
        [SerializeField] public Animator animator;
    }
}

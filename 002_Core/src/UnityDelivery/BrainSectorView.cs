/*
 * Inspector-serialized binding of a brain sector to its button and animator.
 */
using Core.Domain;
using UnityEngine;
using UnityEngine.UI;

namespace UnityDelivery
{
    [System.Serializable]
    public class BrainSectorView
    {
        [SerializeField] public BrainSector BrainSector;
        [SerializeField] public Button button;
        [SerializeField] public Animator animator;
    }
}
